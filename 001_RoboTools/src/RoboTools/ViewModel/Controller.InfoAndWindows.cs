/*
 * Reads the current selection through robotLink and either turns it into a measurement or
 * description, or builds wall windows from the selected nodes. EvaluateSelection fetches the node,
 * contour and bar selection strings, turns the nodes into numbers and coordinates on robotLink,
 * and then picks a text for InfoNote from how many nodes and contours are selected. AddWindows
 * runs the same node steps and then creates the wall window and its guide, deleting the nodes if
 * asked. Both methods stop early with a message box when the link is unavailable or a step fails,
 * and each catches its own exceptions.
 */
using System;
using System.Windows;
using RoboTools.Languages;
using RoboTools.Model;

namespace RoboTools.ViewModel {
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Results go to InfoNote. Bars are read and tracked in hasBars, but they only take part in
        /// the check for an empty selection.
        /// </summary>
        private void EvaluateSelection()
        {
            try
            {
                bool hasContours = true;
                bool hasBars = true;
                bool hasNodes = true;
                // The note, data and status are reset before the robot check, so every early
                // return leaves this cleared state behind.
                InfoNote = StartText();
                ClearData();
                StatusLeft = "omitting this selction in next operations ...";
                // Each selection string is emptied unless it already equals what va() returns, so
                // the GetSelection calls below start from that value.
                if (!Equals(_InfoPanels, va()))
                    _InfoPanels = "";
                if (!Equals(infoBars, va()))
                    infoBars = "";
                if (!Equals(_InfoNodes, va()))
                    _InfoNodes = "";

                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(RobotUnavailableText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // selectionMode: wezly, kontury, prety
                if (!robotLink.GetSelection(ref _InfoNodes, roboSelectionMode.wezly)
                    && _InfoNodes.Length < 1)
                    hasNodes = false;
                // For each kind, the selection counts as absent only when GetSelection fails and
                // also leaves an empty string. A failed call that still returns text keeps that
                // kind present.
                if (!robotLink.GetSelection(ref _InfoPanels, roboSelectionMode.kontury)
                    && _InfoPanels.Length < 1)
                    hasContours = false;
                if (!robotLink.GetSelection(ref infoBars, roboSelectionMode.prety)
                    && infoBars.Length < 1)
                    hasBars = false;

                // Bars count here, so a selection of bars alone passes this check and falls
                // through to the node-count switch.
                if (!hasNodes && !hasContours && !hasBars)
                {
                    InfoNote = GetDescription(robotLink);
                    MessageBox.Show(Lang.sNoSelection, "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Bound views are notified only once something is selected, before any result is
                // computed.
                RaisePropertyChangedEvent("GettCommandStatus");
                RaisePropertyChangedEvent("GettCommandInfoNote");

                if (hasNodes)
                {
                    if (!robotLink.GetNodeNumbers(_InfoNodes, ref nodeNumbers))
                    {
                        MessageBox.Show(NoSelectionText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Nodes are processed in this order: the selection string is parsed into the
                    // list, then the list is passed back by ref, then the parameterless call runs;
                    // the same order is used in AddWindows.
                    robotLink.SetNodes(ref nodeNumbers);
                    robotLink.ReadNodeCoordinates();
                }

                if (hasContours)
                {
                    if (!robotLink.GetObjectNumbers(_InfoPanels, ref objectNumbers))
                    {
                        MessageBox.Show(PanelListErrorText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // When nodes were selected, Nodes.Count reflects the list just passed to
                    // SetNodes.
                    int nodeCount = robotLink.Nodes.Count;
                    // A single node with a single contour reports the node's distance to that
                    // contour with two decimals, e.g. 3.14159 shows as "3.14".
                    if (nodeCount == 1 && objectNumbers.Count == 1)
                    {
                        int panel = objectNumbers[0];
                        SNode node = (SNode)robotLink.Nodes[0];
                        double distance = robotLink.GetNodeDistanceToPanel(node, panel);
                        InfoNote = NodePanelDistanceText() + distance.ToString("F2");
                    }
                    else if (nodeCount == 0 && objectNumbers.Count == 2)
                    {
                        // Exactly two contours and no selected nodes: the distance between the two
                        // panels, where -1 marks panels that are not parallel, so it gets its own
                        // message instead of a number.
                        int firstPanel = objectNumbers[0];
                        int secondPanel = objectNumbers[1];
                        double distance = GetPanelDistance(robotLink, firstPanel, secondPanel);
                        if (distance == -1d)
                            InfoNote = NotParallelText();
                        else
                            InfoNote = "Result: " + distance.ToString("F2");
                    }
                    else if (nodeCount == 0 && objectNumbers.Count == 1)
                    {
                        // One contour and no nodes gives the contour's extents text.
                        InfoNote = GetObjectExtentsText(robotLink, objectNumbers[0]);
                    }
                    else
                    {
                        // Any other mix, such as two nodes with one contour or three contours,
                        // shows the vh() text.
                        InfoNote = vh();
                    }
                    // Returning here means the node-count switch below runs only when no contour
                    // is selected.
                    return;
                }

                // With no contours, the result depends on the node count: one, two or three nodes
                // each get their own text, and any other count falls to vh().
                switch (robotLink.Nodes.Count)
                {
                    case 1:
                        InfoNote = GetFirstNodeText(robotLink) + " " + vr();
                        break;
                    case 2:
                        InfoNote = GetTwoNodesText(robotLink);
                        break;
                    case 3:
                        string area = "";
                        string perimeter = "";
                        // Area and perimeter come back as strings through the ref arguments. With
                        // three nodes the note reads perimeter text, perimeter, a space, area
                        // text, then area.
                        robotLink.GetAreaAndPerimeter(ref area, ref perimeter);
                        InfoNote = string.Concat(PerimeterText(), perimeter, " ", AreaText(), area);
                        break;
                    default:
                        InfoNote = vh();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported through GetMessage and ShowMessage rather than a raw
                // message box.
                ShowMessage(GetMessage(ex));
            }
        }

        /// <summary>
        /// Nothing happens when there is no worker or it does not support cancellation. CancelAsync
        /// only requests a stop, which the worker's own code has to notice.
        /// </summary>
        private void CancelBackgroundWorker()
        {
            if (worker != null && worker.WorkerSupportsCancellation)
                worker.CancelAsync();
        }

        private void AddWindows()
        {
            try
            {
                ClearData();
                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(RobotUnavailableText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // A successful selection notifies the RoboToolProvider binding. A failed call ends
                // the method only when it leaves an empty string; otherwise the existing node text
                // is used.
                if (robotLink.GetSelection(ref _WallWindowsNodes, roboSelectionMode.wezly))
                {
                    RaisePropertyChangedEvent("RoboToolProvider");
                }
                else if (_WallWindowsNodes.Length < 1)
                {
                    MessageBox.Show(NoSelectionText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    StatusLeft = NoSelectionText();
                    return;
                }

                // A selection string that cannot be parsed into node numbers stops the method
                // before any window is attempted.
                if (!robotLink.GetNodeNumbers(_WallWindowsNodes, ref nodeNumbers))
                {
                    MessageBox.Show(NodesListErrorText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                robotLink.SetNodes(ref nodeNumbers);
                robotLink.ReadNodeCoordinates();

                // The window is built from the node coordinates just read, at _Level with _Height.
                if (CreateWallWindow(robotLink, _Level, _Height))
                {
                    CreateWindowGuide(robotLink);
                    StatusLeft = WindowsCreatedText();
                    // Nodes are deleted only after the window was created, and the deletion note
                    // is appended to the success status.
                    if (_BDeleteNodes)
                    {
                        DeleteNodes(robotLink);
                        StatusLeft = StatusLeft + " " + NodesDeletedText();
                    }
                }
                else
                {
                    // On failure the guide is not created and no nodes are deleted.
                    StatusLeft = WindowsNotCreatedText();
                    MessageBox.Show(NodesListErrorText(), "RoboTools ...", MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // This is reached after both success and failure of the window creation, but not
                // after the early returns above.
                ShowApplication(robotLink);
            }
            catch (Exception ex)
            {
                // Unlike EvaluateSelection, this shows the raw exception message directly.
                MessageBox.Show(ex.Message, "RoboTools ...");
            }
        }
  }

}
