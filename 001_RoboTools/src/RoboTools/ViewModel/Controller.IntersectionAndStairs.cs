/*
 * Adds three controller commands that work on an open structural model through robotLink: build an
 * intersection line between two selected bars, remove what that command built, and apply loads to
 * one selected contour. Each command connects first, then reads the current selection into
 * objectNumbers, and reports progress in StatusLeft. CreateIntersectionLine keeps its result in
 * the intersectionLine field, which is what DeleteIntersectionLine later reads. Exceptions from
 * any step are caught in the command itself and shown in a message box, so none reaches the
 * caller.
 */
using RoboTools.Languages;
using RoboTools.Model;
using System;
using System.Windows;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region Plugin-related stuff

        private void ConnectArchicad() { } // nothing to connect: only the Robot side of this link is used

        private void CreateIntersectionLine()
        {
            try
            {
                ConnectArchicad();
                StatusLeft = Lang.archicadConnected;
                RefreshUI();
                if (!robotLink.Connect())
                {
                    MessageBox.Show(Lang.sNoOpenRobot, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = Lang.noRobot;
                    return;
                }
                StatusLeft = Lang.robotConnected;
                RefreshUI();
                objectNumbers.Clear();
                // The command stops only when GetSelection fails and the selection array is also
                // empty; a failed call that still leaves elements in _IntBars goes on.
                if (!robotLink.GetSelection(ref _IntBars, roboSelectionMode.prety)
                    && _IntBars.Length < 1)
                {
                    MessageBox.Show(Lang.emptySelection, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = Lang.noSelection;
                    return;
                }
                if (robotLink.GetObjectNumbers(_IntBars, ref objectNumbers) == false)
                {
                    MessageBox.Show(Lang.wrongSelection, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The first two numbers are taken as the two bars, and any further ones are
                // ignored; with fewer than two, the indexing throws and the catch below reports
                // it.
                firstBarNumber = objectNumbers[0];
                secondBarNumber = objectNumbers[1];
                intersectionLine = new IntersectionLine();
                // readWayLineBars fills the new line object with the geometry of both bars, and
                // the chosen direction is set before CalculateIntersection uses them.
                robotLink.readWayLineBars(ref intersectionLine, firstBarNumber, secondBarNumber);
                intersectionLine.dir = _Direction;
                // When no intersection is found, only the status changes: no nodes or bar are
                // created, but the application is still shown below.
                if (!intersectionLine.CalculateIntersection())
                {
                    StatusLeft = Lang.noIntersection;
                }
                else
                {
                    // createNode is passed by ref so it can store the new node number in nr, which
                    // GetDistance here and DeleteIntersectionLine later rely on.
                    robotLink.createNode(ref intersectionLine.nodeOnBar1);
                    robotLink.createNode(ref intersectionLine.nodeOnBar2);
                    // A bar is added only when asked for and the two nodes are more than 0.01
                    // apart; at a distance of 0.005 no bar is made and LineNr keeps the value the
                    // new IntersectionLine gave it.
                    if (_BCreateBar
                        && robotLink.GetDistance(intersectionLine.nodeOnBar1.nr, intersectionLine.nodeOnBar2.nr) > 0.01)
                    {
                        intersectionLine.LineNr = robotLink.createBarBetweenNodes(intersectionLine.nodeOnBar1.nr, intersectionLine.nodeOnBar2.nr);
                    }
                    #region Status bar
                    // Each coordinate is shown with three decimals, so an X of 1.23456 appears as
                    // 1.235.
                    StatusLeft = Lang.nullNode + intersectionLine.nodeOnBar1.nr
                        + " (X=" + string.Format("{0:F3}", intersectionLine.nodeOnBar1.X) + "," +
                        " Y=" + string.Format("{0:F3}", intersectionLine.nodeOnBar1.Y) + "," +
                        " Z=" + string.Format("{0:F3}", intersectionLine.nodeOnBar1.Z) + ")" + " " +
                        Lang.nullNode + intersectionLine.nodeOnBar2.nr +
                        " (X=" + string.Format("{0:F3}", intersectionLine.nodeOnBar2.X) + ","
                        + " Y=" + string.Format("{0:F3}", intersectionLine.nodeOnBar2.Y) + "," +
                        " Z=" + string.Format("{0:F3}", intersectionLine.nodeOnBar2.Z);

                    #endregion
                }
                // Runs on both the found and not-found paths, but not after an early return.
                robotLink.ShowApplication();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Lang.contractOuter);
                StatusLeft = Lang.outOfArchicad;
            }
        }

        /// <summary>
        /// Undoes CreateIntersectionLine using the line and nodes kept from its last run, so it
        /// depends on that run having stored them.
        /// </summary>
        private void DeleteIntersectionLine()
        {
            try
            {
                // The result of Connect is ignored here, so a failed connection shows up only
                // as an exception in the later calls.
                robotLink.Connect();
                // The bar is deleted only when its number is positive, while both nodes are
                // deleted on every call.
                if (intersectionLine.LineNr > 0)
                {
                    robotLink.DeleteBar(intersectionLine.LineNr);
                }
                robotLink.DeleteNode(intersectionLine.nodeOnBar1.nr);
                robotLink.DeleteNode(intersectionLine.nodeOnBar2.nr);
                robotLink.ShowApplication();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Lang.progressHasBeenStopped);
                StatusLeft = Lang.propably;
            }
        }

        /// <summary>
        /// Applies the stair loads to one selected contour, using the stair dimensions held by
        /// this controller.
        /// </summary>
        private void CreateContourLoads()
        {
            try
            {
                // The initial 0 is always replaced by the contour number below before it is used.
                int group = 0;
                StatusLeft = Lang.loadsStarted;
                RefreshUI();
                ConnectArchicad();
                if (!robotLink.Connect())
                {
                    MessageBox.Show(Lang.noRobotOpened, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                objectNumbers.Clear();
                // As in CreateIntersectionLine, the method stops only when the call fails and the
                // selection is also empty.
                if (!robotLink.GetSelection(ref _StairsGeometry, roboSelectionMode.kontury)
                    && _StairsGeometry.Length < 1)
                {
                    MessageBox.Show(Lang.wrongSelection, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (!robotLink.GetObjectNumbers(_StairsGeometry, ref objectNumbers))
                {
                    MessageBox.Show(Lang.wrongSelection, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // Exactly one contour is allowed; an empty list passes this check, and the
                // indexing below then throws into the catch.
                if (objectNumbers.Count > 1)
                {
                    MessageBox.Show(Lang.tooManyElements, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                group = objectNumbers[0];
                // The stair's height, step height and step depth, slab thickness and landing
                // length, as the view sets them; no input sets the sixth value.
                if (!robotLink.CreateLoads(group, _SH, _Shs, _SS, _Dyl, _SDs, IJBNBCLCFCNOCAOMPFLENDOEJPLJHGMLPKMH))
                {
                    MessageBox.Show(Lang.loadsNotCreated, Lang.error, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // The application is shown and the status set to finished even when CreateLoads
                // returned false.
                robotLink.ShowApplication();
                StatusLeft = Lang.loadsFinished;
            }
            catch (Exception e)
            {
                // Unlike the intersection command, the status is left at whatever value it last
                // had when an exception is caught.
                MessageBox.Show(e.Message, Lang.detailsOnCommand);
            }
        }
        #endregion
    }
}
