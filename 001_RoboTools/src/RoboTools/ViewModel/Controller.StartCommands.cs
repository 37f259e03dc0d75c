/*
 * Starts the background jobs for correction, stability, walls and the axis move. Each method
 * checks the Robot link and gathers node, bar, panel or contour numbers, filling the shared
 * nodeNumbers, barNumbers and objectNumbers lists through ref calls. On any failed check it shows
 * a message, sets StatusLeft and returns before a worker exists. Otherwise it disables generation,
 * creates the worker, sets workerCommand to its job kind and starts it. The first three methods
 * are gated by a flag read from the string table.
 */
using System;
using System.Windows;
using RoboTools.Model;
using RoboTools.Languages;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartCorrectionCommand()
        {
            // When this string-table flag is set, the correction command does nothing at all.
            if (Obfuscator.StringTable.GetFlag(332))
            {
                return;
            }

            // The decimal count is two less than the length of the precision text; for "0.001" the
            // length is 5, so correctionDecimals is 3.
            correctionDecimals = GetLength(_CorrectionPrecision) - 2;
            // The status text is set and the UI refreshed before the data is cleared, so the user
            // sees the start message while the lists are reset.
            StatusLeft = StartText();
            RefreshUI();
            ClearData();

            // If Robot is not reachable, nothing has been gathered yet, so returning here leaves
            // no partial job.
            if (!IsRobotAvailable(robotLink))
            {
                ShowMessage(RobotUnavailableText(), Obfuscator.StringTable.GetString(41750), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Obfuscator.StringTable.GetString(41772);
                return;
            }

            // The axis "all elements" option also controls correction: when it is on, every panel
            // and node in the model is used and the selection is ignored.
            if (_BAxeAllElements)
            {
                robotLink.GetAllPanelsAndNodes(ref objectNumbers, ref nodeNumbers);
            }
            else
            {
                // When the stored node text differs from the value returned by va, it is emptied
                // so that the selection read below starts from a blank text.
                if (Differs(_CoordNodes, va()))
                {
                    _CoordNodes = "";
                }
                if (Differs(_CoordPanels, va()))
                {
                    _CoordPanels = "";
                }

                // The current node selection is written straight into _CoordNodes as text.
                robotLink.GetSelection(ref _CoordNodes, RoboTools.Model.roboSelectionMode.wezly);

                string barsSelection = "";
                robotLink.GetSelection(ref barsSelection, RoboTools.Model.roboSelectionMode.prety);

                // GetLength is tested first, so an empty bar selection is never parsed. In that case the
                // node text from the selection is used unchanged.
                if (GetLength(barsSelection) > 0 && robotLink.GetObjectNumbers(barsSelection, ref barNumbers))
                {
                    // The node list is passed to ResetIds before the bar-to-node call refills it.
                    ResetIds(nodeNumbers);
                    robotLink.GetNodesOfBars(ref nodeNumbers, ref barNumbers);
                    // Each node that belongs to a selected bar is appended to _CoordNodes, joined
                    // by a separator from the string table. The text may therefore list a node
                    // twice if it was selected both directly and through a bar.
                    foreach (int node in nodeNumbers)
                    {
                        _CoordNodes = (string)Concat(_CoordNodes, Obfuscator.StringTable.GetString(41778), node);
                    }
                }

                // The combined node text is parsed into nodeNumbers, so the nodes taken from bars
                // are included in the final list.
                robotLink.GetNodeNumbers(_CoordNodes, ref nodeNumbers);
                robotLink.GetSelection(ref _CoordPanels, RoboTools.Model.roboSelectionMode.kontury);
                robotLink.GetObjectNumbers(_CoordPanels, ref objectNumbers);
                // The text fields were written through their backing fields, which bypasses any
                // setter notification, so two property-changed events with names from the string
                // table are raised here by hand.
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(41784));
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(41808));
            }

            // If both lists are empty (0 nodes and 0 objects) there is nothing to correct, and the
            // command stops with a no-selection message.
            if (Count(nodeNumbers) + Count(objectNumbers) == 0)
            {
                ShowMessage(NoSelectionText(), Obfuscator.StringTable.GetString(41834), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = NoSelectionText();
                return;
            }

            // All three commands end with the same order. The command kind is assigned before
            // StartWorker, so the assignment comes before the job is handed on.
            SetGenerateEnabled(false);
            CreateWorker();
            workerCommand = GCommand.correction;
            StartWorker(worker);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartStabCommand()
        {
            // The stability command runs only when this flag is set, and its whole body sits
            // inside a try so any exception ends as a message and a status text.
            if (Obfuscator.StringTable.GetFlag(336))
            {
                try
                {
                    ClearData();
                    StatusLeft = StabStartText();
                    RefreshUI();

                    if (!IsRobotAvailable(robotLink))
                    {
                        MessageBox.Show(RobotUnavailableText(), Obfuscator.StringTable.GetString(41856), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = Obfuscator.StringTable.GetString(41878);
                        return;
                    }

                    // The load case is taken from the entry chosen in the loads combo box. An
                    // index with no entry throws, and the catch below reports it.
                    if (!CaseExists(robotLink, GetCaseNumber(_Loads[SelectedLoadsComboBoxIndex])))
                    {
                        ShowMessage(NoCaseText(), Obfuscator.StringTable.GetString(41884), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = Obfuscator.StringTable.GetString(41906);
                        return;
                    }

                    // The status line is updated from vl before the bar selection is read, and
                    // from wc after it.
                    StatusLeft = vl();

                    if (!robotLink.GetSelection(ref _StabBars, RoboTools.Model.roboSelectionMode.prety)
                        && _StabBars.Length < 1)
                    {
                        ShowMessage(NoSelectionText(), Obfuscator.StringTable.GetString(41912), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    StatusLeft = wc();

                    // The bar text is parsed into objectNumbers; if parsing fails, no worker is
                    // started.
                    if (!robotLink.GetObjectNumbers(_StabBars, ref objectNumbers))
                    {
                        ShowMessage(BarsListErrorText(), Obfuscator.StringTable.GetString(41934), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = Obfuscator.StringTable.GetString(41956);
                        return;
                    }

                    SetGenerateEnabled(false);
                    CreateWorker();
                    workerCommand = GCommand.stab;
                    StartWorker(worker);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(GetMessage(exception), Obfuscator.StringTable.GetString(41962));
                    StatusLeft = Obfuscator.StringTable.GetString(41992);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartWallCommand()
        {
            if (Obfuscator.StringTable.GetFlag(340))
            {
                try
                {
                    ClearData();

                    // Unlike the other commands, the wall command checks the link by calling
                    // Connect.
                    if (!robotLink.Connect())
                    {
                        ShowMessage(Lang.sNoOpenRobot, Obfuscator.StringTable.GetString(41998), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = Obfuscator.StringTable.GetString(42020);
                        return;
                    }

                    // Same combined test as for bars. Here the length comes from GetLength rather than
                    // Length. Only a failed read with GetLength below 1 stops the command.
                    if (!robotLink.GetSelection(ref _WallsToLoad, RoboTools.Model.roboSelectionMode.panele)
                        && GetLength(_WallsToLoad) < 1)
                    {
                        MessageBox.Show(NoSelectionText(), Obfuscator.StringTable.GetString(42026), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = NoSelectionText();
                        return;
                    }

                    // Panel numbers go into objectNumbers, the same shared list the stability
                    // command uses for bars.
                    if (!robotLink.GetObjectNumbers(_WallsToLoad, ref objectNumbers))
                    {
                        ShowMessage(PanelListErrorText(), Obfuscator.StringTable.GetString(42048), MessageBoxButton.OK, MessageBoxImage.Hand);
                        StatusLeft = Obfuscator.StringTable.GetString(42070);
                        return;
                    }

                    SetGenerateEnabled(false);
                    CreateWorker();
                    workerCommand = GCommand.wall;
                    StartWorker(worker);
                }
                catch (Exception exception)
                {
                    // Errors here are reported through ShowError rather than a direct message box.
                    ShowError(GetMessage(exception), Obfuscator.StringTable.GetString(42076));
                    StatusLeft = Obfuscator.StringTable.GetString(42106);
                }
            }
        }

        /// <summary>
        /// Gathers the elements that move with the axis (all of them, the selected nodes and
        /// contours, or none) and hands the move from the stored old position to NewAxe on to
        /// the worker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartAxeCommand()
        {
            // ClearData runs first, so lists from an earlier command do not leak into this move.
            try
            {
                ClearData();
                if (!IsRobotAvailable(robotLink))
                {
                    ShowMessage(RobotUnavailableText(), Lang.sInfo, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = Lang.sNoOpenRobot;
                    return;
                }
                StatusLeft = StartText();

                // When neither option is set, this method fills no list, and the worker is still
                // started.
                if (_BAxeAllElements)
                {
                    robotLink.GetAllPanelsAndNodes(ref objectNumbers, ref nodeNumbers);
                }
                else if (_BAxeSelectedElements)
                {
                    string nodes = "";
                    string contours = "";
                    // Each selection is parsed only when its read succeeds. A failed node read
                    // still lets the contour selection be used, and the reverse.
                    if (robotLink.GetSelection(ref nodes, RoboTools.Model.roboSelectionMode.wezly))
                    {
                        robotLink.GetNodeNumbers(nodes, ref nodeNumbers);
                    }
                    if (robotLink.GetSelection(ref contours, RoboTools.Model.roboSelectionMode.kontury))
                    {
                        robotLink.GetObjectNumbers(contours, ref objectNumbers);
                    }
                }

                // Generation is disabled before the worker is created, so the user cannot start a
                // second job while this one is being handed over.
                SetGenerateEnabled(false);
                CreateWorker();
                workerCommand = GCommand.axe;
                StartWorker(worker);
            }
            catch (Exception exception)
            {
                ShowError(GetMessage(exception), Lang.sErr);
                StatusLeft = Lang.sErrorRobotGeneration;
            }
        }

        #endregion
    }
}
