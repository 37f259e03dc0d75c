using RoboTools.Model;
using System.Windows;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region methods

        #region update

        /// <summary>
        /// Fits each selected bar to a reference plane: the plane comes from three picked nodes or
        /// from one contour, then every picked bar is intersected with it and, when toTrue is set,
        /// rebuilt to reach the meeting point.
        /// </summary>
        private void Dopasuj_geometrie()
        {
            StatusLeft = "";
            HGFLCKNONMBECFLOHODEMLEEGGOMKNKKCOKI();
            if (!wo(PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE))
            {
                MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "";
                return;
            }

            RoboTools.Model.GSurface surface;
            if (CHCES_PRECYZJI)
            {
                // Returns silently only when the pick fails and MODE is empty; a failed pick that
                // leaves an earlier selection in MODE carries on with it.
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref MODE, roboSelectionMode.wezly) && MODE.Length < 1) return;

                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetNodeNumbers(MODE, ref number_konturow))
                {
                    MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.SetNodes(ref number_konturow);
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.ReadNodeCoordinates();
                // Needs at least three loaded nodes; only the first three define the plane.
                surface = new RoboTools.Model.GSurface((SNode)PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ[0], (SNode)PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ[1], (SNode)PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.IFOHMDKMOOHANHLLPGGKODMDJHGEBMLJPGLJ[2]);
            }
            else
            {
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref MODE_bars, roboSelectionMode.kontury) && MODE_bars.Length < 1)
                {
                    MessageBox.Show("Nie wprowadzono zmian", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "Nie wprowadzono zmian";
                    return;
                }
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetObjectNumbers(MODE_bars, ref bars_to_update))
                {
                    MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }
                // The plane must come from exactly one contour, so more than one is refused.
                if (bars_to_update.Count > 1)
                {
                    MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }
                surface = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KGHEMFEEIKCMPNPMDLNCLALBAGPKLLPMKNBH(bars_to_update[0]);
            }
            // The list is reused for the bars, so the contour number must be cleared first.
            bars_to_update.Clear();

            if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetSelection(ref MODE_zoom, roboSelectionMode.prety) && MODE_zoom.Length < 1)
            {
                MessageBox.Show("Nie wprowadzono zmian", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "Nie wprowadzono zmian";
                return;
            }
            if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.GetObjectNumbers(MODE_zoom, ref bars_to_update))
            {
                MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "";
                return;
            }

            foreach (int bar_nr in bars_to_update)
            {
                RoboTools.Model.GBar newBar = new RoboTools.Model.GBar();
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.createBar(ref newBar, bar_nr);
                SNode node = surface.PointOnSurface(newBar);
                // A null node means the bar has no meeting point with the plane; it is reported
                // and skipped.
                if (node == null)
                {
                    StatusLeft = "" + bar_nr.ToString();
                    continue;
                }
                // Gives the meeting node a number in the model, which the new bar needs below.
                PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.getNode(ref node);

                if (toTrue)
                {
                    oDL surface_first_distance = new oDL(newBar.BarEndNode, node);
                    oDL surface_second_distance = new oDL(newBar.BarStartNode, node);
                    int new_bar_nr;
                    // Keeps the bar end farther from the plane, so the new bar spans from it to
                    // the meeting node.
                    if (surface_first_distance.dL > surface_second_distance.dL)
                        new_bar_nr = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.createBarBetweenNodes(newBar.BarStartNode.nr, node.nr);
                    else
                        new_bar_nr = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.createBarBetweenNodes(newBar.BarEndNode.nr, node.nr);
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.setBarLabel(bar_nr, new_bar_nr);
                    PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.BKMJOGLIGKAMGFJBCKHGNNJAIIEBIGFLBJKG(bar_nr);
                }

                StatusLeft = "" + node.nr.ToString() + "" + node.X.ToString("") + "" + node.Y.ToString("") + "" + node.Z.ToString("");
            }
        }

        #endregion

        #endregion
    }
}
