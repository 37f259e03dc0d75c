using System;
using System.Windows;
using RoboTools.Languages;
using RoboTools.Model;

namespace RoboTools.ViewModel {
    public partial class Controller : ObservableObject
    {
        private void EvaluateSelection()
        {
            try
            {
                bool hasContours = true;
                bool hasBars = true;
                bool hasNodes = true;
                InfoNote = (string)vn();
                HGFLCKNONMBECFLOHODEMLEEGGOMKNKKCOKI();
                StatusLeft = "omitting this selction in next operations ...";
                // Each selection string not equal to the value from va() is reset to empty before
                // the selection is read again, so text from an earlier run cannot leak into the
                // checks below.
                if (!Equals(BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP, va()))
                    BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP = "";
                if (!Equals(JECDMAIEDPNBJGHDAOEKBPHGKPDDOCJNMGJN, va()))
                    JECDMAIEDPNBJGHDAOEKBPHGKPDDOCJNMGJN = "";
                if (!Equals(JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL, va()))
                    JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL = "";

                if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
                {
                    MessageBox.Show((string)vc(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // selectionMode: wezly, kontury, prety
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL, roboSelectionMode.wezly)
                    && JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL.Length < 1)
                    hasNodes = false;
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP, roboSelectionMode.kontury)
                    && BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP.Length < 1)
                    hasContours = false;
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref JECDMAIEDPNBJGHDAOEKBPHGKPDDOCJNMGJN, roboSelectionMode.prety)
                    && JECDMAIEDPNBJGHDAOEKBPHGKPDDOCJNMGJN.Length < 1)
                    hasBars = false;

                // With nothing selected of any kind, the note is refreshed and the user is told,
                // and no results are computed.
                if (!hasNodes && !hasContours && !hasBars)
                {
                    InfoNote = (string)xg(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                    MessageBox.Show(Lang.sNoSelection, "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Bound command state and note are refreshed before the results are computed, so
                // the view reflects a valid selection.
                RaisePropertyChangedEvent("GettCommandStatus");
                RaisePropertyChangedEvent("GettCommandInfoNote");

                if (hasNodes)
                {
                    if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetNodeNumbers(JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL, ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI))
                    {
                        MessageBox.Show((string)vf(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Nodes are processed in this order: the selection string is parsed into the
                    // list, then the list is passed back by ref, then the parameterless call runs;
                    // the same order is used in ProcessSelectedNodes.
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.SetNodes(ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI);
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.ReadNodeCoordinates();
                }

                if (hasContours)
                {
                    if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetObjectNumbers(BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP, ref PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI))
                    {
                        MessageBox.Show((string)vg(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    int nodeCount = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ.Count;
                    // A single node with a single load case reports that node's value for that
                    // case with two decimals, e.g. 3.14159 shows as "3.14".
                    if (nodeCount == 1 && PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI.Count == 1)
                    {
                        int loadCase = PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI[0];
                        SNode pNode = (SNode)PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ[0];
                        double uy = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.CalcThickness(pNode, loadCase);
                        InfoNote = (string)vp() + uy.ToString("F2");
                    }
                    else if (nodeCount == 0 && PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI.Count == 2)
                    {
                        // Exactly two load cases and no selected nodes: the two cases are combined
                        // into one value, and -1 marks a result that could not be computed, so it
                        // gets its own message instead of a number.
                        int firstCase = PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI[0];
                        int secondCase = PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI[1];
                        double uy = zw(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, firstCase, secondCase);
                        if (uy == -1d)
                            InfoNote = (string)vq();
                        else
                            InfoNote = "Result: " + uy.ToString("F2");
                    }
                    else if (nodeCount == 0 && PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI.Count == 1)
                    {
                        InfoNote = (string)zl(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI[0]);
                    }
                    else
                    {
                        InfoNote = (string)vh();
                    }
                    // A contour selection always ends here, so the node-count summary below runs
                    // only when no contours were selected.
                    return;
                }

                // With no contours, the report depends on how many items the list holds: one, two
                // and three each get their own text, and any other count, including zero, gets the
                // generic note.
                switch (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ.Count)
                {
                    case 1:
                        InfoNote = (string)xi(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE) + " " + (string)vr();
                        break;
                    case 2:
                        InfoNote = (string)xj(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                        break;
                    case 3:
                        string ax = "";
                        string ay = "";
                        PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.COIDJMIAMFPPHINBCNLBCJNMAPHCPKHNGNJD(ref ax, ref ay);
                        InfoNote = string.Concat((string)vs(), ay, " ", (string)vt(), ax);
                        break;
                    default:
                        InfoNote = (string)vh();
                        break;
                }
            }
            catch (Exception ex)
            {
                xk(wy(ex));
            }
        }

        /// <summary>
        /// Cancellation is only requested; the worker has to notice it itself. Nothing happens when
        /// there is no worker or it does not allow cancelling.
        /// </summary>
        private void CancelBackgroundWorker()
        {
            if (PEALOGNAEKBHGJIHNGNOOMBPGMACNIPJNFFJ != null && PEALOGNAEKBHGJIHNGNOOMBPGMACNIPJNFFJ.WorkerSupportsCancellation)
                PEALOGNAEKBHGJIHNGNOOMBPGMACNIPJNFFJ.CancelAsync();
        }

        private void ProcessSelectedNodes()
        {
            try
            {
                HGFLCKNONMBECFLOHODEMLEEGGOMKNKKCOKI();
                if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
                {
                    MessageBox.Show((string)vc(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // When the node selection is read, the provider binding is refreshed. When reading
                // fails but text remains, processing goes on with that text; only a failed read
                // with an empty string stops here.
                if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC, roboSelectionMode.wezly))
                {
                    RaisePropertyChangedEvent("RoboToolProvider");
                }
                else if (DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC.Length < 1)
                {
                    MessageBox.Show((string)vf(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    StatusLeft = (string)vf();
                    return;
                }

                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetNodeNumbers(DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC, ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI))
                {
                    MessageBox.Show((string)ve(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.SetNodes(ref KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI);
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.ReadNodeCoordinates();

                // Stored values are applied only when this call succeeds; the optional second step
                // runs only when the flag is set, and adds its own text to the status.
                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, DONOLJICMPAKBAGILBHGBLACLDDIDFENPLOL, BFDPMFKIOGDEHGNPDEIKKHIEFCGJHHPELCPO))
                {
                    xn(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                    StatusLeft = (string)vu();
                    if (ENDENHILHHDBJPMLBBEDGCHBJHKAPKGPEHLK)
                    {
                        xo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                        StatusLeft = StatusLeft + " " + (string)vv();
                    }
                }
                else
                {
                    StatusLeft = (string)vw();
                    MessageBox.Show((string)ve(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // This runs after both success and failure of the apply step, but not after the
                // early returns above.
                wx(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
            }
            catch (Exception ex)
            {
                // Any exception is reported to the user here and never thrown again to the caller.
                MessageBox.Show(ex.Message, "RoboTools ...");
            }
        }
  }

}
