using System;
using System.Windows;
using RoboTools.Languages;
using RoboTools.Model;
namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Every failure is reported in a message box and ends the method; no exception escapes to
        /// the caller.
        /// </summary>
        private void RunOnFirstPanel()
        {
            string objectSelection = "";
            int objectNumber = 0;
            int panelNumber = 0;
            try
            {
                HGFLCKNONMBECFLOHODEMLEEGGOMKNKKCOKI();
                if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
                {
                    MessageBox.Show(vc(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41178), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                StatusLeft = vn();
                PDJLJCBEPGPDENBDDHCABNNAFLJMKEOELKNI();

                // A selection in object mode takes priority; node mode is tried only when the
                // object read returns false.
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref objectSelection, roboSelectionMode.geometria))
                {
                    if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH, roboSelectionMode.wezly))
                    {
                        // Reaching here means both the object and the node reads failed; an empty
                        // node string ends the run, otherwise only a property change is raised and
                        // node parsing goes on.
                        if (GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH.Length < 1)
                        {
                            MessageBox.Show(vf(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41200), MessageBoxButton.OK, MessageBoxImage.Hand);
                            StatusLeft = vf();
                            return;
                        }
                        RaisePropertyChangedEvent(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41222));
                    }
                    // This parse also runs when the node read succeeded, so the node text is
                    // converted whenever no object selection was found.
                    if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetNodeNumbers(GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH, ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI))
                    {
                        MessageBox.Show(ve(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41254), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }

                // A non-empty object selection is handled by object number; otherwise the parsed
                // nodes are applied instead.
                if (objectSelection.Length >= 1)
                {
                    objectNumber = 0;
                    // Text that is not a whole number leaves objectNumber at 0, and the check
                    // below then skips both calls without any message.
                    int.TryParse(objectSelection, out objectNumber);
                    if (objectNumber > 0)
                    {
                        zm(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, objectNumber);
                        zn(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, objectNumber);
                    }
                }
                else
                {
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.SetNodes(ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI);
                    xa(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                }

                // The && means a failed panel read alone does not stop the run; it stops only when
                // the read fails and the returned text is also empty.
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL, roboSelectionMode.panele)
                    && MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL.Length < 1)
                {
                    MessageBox.Show(vf(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41276), MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = vf();
                    return;
                }
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetObjectNumbers(MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL, ref PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI))
                {
                    MessageBox.Show(Lang.sErPanelList, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41298), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                panelNumber = PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI[0];
                // Only the first entry of the parsed panel list is used here, so any further
                // selected panels are ignored by this path.
                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, DJFPHDPKIKJNIBJPHNMLNODMFLGPPEBAGNAL, panelNumber))
                {
                    StatusLeft = vy();
                    // The extra step and its status text apply only when that flag is set;
                    // otherwise the status from the successful operation stays.
                    if (ENDENHILHHDBJPMLBBEDGCHBJHKAPKGPEHLK)
                    {
                        xo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                        StatusLeft = vv();
                    }
                }
                else
                {
                    StatusLeft = vx();
                }
                // This call runs after both the success and the failure branch, but not after an
                // early return or an exception.
                wx(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41320));
            }
        }

        /// <summary>
        /// Unlike RunOnFirstPanel, this method clears the state before checking the link, and then
        /// hands the panel division to a background worker.
        /// </summary>
        private void StartDividePanels()
        {
            try
            {
                // Returns silently while that flag is set, so a second start does nothing and
                // shows no message.
                if (GECHBCKFBOPNEDEIHMHPGHAINHLCMIJFNFFO)
                {
                    return;
                }
                StatusLeft = vn();
                PDJLJCBEPGPDENBDDHCABNNAFLJMKEOELKNI();
                HGFLCKNONMBECFLOHODEMLEEGGOMKNKKCOKI();
                if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
                {
                    MessageBox.Show(vc(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41350), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if (HGJNLFJFCIGEBLOOPKIBCIAINIIIAAMGPODO)
                {
                    // As with the panel check below, both a failed read and an empty selection
                    // string are needed before the user is told nothing is selected.
                    if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF, roboSelectionMode.wezly)
                        && DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF.Length < 1)
                    {
                        MessageBox.Show(vf(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41372), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = vf();
                        return;
                    }
                    if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetNodeNumbers(DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF, ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI))
                    {
                        MessageBox.Show(Lang.sErNodesList, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41394), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.SetNodes(ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI);
                    xa(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                }
                else
                {
                    double coordinate = 0d;
                    // A failed parse shows a message and ends the run.
                    if (!double.TryParse(EEIJKJFJFJOAJGCELLFJBPALFFHDKLJDEACB, out coordinate))
                    {
                        MessageBox.Show(vz(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41416), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // All three coordinates get the same parsed value, and the node number is 0.
                    SNode node = new SNode();
                    node.nr = 0;
                    node.X = coordinate;
                    node.Y = coordinate;
                    node.Z = coordinate;
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ.Add(node);
                }

                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL, roboSelectionMode.panele)
                    && MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL.Length < 1)
                {
                    MessageBox.Show(vf(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41438), MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = vf();
                    return;
                }
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetObjectNumbers(MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL, ref PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI))
                {
                    MessageBox.Show(vg(), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41460), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // These steps run only after every selection check has passed, so any early return
                // leaves the background job unstarted.
                FENNNBFCCENGEJFIAJABGMAEKDICENMIEKAP(false);
                BADFCJLKGAHNFAIDMDCGIJBDMHJJFHHPOMDB();
                // The command is set before RunWorkerAsync so the worker reads the divide command
                // when it starts.
                KFAILIIKHIHFECLAOCNJCJJLCLGNGOFEJEAM = GCommand.divide;
                // RunWorkerAsync throws if the worker is already busy; the catch below then shows
                // that message.
                PEALOGNAEKBHGJIHNGNOOMBPGMACNIPJNFFJ.RunWorkerAsync();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41482));
            }
        }
    }
}
