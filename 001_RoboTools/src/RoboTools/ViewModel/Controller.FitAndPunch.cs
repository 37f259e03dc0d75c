using System;
using System.Collections.Generic;
using System.ComponentModel;
using RoboTools.Languages;
using RoboTools.Model;
using System.Windows;
using RoboTools.RobotApi;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region methods

        #region update

        /// <summary>
        /// Fits each selected bar to a reference plane: the plane comes from three picked nodes or
        /// from one contour, then every picked bar is intersected with it and, when rebuildBars is set,
        /// rebuilt to reach the meeting point. The surface punch runs it: a pick it reads from the
        /// live selection falls back to the punch's own pick when nothing is selected now.
        /// </summary>
        private void MeetPickedBarsWithSurface()
        {
            StatusLeft = "";
            ClearData();
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "";
                return;
            }

            RoboTools.Model.GSurface surface;
            if (planeFromNodes)
            {
                // Returns silently only when the pick fails and punchNodes is empty; a failed pick that
                // leaves an earlier selection in punchNodes carries on with it.
                if (!robotLink.GetSelection(ref punchNodes, roboSelectionMode.wezly) && punchNodes.Length < 1) return;

                if (!robotLink.GetNodeNumbers(punchNodes, ref number_konturow))
                {
                    MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }
                robotLink.SetNodes(ref number_konturow);
                robotLink.ReadNodeCoordinates();
                // Needs at least three loaded nodes; only the first three define the plane.
                surface = new RoboTools.Model.GSurface((SNode)robotLink.Nodes[0], (SNode)robotLink.Nodes[1], (SNode)robotLink.Nodes[2]);
            }
            else
            {
                if (!robotLink.GetSelection(ref punchPanel, roboSelectionMode.kontury) && punchPanel.Length < 1)
                {
                    MessageBox.Show("Nie wprowadzono zmian", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "Nie wprowadzono zmian";
                    return;
                }
                if (!robotLink.GetObjectNumbers(punchPanel, ref bars_to_update))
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
                surface = robotLink.GetPanelSurface(bars_to_update[0]);
            }
            // The list is reused for the bars, so the contour number must be cleared first.
            bars_to_update.Clear();

            if (!robotLink.GetSelection(ref punchBars, roboSelectionMode.prety) && punchBars.Length < 1)
            {
                MessageBox.Show("Nie wprowadzono zmian", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "Nie wprowadzono zmian";
                return;
            }
            if (!robotLink.GetObjectNumbers(punchBars, ref bars_to_update))
            {
                MessageBox.Show("", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "";
                return;
            }

            MeetBarsWithSurface(surface);
        }

        /// <summary>
        /// Meets each bar of bars_to_update with the plane and, when rebuildBars is set, rebuilds it to
        /// reach the meeting point.
        /// </summary>
        internal void MeetBarsWithSurface(RoboTools.Model.GSurface surface)
        {
            foreach (int bar_nr in bars_to_update)
            {
                RoboTools.Model.GBar newBar = new RoboTools.Model.GBar();
                robotLink.readBar(ref newBar, bar_nr);
                SNode node = surface.PointOnSurface(newBar);
                // A null node means the bar has no meeting point with the plane; it is reported
                // and skipped.
                if (node == null)
                {
                    StatusLeft = "" + bar_nr.ToString();
                    continue;
                }
                // Gives the meeting node a number in the model, which the new bar needs below.
                robotLink.createNode(ref node);

                if (rebuildBars)
                {
                    oDL surface_first_distance = new oDL(newBar.BarEndNode, node);
                    oDL surface_second_distance = new oDL(newBar.BarStartNode, node);
                    int new_bar_nr;
                    // Keeps the bar end farther from the plane, so the new bar spans from it to
                    // the meeting node (the bar cut at the plane, or drawn out to it) and keeps the
                    // bar's direction.
                    if (surface_first_distance.dL > surface_second_distance.dL)
                        new_bar_nr = robotLink.createBarBetweenNodes(node.nr, newBar.BarEndNode.nr);
                    else
                        new_bar_nr = robotLink.createBarBetweenNodes(newBar.BarStartNode.nr, node.nr);
                    robotLink.setBarLabel(bar_nr, new_bar_nr);
                    robotLink.DeleteBar(bar_nr);
                }

                StatusLeft = "" + node.nr.ToString() + "" + node.X.ToString("") + "" + node.Y.ToString("") + "" + node.Z.ToString("");
            }
        }

        /// <summary>
        /// Reads the fit's stored picks (the base contours, the panels and the nodes to fit) and
        /// hands the fit that the options choose to the worker: bJoin the corner snap (fitA),
        /// bAlign the levels (fitL), otherwise the plane (fitS, bFit).
        /// </summary>
        private void StartFitCommand()
        {
            try
            {
                StatusLeft = StartText();
                RefreshUI();
                ClearData();
                number_konturow.Clear();
                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(RobotUnavailableText(), Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = RobotUnavailableText();
                    return;
                }

                // A pick counts as its pick button stored it; SelectFitElements has already added the
                // end nodes of picked bars to the nodes.
                robotLink.GetObjectNumbers(BaseElements, ref number_konturow);
                robotLink.GetObjectNumbers(FitPanels, ref objectNumbers);
                robotLink.GetNodeNumbers(FitNodes, ref nodeNumbers);
                // Every fit needs a base and something to bring onto it.
                if (Count(number_konturow) == 0 || Count(objectNumbers) + Count(nodeNumbers) == 0)
                {
                    MessageBox.Show(NoSelectionText(), Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = NoSelectionText();
                    return;
                }

                SetGenerateEnabled(false);
                CreateWorker();
                workerCommand = bJoin ? GCommand.fitA : bAlign ? GCommand.fitL : GCommand.fitS;
                StartWorker(worker);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Lang.sErr);
            }
        }

        /// <summary>
        /// The fit on the worker: each picked panel, then each picked node, is brought onto the
        /// base where it lies within Tolerance of it. fitS: the plane of the first base contour,
        /// along Z (square to a vertical plane, which has no Z); fitL: the levels of the base
        /// panels, which must be flat; fitA: the corners of the base contours, for the panels'
        /// corners (a node has no corner snap and stays).
        /// </summary>
        private void FitGeometry(BackgroundWorker bw, DoWorkEventArgs e)
        {
            RobotLink link = robotLink;
            List<int> bases = new List<int>(number_konturow);
            List<int> panels = new List<int>(objectNumbers);
            List<int> nodes = new List<int>(nodeNumbers);
            List<double> levels = new List<double>();
            double tolerance = Tolerance;
            Action<int> fitPanel = panel => link.SnapContourPoints(panel, ref bases, tolerance);
            Action<int> fitNode = node => { };
            if (workerCommand == GCommand.fitS)
            {
                GSurface plane = link.GetPanelSurface(bases[0]);
                fitPanel = panel => { if (plane.C == 0) link.ProjectContourOnSurface(panel, tolerance, plane); else link.ProjectPanelOnSurface(panel, tolerance, plane); };
                fitNode = node => { if (plane.C == 0) link.ProjectNodeOnSurface(node, tolerance, plane); else link.SnapNodeToSurface(node, tolerance, ref plane); };
            }
            else if (workerCommand == GCommand.fitL)
            {
                // A sloping base panel has no level: the fit stops, and the completion reports it.
                if (!link.TryGetPanelLevels(ref levels, ref bases))
                    throw new InvalidOperationException(Lang.sGetLevels);
                fitPanel = panel => link.SnapPanelsToLevels(ref levels, panel, tolerance);
                fitNode = node => link.SnapNodeToLevels(ref levels, node, tolerance);
            }

            for (int i = 0; i < panels.Count + nodes.Count && Step(bw, e, i, panels.Count + nodes.Count); i++)
            {
                if (i < panels.Count) fitPanel(panels[i]);
                else fitNode(nodes[i - panels.Count]);
            }
        }

        #endregion

        #endregion
    }
}
