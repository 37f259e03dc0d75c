/*
 * Builds a door opening in a panel, or splits panels, using the current selection in the linked
 * robot application. AddDoors reads either a selected geometry object, whose lowest points are
 * read before the object is deleted, or a set of selected nodes, whose coordinates are read. It
 * then creates a door of the configured height in the first selected panel and can delete the
 * nodes afterwards. StartDividePanels takes a dividing point from selected nodes or from a typed
 * coordinate, collects the panels to divide, and starts a background worker with the divide
 * command. Both methods share robotLink, nodeNumbers, objectNumbers and the selection fields with
 * the rest of the controller, and most failed steps end the run with a message box.
 */
using System;
using System.Windows;
using RoboTools.Languages;
using RoboTools.Model;
namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Runs the door workflow step by step; any exception is shown in a message box instead of
        /// being passed to the caller.
        /// </summary>
        private void AddDoors()
        {
            string objectSelection = "";
            int objectNumber = 0;
            int panelNumber = 0;
            try
            {
                // Clears data from an earlier run before anything is read from the robot link.
                ClearData();
                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(RobotUnavailableText(), Obfuscator.StringTable.GetString(41178), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                StatusLeft = StartText();
                RefreshUI();

                // A geometry selection takes priority; nodes are read only when getting the
                // geometry selection fails.
                if (!robotLink.GetSelection(ref objectSelection, roboSelectionMode.geometria))
                {
                    if (!robotLink.GetSelection(ref _WallDoorsNodes, roboSelectionMode.wezly))
                    {
                        // Only an empty node selection stops the run; if the call fails but nodes
                        // came back, the run goes on after the property change notification.
                        if (_WallDoorsNodes.Length < 1)
                        {
                            MessageBox.Show(NoSelectionText(), Obfuscator.StringTable.GetString(41200), MessageBoxButton.OK, MessageBoxImage.Hand);
                            StatusLeft = NoSelectionText();
                            return;
                        }
                        RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(41222));
                    }
                    // Turns the node selection into numbers held in nodeNumbers, which the else
                    // branch below passes back to the link.
                    if (!robotLink.GetNodeNumbers(_WallDoorsNodes, ref nodeNumbers))
                    {
                        MessageBox.Show(NodesListErrorText(), Obfuscator.StringTable.GetString(41254), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }

                // A non-empty objectSelection sends the run through the object branch; otherwise
                // the node numbers are set on the link and their coordinates are read.
                if (objectSelection.Length >= 1)
                {
                    objectNumber = 0;
                    // A string that is not a number leaves objectNumber at 0, so the object is
                    // neither read nor deleted.
                    int.TryParse(objectSelection, out objectNumber);
                    if (objectNumber > 0)
                    {
                        ReadLowestPoints(robotLink, objectNumber);
                        // The object is removed only after its lowest points have been read, so
                        // those points are still available to CreateDoor.
                        DeleteObject(robotLink, objectNumber);
                    }
                }
                else
                {
                    robotLink.SetNodes(ref nodeNumbers);
                    ReadNodeCoordinates(robotLink);
                }

                // As with nodes, the run stops only when the panel call fails and nothing was
                // selected.
                if (!robotLink.GetSelection(ref _WallDoorsPanel, roboSelectionMode.panele)
                    && _WallDoorsPanel.Length < 1)
                {
                    MessageBox.Show(NoSelectionText(), Obfuscator.StringTable.GetString(41276), MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = NoSelectionText();
                    return;
                }
                if (!robotLink.GetObjectNumbers(_WallDoorsPanel, ref objectNumbers))
                {
                    MessageBox.Show(Lang.sErPanelList, Obfuscator.StringTable.GetString(41298), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Only the first selected panel gets a door; if panels 12 and 15 are selected, the
                // door goes into panel 12.
                panelNumber = objectNumbers[0];
                if (CreateDoor(robotLink, _DoorHeight, panelNumber))
                {
                    StatusLeft = DoorCreatedText();
                    // Nodes are deleted only after a door was created, and the status then reports
                    // the deletion instead of the creation.
                    if (_BDeleteNodes)
                    {
                        DeleteNodes(robotLink);
                        StatusLeft = NodesDeletedText();
                    }
                }
                else
                {
                    StatusLeft = DoorNotCreatedText();
                }
                // Runs whether or not CreateDoor succeeded, but not after an early return.
                ShowApplication(robotLink);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Obfuscator.StringTable.GetString(41320));
            }
        }

        /// <summary>
        /// Unlike AddDoors, this method clears the state before checking the link, and then
        /// hands the panel division to a background worker.
        /// </summary>
        private void StartDividePanels()
        {
            try
            {
                // Returns silently while a job is running, so a second worker is not started on
                // top of the first.
                if (jobRunning)
                {
                    return;
                }
                StatusLeft = StartText();
                RefreshUI();
                ClearData();
                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(RobotUnavailableText(), Obfuscator.StringTable.GetString(41350), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // The dividing point comes from the selected nodes, or from the typed coordinate
                // when the node option is off.
                if (_BDivideNode)
                {
                    if (!robotLink.GetSelection(ref _PanelDivideNode, roboSelectionMode.wezly)
                        && _PanelDivideNode.Length < 1)
                    {
                        MessageBox.Show(NoSelectionText(), Obfuscator.StringTable.GetString(41372), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = NoSelectionText();
                        return;
                    }
                    if (!robotLink.GetNodeNumbers(_PanelDivideNode, ref nodeNumbers))
                    {
                        MessageBox.Show(Lang.sErNodesList, Obfuscator.StringTable.GetString(41394), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    robotLink.SetNodes(ref nodeNumbers);
                    ReadNodeCoordinates(robotLink);
                }
                else
                {
                    double coordinate = 0d;
                    // A failed parse shows a message and ends the run.
                    if (!double.TryParse(_PanelDivideCoordinate, out coordinate))
                    {
                        MessageBox.Show(NotANumberText(), Obfuscator.StringTable.GetString(41416), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // The typed value becomes a node numbered 0 with the same value in X, Y and Z;
                    // a value of 2.5 gives the point (2.5, 2.5, 2.5).
                    SNode node = new SNode();
                    node.nr = 0;
                    node.X = coordinate;
                    node.Y = coordinate;
                    node.Z = coordinate;
                    robotLink.Nodes.Add(node);
                }

                if (!robotLink.GetSelection(ref _PanelsToDivide, roboSelectionMode.panele)
                    && _PanelsToDivide.Length < 1)
                {
                    MessageBox.Show(NoSelectionText(), Obfuscator.StringTable.GetString(41438), MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = NoSelectionText();
                    return;
                }
                if (!robotLink.GetObjectNumbers(_PanelsToDivide, ref objectNumbers))
                {
                    MessageBox.Show(PanelListErrorText(), Obfuscator.StringTable.GetString(41460), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Generation is disabled before the worker starts, and the command is set before
                // RunWorkerAsync so the worker finds it when it begins.
                SetGenerateEnabled(false);
                CreateWorker();
                workerCommand = GCommand.divide;
                worker.RunWorkerAsync();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Obfuscator.StringTable.GetString(41482));
            }
        }
    }
}
