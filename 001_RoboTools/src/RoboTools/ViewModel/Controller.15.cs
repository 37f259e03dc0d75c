using System;
using System.Windows;
using RoboTools.Languages;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        private void OJLFKBMAOCFFEBDCBJGJLKHNIENJALPMMEJC()
        {
            try
            {
                // Without a connected model every later call would dereference null, so the run
                // stops here and the status shows that no model is loaded.
                if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
                {
                    MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sInfo, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = Lang.sNoModel;
                    return;
                }

                //validation
                if (!xp(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
                {
                    MessageBox.Show((string)wd(), "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }

                // This check receives the levels text, so KOMAHECMALJGLFCCBMCLAIPIKPJGODCPNOLH
                // should have filled LevelsToLoadsLoadCases before this runs.
                if (!zc(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, LevelsToLoadsLoadCases))
                {
                    MessageBox.Show((string)we(), "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }

                // Bars and nodes are extracted from the model only when no selection is already
                // held; an existing selection is kept as is.
                if (NOEEBBHJKIFGEGLDFBHJGPAIAOHAILMNKILM.Length < 1)
                {
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref NOEEBBHJKIFGEGLDFBHJGPAIAOHAILMNKILM, Model.roboSelectionMode.kontury);
                }

                if (KPMCDJBDKAPGLCIHNFHPLDDLFMOJHLLFMLGE.Length < 1)
                {
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref KPMCDJBDKAPGLCIHNFHPLDDLFMOJHLLFMLGE, Model.roboSelectionMode.wezly);
                }

                // Load cases are not extracted here, so an empty list stops the run before any
                // background work starts.
                if (LNGGHLJBCDPNDJMGPAFBINKNDBJNIMAMAIJN.Length < 1)
                {
                    MessageBox.Show(Lang.sNoLoadCase, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                FENNNBFCCENGEJFIAJABGMAEKDICENMIEKAP(false);
                BADFCJLKGAHNFAIDMDCGIJBDMHJJFHHPOMDB();
                // The command is set before RunWorkerAsync so the worker reads it when it starts;
                // RunWorkerAsync throws if the worker is already busy, which the catch below
                // reports as an update error.
                KFAILIIKHIHFECLAOCNJCJJLCLGNGOFEJEAM = GCommand.toLoad;
                PEALOGNAEKBHGJIHNGNOOMBPGMACNIPJNFFJ.RunWorkerAsync();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Beamwise Studio" + "\n" + Lang.sErr);
                StatusLeft = Lang.sUpdateError;
            }
        }

        private void GGCKFEKIGOHFFGHIMLCBIGDMABBDOAEFADBH()
        {
            if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "";
                return;
            }

            try
            {
                LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ.Clear();
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.AJDFLGCOLHFMKPPBMJIPFMPCCHBAHFCEJAAO(ref LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ))
                {
                    MessageBox.Show((string)wf(), "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // If the fill call left the list empty, indexing [0] throws; the empty catch below
                // swallows it and the three selections keep their previous values.
                SelectedSectionCComboItem = LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ[0];
                SelectedSectionGComboItem = LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ[0];
                SelectedSectionSComboItem = LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ[0];
            }
            catch (Exception)
            {
            }
        }


        private void EGAANGPMDDMELFNKEICELNHAFMNMJJNONLCB()
        {
            if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            try
            {
                int index = ILPKNEMOFMPIBAGLEEHBOGGKIALOBAFBGJMN;
                GCHDKPHOJMIKFBAINDHDLIICAOMBBINIFNIB.Clear();
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.NKAEPOABGOLIFACOKELABJIPAFJAOMAGBFPB(ref GCHDKPHOJMIKFBAINDHDLIICAOMBBINIFNIB);
                // The index is read before Clear and the refill, so the grid selection keeps its
                // position; if the refilled list is shorter, the indexer throws and the empty
                // catch leaves the old selection.
                SelectedAxeGridComboItem = GCHDKPHOJMIKFBAINDHDLIICAOMBBINIFNIB[index];
            }
            catch (Exception)
            {
            }
        }


        private void FIDENBGGFFPIJKKIMLBIBNJCKBGACKCKBEDH()
        {
            if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            try
            {
                zp(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE, ILPKNEMOFMPIBAGLEEHBOGGKIALOBAFBGJMN);

                //Axes
                HIEJMMMNIPPACMELHGELFHAGCGJDKBOICILF.Clear();
                DBLEMLCCAGPDKKBCIGDIGFLIOALKMDFDBJIG.Clear();
                GIFAIMMNIBHLDPJFJEAFHMAKFOJOMOJOEKND.Clear();
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HEOFNLHKANKBFFMOMAACLCKGCHCLPAHKGGHM(ref HIEJMMMNIPPACMELHGELFHAGCGJDKBOICILF, ref DBLEMLCCAGPDKKBCIGDIGFLIOALKMDFDBJIG, ref GIFAIMMNIBHLDPJFJEAFHMAKFOJOMOJOEKND))
                {
                    MessageBox.Show(Lang.sErr, "Beamwise Studio" + "\n" + Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                // Each axis list is indexed even when the fill call reported failure; an empty
                // list throws here, so the later assignments, including NewAxe, are skipped
                // without a message.
                SelectedAxeXComboItem = HIEJMMMNIPPACMELHGELFHAGCGJDKBOICILF[0];
                SelectedAxeYComboItem = DBLEMLCCAGPDKKBCIGDIGFLIOALKMDFDBJIG[0];
                SelectedAxeZComboItem = GIFAIMMNIBHLDPJFJEAFHMAKFOJOMOJOEKND[0];

                GLBLEPBDPANFGCECEJIONKEOHFKMAIENMPBI = ws(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                // ws is called a second time rather than reusing the field set above, so it runs
                // against the model twice.
                double axeValue = ws(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
                // The "#.#####" format rounds to five decimals and drops trailing zeros, so 2.5
                // shows as "2.5"; zero gives an empty string because '#' writes no digit for it.
                NewAxe = axeValue.ToString("#.#####");
            }
            catch (Exception)
            {
            }
        }

        private void JIFBGIGHMDAAJNMAPBEJILANLLCMLBKPOCCC()
        {
            if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Lang.sGetLoadsErr;
                return;
            }

            try
            {
                // Clearing first stops the fill call from appending to entries left from an
                // earlier run; the true and false arguments fill two separate lists with the same
                // call.
                PJGHHHLEAEIAOHBDLGAIKMKMPGHHHKBBIIFB.Clear();
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MCPOBDDHPJIAGIMNAKPAAEKEJLPCIDFCBBAO(ref PJGHHHLEAEIAOHBDLGAIKMKMPGHHHKBBIIFB, true))
                {
                    MessageBox.Show((string)wh(), "Beamwise Studio" + "\n" + Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // The preselected index comes from Lang.CharLang rather than from the list
                // contents, so it can point past the end of a short list.
                SelectedLoadsIndex = Languages.Lang.CharLang;

                EKFOKLCBNIDKKLLHAFKFODIGBOIFKNCDGOOD.Clear();
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MCPOBDDHPJIAGIMNAKPAAEKEJLPCIDFCBBAO(ref EKFOKLCBNIDKKLLHAFKFODIGBOIFKNCDGOOD, false))
                {
                    MessageBox.Show((string)wh(), "Beamwise Studio" + "\n" + Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                SelectedSimpleLoadsIndex = Languages.Lang.CharLang;
            }
            catch (Exception)
            {
            }
        }

        private void KOMAHECMALJGLFCCBMCLAIPIKPJGODCPNOLH()
        {
            if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);

                StatusLeft = Lang.sGetLevels;
                return;
            }

            try
            {
                // Any failure leaves the previous levels text unchanged, because the catch is
                // empty.
                LevelsToLoadsLoadCases = (string)xs(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE);
            }
            catch (Exception)
            {
            }
        }
    }
}
