/*
 * Starts two robot model operations from the controller: gathering nodes and a panel for a
 * background drop-caps run, and copying loads from one source item to a destination selection.
 * Both methods set StatusLeft and refresh the UI before doing any work. When a check or selection
 * step fails, they show an error box and return early, and any exception goes to ShowError.
 * StartDropCapsCommand only fills shared fields (nodeNumbers, dropCapsPanelNumber, workerCommand)
 * and hands the rest to a worker. CopyLoads does its work directly through robotLink and then
 * brings the application forward.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Runs only when StringTable flag 300 is set. It collects the selected nodes and the
        /// panel, then starts the worker with the drops command.
        /// </summary>
        private void StartDropCapsCommand()
        {
            if (Obfuscator.StringTable.GetFlag(300))
            {
                try
                {
                    StatusLeft = StartText();

                    RefreshUI();

                    // ClearData runs before any selection is read, so the lists filled below start
                    // empty for this run.
                    ClearData();

                    // If robotLink is not available, an error is shown before any selection is
                    // touched, and nothing is cleared beyond ClearData.
                    if (!IsRobotAvailable(robotLink))
                    { //Info
                        ShowMessage
                            (
                                RobotUnavailableText(),
                                Obfuscator.StringTable.GetString(40486)
                                ,
                                MessageBoxButton.OK
                                ,
                                MessageBoxImage.Error
                            );

                        return;
                    }

                    // Nodes are read with the wezly selection mode. Their numbers go to SetNodes
                    // before ReadNodeCoordinates is called, so the coordinates are read for
                    // exactly this node set.
                    robotLink.GetSelection(ref _DropCapsNodes, RoboTools.Model.roboSelectionMode.wezly);

                    if (!robotLink.GetNodeNumbers(_DropCapsNodes, ref nodeNumbers))
                    { //Info
                        ShowMessage
                            (
                                NodesListErrorText(),
                                Obfuscator.StringTable.GetString(40508)
                                ,
                                MessageBoxButton.OK
                                ,
                                MessageBoxImage.Error
                            );

                        return;
                    }

                    robotLink.SetNodes(ref nodeNumbers);

                    ReadNodeCoordinates(robotLink);

                    robotLink.GetSelection(ref _DropCapsPanel, RoboTools.Model.roboSelectionMode.panele);

                    // Only the first selected panel is kept. If no object numbers can be obtained,
                    // dropCapsPanelNumber becomes 0. For example, selected panels 12 and 15 give
                    // 12.
                    if (robotLink.GetObjectNumbers(_DropCapsPanel, ref objectNumbers))
                    {
                        dropCapsPanelNumber = objectNumbers[0];
                    }
                    else
                    {
                        dropCapsPanelNumber = 0;
                    }

                    // The generate action is disabled and the worker created before workerCommand
                    // is assigned, so the worker started next sees GCommand.drops.
                    SetGenerateEnabled(false);

                    CreateWorker();

                    workerCommand = GCommand.drops;

                    StartWorker(worker);
                }
                catch (Exception e)
                {
                    // An exception from any step is shown to the user instead of propagating. If
                    // it is thrown before StartWorker, no worker runs.
                    ShowError(GetMessage(e), Obfuscator.StringTable.GetString(40530));
                }
            }
        }

        /// <summary>
        /// Runs only when StringTable flag 304 is not set. It copies loads from exactly one source
        /// item to every item in the destination selection.
        /// </summary>
        private void CopyLoads()
        {
            if (!Obfuscator.StringTable.GetFlag(304))
            {
                try
                {
                    StatusLeft = StartText();

                    RefreshUI();

                    // Both the source and destination selections need a length of at least 1. The
                    // check comes before ClearData, so an empty selection leaves earlier data
                    // untouched.
                    if (GetLength(_CopySource) < 1 || GetLength(_CopyDest) < 1)
                    { //Info
                        ShowMessage
                            (
                                NoSelectionText(),
                                Obfuscator.StringTable.GetString(40560)
                                ,
                                MessageBoxButton.OK
                                ,
                                MessageBoxImage.Error
                            );

                        StatusLeft = Obfuscator.StringTable.GetString(40590);

                        return;
                    }

                    ClearData();

                    int sourceItem = 0;

                    List<int> targetItems = new List<int>();

                    // CopyNodeLoads decides whether source and destination are read as node
                    // numbers or as object numbers. Both branches apply the same rules: the
                    // numbers must be obtainable, and there must be a single source.
                    if (robotLink.CopyNodeLoads)
                    {
                        if (!robotLink.GetNodeNumbers(_CopySource, ref nodeNumbers))
                        { //Info
                            ShowMessage
                                (
                                    NoSelectionText(),
                                    Obfuscator.StringTable.GetString(40596)
                                    ,
                                    MessageBoxButton.OK
                                    ,
                                    MessageBoxImage.Error
                                );

                            StatusLeft = NoSelectionText();

                            return;
                        }

                        // More than one source node is refused with the vh() message. For example,
                        // source nodes 4 and 9 give a count of 2 and stop here.
                        if (Count(nodeNumbers) > 1)
                        { //Info
                            ShowMessage
                                (
                                    vh(),
                                    Obfuscator.StringTable.GetString(40626)
                                    ,
                                    MessageBoxButton.OK
                                    ,
                                    MessageBoxImage.Error
                                );

                            StatusLeft = NoSelectionText();

                            return;
                        }

                        // The single source number is copied into sourceItem before ResetIds is
                        // called on the list it came from.
                        sourceItem = nodeNumbers[0];

                        ResetIds(nodeNumbers);

                        if (!robotLink.GetNodeNumbers(_CopyDest, ref targetItems))
                        { //Info
                            ShowMessage
                                (
                                    NoSelectionText(),
                                    Obfuscator.StringTable.GetString(40656)
                                    ,
                                    MessageBoxButton.OK
                                    ,
                                    MessageBoxImage.Error
                                );

                            StatusLeft = NoSelectionText();

                            return;
                        }
                    }
                    else
                    {
                        if (!robotLink.GetObjectNumbers(_CopySource, ref objectNumbers))
                        { //Info
                            ShowMessage
                                (
                                    NoSelectionText(),
                                    Obfuscator.StringTable.GetString(40686)
                                    ,
                                    MessageBoxButton.OK
                                    ,
                                    MessageBoxImage.Error
                                );

                            StatusLeft = NoSelectionText();

                            return;
                        }

                        // The same single-source rule applies to objects. In this branch the
                        // status line shows the vh() text instead of NoSelectionText.
                        if (Count(objectNumbers) > 1)
                        { //Info
                            ShowMessage
                                (
                                    vh(),
                                    Obfuscator.StringTable.GetString(40716)
                                    ,
                                    MessageBoxButton.OK
                                    ,
                                    MessageBoxImage.Error
                                );

                            StatusLeft = vh();

                            return;
                        }

                        // sourceItem takes the only object number, and the destination object
                        // numbers then fill targetItems.
                        sourceItem = objectNumbers[0];

                        ResetIds(objectNumbers);

                        if (!robotLink.GetObjectNumbers(_CopyDest, ref targetItems))
                        { //Info
                            ShowMessage
                                (
                                    NoSelectionText(),
                                    Obfuscator.StringTable.GetString(40746)
                                    ,
                                    MessageBoxButton.OK
                                    ,
                                    MessageBoxImage.Error
                                );

                            StatusLeft = NoSelectionText();

                            return;
                        }
                    }

                    // The return value of IsRobotAvailable does not gate the copy that follows.
                    IsRobotAvailable(robotLink);

                    // With _BCopyAllLoads set, the targets are added through
                    // AddTargetsToLoadRecordsOfSource. Otherwise they go through
                    // AddTargetsToCaseRecords, limited to the case number taken from the
                    // _SimpleLoads entry at SelectedSimpleLoadsComboBoxIndex.
                    if (_BCopyAllLoads)
                    {
                        robotLink.AddTargetsToLoadRecordsOfSource(sourceItem, ref targetItems);
                    }
                    else
                    {
                        robotLink.AddTargetsToCaseRecords(sourceItem, ref targetItems, GetCaseNumber(_SimpleLoads[SelectedSimpleLoadsComboBoxIndex]));
                    }

                    // The success text is set only after the add call returns without throwing.
                    StatusLeft = LoadsCopiedText();

                    ShowApplication(robotLink);
                }
                catch (Exception e)
                {
                    // On a thrown failure the error is shown and StatusLeft is set to a fixed
                    // string, so the start text set earlier does not remain.
                    ShowError(GetMessage(e), Obfuscator.StringTable.GetString(40776));

                    StatusLeft = Obfuscator.StringTable.GetString(40806);
                }
            }
        }
    }
}
