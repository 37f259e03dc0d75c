/*
 * Exposes the controller's actions as ICommand properties, each wrapping one private handler in a
 * DelegateCommand, and holds those handlers. Most handlers do one of three things: forward to a
 * single Controller method, put a Lang help text in HelpText, or store a culture through
 * SaveCulture in Properties.Settings. The surface punch instead runs its own sequence:
 * OnSurfacePunch calls ResetData, then CollectPunchData, then ExecutePunch, which calls
 * MeetPickedBarsWithSurface and then ShowApplication. IsCancelled is checked inside ResetData and
 * again before ExecutePunch. Any exception from the sequence is caught and shown with ShowError.
 */
using System.Windows.Input;
using RoboTools.Languages;
using RoboTools.Model;
using RoboTools.View;
using System;
using System.Windows;
using RoboTools.RobotApi;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region Команды

        public ICommand FrenchCommand
        {
            // Each read of a command property builds a new DelegateCommand around its handler,
            // here OnFrench. The same holds for every property in this region, so no command
            // instance is kept on the Controller and two reads never return the same object.
            get { return new DelegateCommand(OnFrench); }
        }

        public ICommand RussianCommand
        {
            // Like FrenchCommand, this leads to ChooseCulture, which changes no UI culture itself.
            // It only stores the value through SaveCulture and then shows Lang.languageNextStart.
            get { return new DelegateCommand(OnRussian); }
        }

        public ICommand HelpCommand
        {
            // OnHelp puts the general Lang.help text in HelpText, the same property that the topic
            // handlers further down fill.
            get { return new DelegateCommand(OnHelp); }
        }

        public ICommand HelpLicCommand
        {
            // OnHelpLic first calls ShowLicenseMode on the running App, then EmitterGiveLicence.
            get { return new DelegateCommand(OnHelpLic); }
        }

        public ICommand AboutCommand
        {
            // OnAbout builds a new Rbt.WindowAbout on every use and passes the result of App's
            // GetParentWindow to its ShowDialog.
            get { return new DelegateCommand(OnAbout); }
        }

        public ICommand AddWindowsCommand
        {
            get { return new DelegateCommand(OnAddWindows); }
        }

        public ICommand AddDoorsCommand
        {
            get { return new DelegateCommand(OnAddDoors); }
        }

        public ICommand PanelDivideCommand
        {
            get { return new DelegateCommand(OnPanelDivide); }
        }

        public ICommand FitCommand
        {
            get { return new DelegateCommand(OnFit); }
        }

        /// <summary>
        /// Each command named Get… calls only Select… or Read… methods, with GetWallsCommand also
        /// calling UpdateUnits. None of them calls a Start… method the way run commands such as
        /// FitCommand and PanelDivideCommand do.
        /// </summary>
        public ICommand GetWindowsNodesCommand
        {
            get { return new DelegateCommand(OnGetWindowsNodes); }
        }

        public ICommand GetDoorsNodesCommand
        {
            get { return new DelegateCommand(OnGetDoorsNodes); }
        }

        public ICommand GetDropCapsPanelNodesCommand
        {
            // OnGetDropCapsPanelNodes runs two picks from one command in a fixed order,
            // SelectDropCapsNodes before SelectDropCapsPanel.
            get { return new DelegateCommand(OnGetDropCapsPanelNodes); }
        }

        public ICommand GetSurfNodesCommand
        {
            get { return new DelegateCommand(OnGetSurfNodes); }
        }

        public ICommand GetCoordNodesCommand
        {
            get { return new DelegateCommand(OnGetCoordNodes); }
        }

        public ICommand GetPanelDivideNodesCommand
        {
            get { return new DelegateCommand(OnGetPanelDivideNodes); }
        }

        public ICommand GetColumnsCommand
        {
            get { return new DelegateCommand(OnGetColumns); }
        }

        public ICommand GetSurfBarsCommand
        {
            get { return new DelegateCommand(OnGetSurfBars); }
        }

        public ICommand GetIntBarsCommand
        {
            get { return new DelegateCommand(OnGetIntBars); }
        }

        public ICommand GetSurfPanelNodesCommand
        {
            get { return new DelegateCommand(OnGetSurfPanelNodes); }
        }

        public ICommand GetDoorsPanelNodesCommand
        {
            get { return new DelegateCommand(OnGetDoorsPanelNodes); }
        }

        public ICommand GetPanelsToDivideCommand
        {
            get { return new DelegateCommand(OnGetPanelsToDivide); }
        }

        public ICommand GetContoursCommand
        {
            get { return new DelegateCommand(OnGetContours); }
        }

        public ICommand GetCoordPanelNodeCommand
        {
            get { return new DelegateCommand(OnGetCoordPanelNode); }
        }

        public ICommand GetBaseElementsCommand
        {
            get { return new DelegateCommand(OnGetBaseElements); }
        }

        public ICommand GetThicknessCommand
        {
            get { return new DelegateCommand(OnGetThickness); }
        }

        public ICommand GetLoadsCommand
        {
            get { return new DelegateCommand(OnGetLoads); }
        }

        /// <summary>
        /// GetLoadsCommand and GetSimpleLoadsCommand both reach the same ReadLoadCases call, so
        /// either one rereads the load cases.
        /// </summary>
        public ICommand GetSimpleLoadsCommand
        {
            get { return new DelegateCommand(OnGetSimpleLoads); }
        }

        public ICommand GetAxesCommand
        {
            // OnGetAxes calls ReadAxeGrids before ReadAxes. OnAxeGridChanged repeats only ReadAxes
            // and leaves the grids as they were read.
            get { return new DelegateCommand(OnGetAxes); }
        }

        public ICommand GetFitCommand
        {
            get { return new DelegateCommand(OnGetFit); }
        }

        public ICommand DropCapsCommand
        {
            get { return new DelegateCommand(OnDropCaps); }
        }

        public ICommand StairsCommand
        {
            get { return new DelegateCommand(OnStairs); }
        }

        public ICommand SurfacePunchCommand
        {
            // Unlike the other run commands, OnSurfacePunch does not forward to one method. It
            // does its own reset, collection and cancel check inside a try block.
            get { return new DelegateCommand(OnSurfacePunch); }
        }

        public ICommand ExIntersectionCommand
        {
            get { return new DelegateCommand(OnExIntersection); }
        }

        public ICommand ExIntDeleteCommand
        {
            get { return new DelegateCommand(OnExIntDelete); }
        }

        public ICommand CopyLoadsCommand
        {
            get { return new DelegateCommand(OnCopyLoads); }
        }

        public ICommand AxeTransformCommand
        {
            get { return new DelegateCommand(OnAxeTransform); }
        }

        public ICommand CorrectionCommand
        {
            get { return new DelegateCommand(OnCorrection); }
        }

        public ICommand InfoCommand
        {
            get { return new DelegateCommand(OnInfo); }
        }

        /// <summary>
        /// GetCopyDestCommand and GetCopySourceCommand share SelectCopyObjects, and only the flag
        /// differs: false here, true for the source.
        /// </summary>
        public ICommand GetCopyDestCommand
        {
            get { return new DelegateCommand(OnGetCopyDest); }
        }

        public ICommand GetCopySourceCommand
        {
            get { return new DelegateCommand(OnGetCopySource); }
        }

        public ICommand GetWallsColumnsCommand
        {
            get { return new DelegateCommand(OnGetWallsColumns); }
        }

        public ICommand GetWallsCommand
        {
            get { return new DelegateCommand(OnGetWalls); }
        }

        public ICommand StabCommand
        {
            get { return new DelegateCommand(OnStab); }
        }

        public ICommand WallsToLoadCommand
        {
            get { return new DelegateCommand(OnWallsToLoad); }
        }

        public ICommand ElementsToLoadCommand
        {
            get { return new DelegateCommand(OnElementsToLoad); }
        }

        public ICommand HelpInfoCommand
        {
            get { return new DelegateCommand(OnHelpInfo); }
        }

        public ICommand HelpWindowsCommand
        {
            get { return new DelegateCommand(OnHelpWindows); }
        }

        public ICommand HelpDoorsCommand
        {
            get { return new DelegateCommand(OnHelpDoors); }
        }

        public ICommand HelpPanelDivideCommand
        {
            get { return new DelegateCommand(OnHelpPanelDivide); }
        }

        public ICommand HelpFitCommand
        {
            get { return new DelegateCommand(OnHelpFit); }
        }

        public ICommand HelpDropCapsCommand
        {
            get { return new DelegateCommand(OnHelpDropCaps); }
        }

        public ICommand HelpKroskCommand
        {
            get { return new DelegateCommand(OnHelpKrosk); }
        }

        public ICommand HelpExIntersectionCommand
        {
            get { return new DelegateCommand(OnHelpExIntersection); }
        }

        public ICommand HelpAxeCommand
        {
            get { return new DelegateCommand(OnHelpAxe); }
        }

        public ICommand HelpPunchCommand
        {
            get { return new DelegateCommand(OnHelpPunch); }
        }

        public ICommand HelpCoordsCommand
        {
            get { return new DelegateCommand(OnHelpCoords); }
        }

        public ICommand HelpCopyLoadsCommand
        {
            get { return new DelegateCommand(OnHelpCopyLoads); }
        }

        public ICommand HelpStabCommand
        {
            get { return new DelegateCommand(OnHelpStab); }
        }

        public ICommand HelpStairsCommand
        {
            get { return new DelegateCommand(OnHelpStairs); }
        }

        public ICommand HelpWallsToLoadCommand
        {
            get { return new DelegateCommand(OnHelpWallsToLoad); }
        }

        public ICommand HelpConstructionToLoadCommand
        {
            get { return new DelegateCommand(OnHelpConstructionToLoad); }
        }

        public ICommand CancelCommand
        {
            // OnCancel calls CancelJob with this controller and EventArgs.Empty. The command
            // objects themselves carry no cancel state.
            get { return new DelegateCommand(OnCancel); }
        }

        public ICommand UpdatesCommand
        {
            get { return new DelegateCommand(OnUpdates); }
        }
        #endregion

        #region Методы

        // The command handlers: each runs the method that carries its job.
        private void OnCreate() { SetCreationMode(); }
        /// <summary>
        /// OnCorrect, OnConstruction and OnLoads, like OnCreate above, each call one Set…Mode
        /// method and nothing else.
        /// </summary>
        private void OnCorrect() { SetCorrectionMode(); }
        private void OnConstruction() { SetConstructionMode(); }
        private void OnLoads() { SetLoadsMode(); }
        // The language handlers save the culture for the next start and say so.
        private static void ChooseCulture(string culture) { SaveCulture(culture); MessageBox.Show(Lang.languageNextStart, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Information); }
        /// <summary>
        /// OnEnglish and OnPolish take the same ChooseCulture path as the French and Russian
        /// handlers. The string passed is the culture name that SaveCulture stores unchanged.
        /// </summary>
        private void OnEnglish() { ChooseCulture("en"); }
        private void OnPolish() { ChooseCulture("pl"); }
        private void OnFrench() { ChooseCulture("fr"); }
        private void OnRussian() { ChooseCulture("ru"); }
        private void OnHelp() { HelpText = Lang.help; }
        private void OnHelpLic() { ((App)Application.Current).ShowLicenseMode(); EmitterGiveLicence(); }
        private void OnAbout() { new Rbt.WindowAbout().ShowDialog(((App)Application.Current).GetParentWindow()); }
        private void OnUpdates() { ((App)Application.Current).ShowUpdates(); }
        private void OnCancel() { CancelJob(this, EventArgs.Empty); }
        private void OnGetWindowsNodes() { SelectWindowsNodes(); }
        private void OnAddWindows() { AddWindows(); }
        private void OnGetDoorsNodes() { SelectDoorsNodes(); }
        private void OnGetDoorsPanelNodes() { SelectWallDoorsPanel(); }
        private void OnAddDoors() { AddDoors(); }
        private void OnGetPanelDivideNodes() { SelectPanelDivideNode(); }
        private void OnGetPanelsToDivide() { SelectPanelsToDivide(); }
        private void OnPanelDivide() { StartDividePanels(); }
        private void OnGetFit() { SelectFitElements(); }
        private void OnGetBaseElements() { SelectBaseElements(); }
        private void OnFit() { StartFitCommand(); }
        private void OnGetDropCapsPanelNodes() { SelectDropCapsNodes(); SelectDropCapsPanel(); }
        private void OnGetThickness() { ReadThicknesses(); }
        private void OnDropCaps() { StartDropCapsCommand(); }
        private void OnGetContours() { SelectStairsGeometry(); }
        private void OnStairs() { CreateContourLoads(); }
        private void OnGetSurfNodes() { SelectSurfNodes(); }
        private void OnGetSurfPanelNodes() { SelectSurfPanel(); }
        private void OnGetSurfBars() { SelectSurfBars(); }
        private void OnGetIntBars() { SelectIntBars(); }
        private void OnExIntersection() { CreateIntersectionLine(); }
        private void OnExIntDelete() { DeleteIntersectionLine(); }
        private void OnGetCopySource() { SelectCopyObjects(true); }
        private void OnGetCopyDest() { SelectCopyObjects(false); }
        private void OnGetSimpleLoads() { ReadLoadCases(); }
        private void OnCopyLoads() { CopyLoads(); }
        private void OnGetAxes() { ReadAxeGrids(); ReadAxes(); }
        private void OnAxeGridChanged() { ReadAxes(); }
        private void OnAxeTransform() { StartAxeCommand(); }
        private void OnGetCoordNodes() { SelectCoordNodes(); }
        private void OnGetCoordPanelNode() { SelectCoordPanels(); }
        private void OnCorrection() { StartCorrectionCommand(); }
        /// <summary>
        /// UpdateUnits runs only once SelectWallsToLoad has returned, so each use of
        /// GetWallsCommand does both steps in that order.
        /// </summary>
        private void OnGetWalls() { SelectWallsToLoad(); UpdateUnits(); }
        private void OnWallsToLoad() { StartWallCommand(); }
        /// <summary>
        /// SelectWallsColumns runs before ReadLevelCases, and both run on every use of
        /// GetWallsColumnsCommand.
        /// </summary>
        private void OnGetWallsColumns() { SelectWallsColumns(); ReadLevelCases(); }
        private void OnElementsToLoad() { StartElementsToLoadCommand(); }
        private void OnGetColumns() { SelectStabBars(); }
        private void OnGetLoads() { ReadLoadCases(); }
        private void OnStab() { StartStabCommand(); }
        private void OnInfo() { EvaluateSelection(); }
        // The help handlers put their topic's text (HTML with b and br) in HelpText, which the help view shows.
        private void OnHelpInfo() { HelpText = Lang.helpInfo; }
        private void OnHelpWindows() { HelpText = Lang.helpWindows; }
        private void OnHelpDoors() { HelpText = Lang.helpDoors; }
        private void OnHelpPanelDivide() { HelpText = Lang.helpPanelDivide; }
        private void OnHelpFit() { HelpText = Lang.helpFit; }
        private void OnHelpDropCaps() { HelpText = Lang.helpDropCaps; }
        private void OnHelpKrosk() { HelpText = Lang.helpKrosk; } // the hole topic
        private void OnHelpExIntersection() { HelpText = Lang.helpExIntersection; }
        private void OnHelpAxe() { HelpText = Lang.helpAxe; }
        private void OnHelpPunch() { HelpText = Lang.helpPunch; }
        private void OnHelpCoords() { HelpText = Lang.helpCoords; }
        private void OnHelpCopyLoads() { HelpText = Lang.helpCopyLoads; }
        private void OnHelpStab() { HelpText = Lang.helpStab; }
        private void OnHelpStairs() { HelpText = Lang.helpStairs; }
        private void OnHelpWallsToLoad() { HelpText = Lang.helpWallsToLoad; }
        private void OnHelpConstructionToLoad() { HelpText = Lang.helpConstructionToLoad; }

        // The cancel state that IsCancelled reads is the worker's own: Cancel asks it only of a
        // running job (CancelJob), so an idle worker leaves none pending and nothing is left to read.
        private void CheckState() { }

        /// <summary>
        /// Reads the punch's options into the matcher's flags (the plane from the picked nodes when
        /// bSurfNodes, else from the picked panel; the bars rebuilt when bCreateSurfBars) and its
        /// picks into the texts the matcher falls back to.
        /// </summary>
        internal void CollectPunchData()
        {
            // All seven statements run on every call. Nothing here checks that SurfNodes,
            // SurfPanel or SurfBars hold a pick, so whatever they hold is what the punch fields
            // get.
            planeFromNodes = bSurfNodes;
            rebuildBars = bCreateSurfBars;
            punchNodes = SurfNodes;
            punchPanel = SurfPanel;
            punchBars = SurfBars;
            // Both lists are cleared on each collection, so entries from an earlier punch do not
            // carry into the next one.
            number_konturow.Clear();
            bars_to_update.Clear();
        }

        // Meets the picked bars with the plane, then hands the host back.
        private void ExecutePunch(RobotLink link)
        {
            // If MeetPickedBarsWithSurface throws, ShowApplication is skipped and the exception
            // goes up to the catch in OnSurfacePunch.
            MeetPickedBarsWithSurface();
            ShowApplication(link);
        }

        /// <summary>
        /// Resets the id collections in two groups. nodeNumbers, objectNumbers, barNumbers and the
        /// next two are reset on every call, while the last three are reset only when IsCancelled
        /// is false.
        /// </summary>
        internal void ResetData()
        {
            ResetIds(nodeNumbers);
            // objectNumbers is emptied with Clear directly rather than through ResetIds like its
            // neighbours.
            objectNumbers.Clear();
            ResetIds(barNumbers);
            ResetIds(LNEOKEPGIDOKIBMNBMJEEKMFLGJIGFGHBDCK);
            ResetIds(EDLFBAFOEAOKEODCJIFGGFKIJKHKBCOCNAGD);
            // CheckState has an empty body, so the IsCancelled test below reads whatever cancel
            // state already holds at this point.
            CheckState();
            if (!IsCancelled())
            {
                ResetIds(CFFNMBAGGLDDGHAAKHAPLLLHKLLDEKDNFGJN);
                ResetValues(BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB);
                ResetPanels(EBAAPPLKJLHIJMDGOOFHIFPBOFIIHHDMMLHI);
            }
            // ResetModel sits outside the if, so robotLink's model is reset even when the guarded
            // group was skipped.
            ResetModel(robotLink);
        }

        /// <summary>
        /// The cancel state is tested twice. If it is set once ResetData has run, CollectPunchData
        /// still runs and only ExecutePunch is skipped.
        /// </summary>
        private void OnSurfacePunch()
        {
            try
            {
                ResetData();
                CollectPunchData();
                if (!IsCancelled())
                    ExecutePunch(robotLink);
            }
            catch (Exception exception)
            {
                // The catch covers all three steps: GetMessage builds the text and
                // Strings.Get(39726) supplies the title. The handler then returns normally, so the
                // exception goes no further than this method.
                ShowError(GetMessage(exception), Strings.Get(39726));
            }
        }

        /// <summary>
        /// Keeps the chosen UI culture ("en", "pl", "fr" or "ru") in the user settings; App applies
        /// it when the program starts next, before any window is built.
        /// </summary>
        internal static void SaveCulture(string culture)
        {
            // Assigning Culture changes only the in-memory settings object. The Save on the next
            // line writes the user-scoped value, so it outlives the running process.
            Properties.Settings.Default.Culture = culture;
            Properties.Settings.Default.Save();
        }

        #endregion
    }
}
