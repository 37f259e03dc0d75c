/*
 * Connects the controller to the structural model through robotLink and moves data both ways. It
 * refills the combo lists for thicknesses, axis grids, axes and load cases, and fills the
 * level-case text. It also validates and starts the background job that turns picked walls and
 * columns into loads. The job runs in two parts: StartElementsToLoadCommand checks the model and
 * the picked cases on the UI thread, then sets workerCommand and starts the worker, which runs
 * ElementsToLoads. Most readers follow one pattern: check the model, show a message box on
 * failure, and swallow any exception so the lists keep whatever they then hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RoboTools.RobotApi;
using RoboTools.Languages;
using RoboTools.Model;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Checks run in order and stop at the first failure. The first failure sets StatusLeft to
        /// sNoModel, and the later ones clear it.
        /// </summary>
        private void StartElementsToLoadCommand()
        {
            try
            {
                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sInfo, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = Lang.sNoModel;
                    return;
                }

                //validation
                if (!IsRobotAvailable(robotLink))
                {
                    MessageBox.Show(wd(), "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }

                // This check receives the levels text, so ReadLevelCases should have filled
                // LevelsToLoadsLoadCases before this runs.
                if (!AreSimpleCases(robotLink, LevelsToLoadsLoadCases))
                {
                    MessageBox.Show(CasesErrorText(), "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = "";
                    return;
                }

                // A contour or node selection kept from an earlier run is reused. Only when it is
                // empty is the model's current selection read, in kontury or wezly mode.
                if (levelContours.Length < 1)
                {
                    robotLink.GetSelection(ref levelContours, Model.roboSelectionMode.kontury);
                }

                if (levelNodes.Length < 1)
                {
                    robotLink.GetSelection(ref levelNodes, Model.roboSelectionMode.wezly);
                }

                // This runs after the selections above are read, so those selections stay stored
                // even when no load case is given and the command stops here.
                if (_LevelsToLoadsLoadCases.Length < 1)
                {
                    MessageBox.Show(Lang.sNoLoadCase, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Generation is switched off before the worker is built. workerCommand is set
                // before RunWorkerAsync, so the command is already in place when the run begins.
                SetGenerateEnabled(false);
                CreateWorker();
                workerCommand = GCommand.toLoad;
                worker.RunWorkerAsync();
            }
            catch (Exception e)
            {
                // Any exception, from the checks or from starting the worker, ends up here and
                // leaves StatusLeft at sUpdateError.
                MessageBox.Show(e.Message, "Beamwise Studio" + "\n" + Lang.sErr);
                StatusLeft = Lang.sUpdateError;
            }
        }

        /// <summary>
        /// The worker's part of the elements-to-loads job: the picked walls and columns that reach
        /// the level become loads in the picked cases, line loads on new bars along the walls'
        /// edges and nodal forces at the columns' nodes. The level is the height of each picked
        /// node and of each flat picked contour. When nothing reaches it, the result tells the
        /// completion so.
        /// </summary>
        private void ElementsToLoads(BackgroundWorker bw, DoWorkEventArgs e)
        {
            RobotLink link = robotLink;
            // Every list is filled by ref from the stored selections and case text, turned into
            // numbers the model uses.
            List<int> walls = new List<int>(), columns = new List<int>(), nodes = new List<int>(), contours = new List<int>(), cases = new List<int>();
            link.GetObjectNumbers(FloorWallsToLoad, ref walls);
            link.GetObjectNumbers(FloorColumnsToLoad, ref columns);
            link.GetNodeNumbers(levelNodes, ref nodes);
            link.GetObjectNumbers(levelContours, ref contours);
            link.GetCaseNumbers(LevelsToLoadsLoadCases, ref cases);

            List<double> levels = new List<double>();
            // SetNodes must come before ReadNodeCoordinates, so that link.Nodes holds coordinates
            // for exactly the picked nodes.
            link.SetNodes(ref nodes);
            link.ReadNodeCoordinates();
            foreach (SNode node in link.Nodes)
            {
                // Duplicates are kept. Two nodes at Z = 3.0 add 3.0 twice.
                levels.Add(node.Z);
            }
            // One contour at a time, as the check stops at the first one that is not flat: the
            // picked walls are among the contours and give no level.
            foreach (int contour in contours)
            {
                List<int> one = new List<int> { contour };
                link.TryGetPanelLevels(ref levels, ref one);
            }

            List<GWLoad> wallLoads = new List<GWLoad>();
            List<GCLoad> columnLoads = new List<GCLoad>();
            // A single index walks the walls and then the columns. With 2 walls and 3 columns the
            // count is 5: i = 0 and 1 read walls[0] and walls[1], and i = 2 to 4 read columns[0]
            // to columns[2]. Step is checked before each item, and the loop ends as soon as it
            // returns false.
            int count = walls.Count + columns.Count;
            for (int i = 0; i < count && Step(bw, e, i, count); i++)
            {
                if (i < walls.Count)
                {
                    link.ReadWallLoads(walls[i], levels, cases, wallLoads);
                }
                else
                {
                    link.ReadColumnLoads(columns[i - walls.Count], levels, cases, columnLoads);
                }
            }
            // On cancel, the method returns before Result is set and before any bar or load is
            // created in the model.
            if (e.Cancel)
            {
                return;
            }
            // Result is true when at least one wall or column load was read. The create calls
            // below run either way.
            e.Result = wallLoads.Count + columnLoads.Count > 0;
            // The walls' loads go on bars along their edges as line loads.
            link.CreateLoadBars(ref wallLoads);
            // Line loads are created after the bars that CreateLoadBars adds for the walls.
            link.CreateLineLoads(ref wallLoads);
            link.CreateNodeLoads(ref columnLoads);
        }

        private void ReadThicknesses()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = "";
                return;
            }

            try
            {
                // The list is cleared first, so after a failed read it holds only what
                // GetThicknessLabels added.
                _Thickness.Clear();
                if (!robotLink.GetThicknessLabels(ref _Thickness))
                {
                    MessageBox.Show(ThicknessListErrorText(), "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // All three section combos start on the first label. If the list is empty, the
                // index throws, the catch swallows it, and the selections stay as they were.
                SelectedSectionCComboItem = _Thickness[0];
                SelectedSectionGComboItem = _Thickness[0];
                SelectedSectionSComboItem = _Thickness[0];
            }
            catch (Exception)
            {
            }
        }


        private void ReadAxeGrids()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            try
            {
                // The old index is saved before clearing, so the same position is reselected in
                // the refreshed grid list. If the new list is shorter, the exception is swallowed.
                int index = _SelectedAxeGridIndex;
                _AxeGrids.Clear();
                robotLink.GetGridNames(ref _AxeGrids);
                SelectedAxeGridComboItem = _AxeGrids[index];
            }
            catch (Exception)
            {
            }
        }


        private void ReadAxes()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            try
            {
                // The grid chosen in the combo is selected first, so the axes read below come from
                // that grid.
                SelectAxisGrid(robotLink, _SelectedAxeGridIndex);

                //Axes
                _AxesX.Clear();
                _AxesY.Clear();
                _AxesZ.Clear();
                if (!robotLink.GetGridAxes(ref _AxesX, ref _AxesY, ref _AxesZ))
                {
                    MessageBox.Show(Lang.sErr, "Beamwise Studio" + "\n" + Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                // Each direction starts on its first axis. An empty list throws into the catch,
                // and then oldAxisPosition and NewAxe stay unchanged.
                SelectedAxeXComboItem = _AxesX[0];
                SelectedAxeYComboItem = _AxesY[0];
                SelectedAxeZComboItem = _AxesZ[0];

                // This stores the position as it is read from the model, before any edit made
                // through NewAxe.
                oldAxisPosition = GetAxisPosition(robotLink);
                // GetAxisPosition is called a second time rather than reusing the field set above, so it
                // runs against the model twice.
                // The "0.#####" format rounds to five decimals and drops trailing zeros, so 2.5
                // shows as "2.5" and zero as "0".
                NewAxe = GetAxisPosition(robotLink).ToString("0.#####");
            }
            catch (Exception)
            {
            }
        }

        private void ReadLoadCases()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Lang.sGetLoadsErr;
                return;
            }

            try
            {
                // GetLoadCases is called with true for _Loads and with false for _SimpleLoads.
                // Each list is cleared before its own read.
                _Loads.Clear();
                if (!robotLink.GetLoadCases(ref _Loads, true))
                {
                    MessageBox.Show(LoadCasesErrorText(), "Beamwise Studio" + "\n" + Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // After each list is filled, both selections are set from Lang.CharLang.
                SelectedLoadsIndex = Languages.Lang.CharLang;

                _SimpleLoads.Clear();
                if (!robotLink.GetLoadCases(ref _SimpleLoads, false))
                {
                    MessageBox.Show(LoadCasesErrorText(), "Beamwise Studio" + "\n" + Lang.sErr, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                SelectedSimpleLoadsIndex = Languages.Lang.CharLang;
            }
            catch (Exception)
            {
            }
        }

        private void ReadLevelCases()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.sMaxConnect, "Beamwise Studio" + "\n" + Lang.sWarn, MessageBoxButton.OK, MessageBoxImage.Hand);

                StatusLeft = Lang.sGetLevels;
                return;
            }

            try
            {
                // The check in StartElementsToLoadCommand reads this text. If this read throws,
                // the previous text stays.
                LevelsToLoadsLoadCases = GetSimpleCasesText(robotLink);
            }
            catch (Exception)
            {
            }
        }
    }
}
