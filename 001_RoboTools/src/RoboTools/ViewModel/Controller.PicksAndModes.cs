using System.Windows;
using RoboTools.Languages;
using RoboTools.Model;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region pkp path 1
        /// <summary>
        /// Selects panels in the host model. When the host cannot be reached it shows a message,
        /// sets the status line and leaves the stored selection unchanged.
        /// </summary>
        private void SelectSurfPanel()
        {
            #region pkp select
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Lang.selectNodalMessage;
                return;
            }

            // A false result from GetSelection resets the stored selection to an empty string, so
            // a cancelled or failed pick never leaves the previous selection in place.
            if (!robotLink.GetSelection(ref _SurfPanel, roboSelectionMode.panele))
                _SurfPanel = "";

            // The notification is raised after every completed selection, even an empty one.
            RaisePropertyChangedEvent(nameof(SurfPanel));
            #endregion
        }

        /// <summary>
        /// Same as the panel selector, but selects outlines into its own field and reports a
        /// different status message.
        /// </summary>
        private void SelectStairsGeometry()
        {
            #region pkp select rows
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Lang.selectOutlinesMessage;
                return;
            }

            if (!robotLink.GetSelection(ref _StairsGeometry, roboSelectionMode.kontury)) _StairsGeometry = "";

            RaisePropertyChangedEvent(nameof(StairsGeometry));

            #endregion
        }

        private void EmitterGiveLicence()
        {
            #region pkp withdraw
            // The licence is withdrawn before it is given again, in that order.
            robotLink.WithdrawLicence();
            robotLink.GiveLicence();
            #endregion
        }

        private void SelectCopyObjects(bool isSource)
        {
            if (!robotLink.CheckLicence()) return;

            // Defaults to outlines when no mode flag is set. The checks below run in order and the
            // last true flag wins, so nodes take precedence over bars and bars over outlines.
            roboSelectionMode selectionMode = roboSelectionMode.kontury;

            if (robotLink.CopyPanelLoads)
            {
                selectionMode = roboSelectionMode.kontury;
            }
            if (robotLink.CopyBarLoads)
            {
                selectionMode = roboSelectionMode.prety;
            }
            if (robotLink.CopyNodeLoads)
            {
                selectionMode = roboSelectionMode.wezly;
            }

            // The previous selection is reset before the connection check, so it is cleared even
            // when the method then returns early with no connected model.
            robotLink.ClearData();

            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Lang.selectNodalMessage;
                return;
            }

            // The first and second selections are kept in separate fields, so picking one never
            // overwrites the other.
            if (isSource)
            {
                if (!robotLink.GetSelection(ref _CopySource, selectionMode))
                    _CopySource = "";
            }
            else
            {
                if (!robotLink.GetSelection(ref _CopyDest, selectionMode))
                    _CopyDest = "";
            }

            RaisePropertyChangedEvent(isSource ? nameof(CopySource) : nameof(CopyDest));
        }
        #endregion

        private void UpdateUnits()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(Lang.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Any failure while reading the unit labels is swallowed, so either label may keep its
            // previous value.
            try
            {
                DensityUnitsLabel = robotLink.GetMassPerLengthUnit();
                LengthUnitsLabel = robotLink.GetLengthUnit();
            }
            catch (System.Exception)
            {
                // ignored
            }
        }

        #region pkp mostNoMore
        /// <summary>
        /// The four mode flags are mutually exclusive. Each block sets exactly one of them and
        /// clears the other three.
        /// </summary>
        private void SetCreationMode()
        {
            IsCreation = true;
            IsCorrection = false;
            IsConstruction = false;
            IsLoads = false;
        }

        private void SetCorrectionMode()
        {
            IsCreation = false;
            IsCorrection = true;
            IsConstruction = false;
            IsLoads = false;
        }

        private void SetConstructionMode()
        {
            IsCreation = false;
            IsCorrection = false;
            IsConstruction = true;
            IsLoads = false;
        }

        private void SetLoadsMode()
        {
            IsCreation = false;
            IsCorrection = false;
            IsConstruction = false;
            IsLoads = true;
        }
        #endregion
    }
}
