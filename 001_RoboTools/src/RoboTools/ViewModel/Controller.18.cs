using System.Windows;
using RoboTools.Annotations;
using RoboTools.Model;
using RoboTools.OPIS;
using RoboTools.View.Interaction;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region pkp path 1
        /// <summary>
        /// Selects panels in the host model. Without a connected server it shows a message, sets
        /// the status line and leaves the stored selection unchanged.
        /// </summary>
        private void EmitterSelector()
        {
            #region pkp select
            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.Server == null)
            {
                MessageBox.Show(LanguageForm.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = LanguageForm.selectNodalMessage;
                return;
            }

            // A false result from MakeSelection resets the stored selection to an empty string, so
            // a cancelled or failed pick never leaves the previous selection in place.
            if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MakeSelection(ref HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF, roboSelectionMode.panele))
                HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF = "";

            // The notification is raised with the name of RoboManager.Server, so bindings on that
            // name refresh after every completed selection, even an empty one.
            RaisePropertyChangedEvent(nameof(RoboManager.Server));
            #endregion
        }

        /// <summary>
        /// Same as the panel selector, but selects outlines into its own field and reports a
        /// different status message.
        /// </summary>
        private void EmitterSelectorOutlines()
        {
            #region pkp select rows
            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.Server == null)
            {
                MessageBox.Show(LanguageForm.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = LanguageForm.selectOutlinesMessage;
                return;
            }

            if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MakeSelection(ref LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG, roboSelectionMode.kontury)) LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG = "";

            RaisePropertyChangedEvent(nameof(RoboManager.Server));

            #endregion
        }

        private void EmitterClearMarks()
        {
            HighlightPrety();
            HighlightPunkty();
        }

        private void EmitterClearAllMarks()
        {
            HighlightPanele();
            HighlightKontury();
        }

        private void EmitterClearSelections()
        {
            #region pkp unselect
            ClearSelections();
            // After the selections are cleared, the panel selector runs again straight away.
            EmitterSelector();
            #endregion
        }

        private void EmitterGiveLicence()
        {
            #region pkp withdraw
            // The licence is withdrawn before it is given again, in that order.
            WithdrawLicence();
            GiveLicence();
            #endregion
        }

        private void EmitterMasterSelector(bool firstSelection)
        {
            if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.CheckLicence()) return;

            // Defaults to outlines when no mode flag is set. The checks below run in order and the
            // last true flag wins, so nodes take precedence over bars and bars over outlines.
            roboSelectionMode selectionMode = roboSelectionMode.kontury;

            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HlSelectModeKontury)
            {
                selectionMode = roboSelectionMode.kontury;
            }
            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HlSelectModePrety)
            {
                selectionMode = roboSelectionMode.prety;
            }
            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HlSelectModeWezly)
            {
                selectionMode = roboSelectionMode.wezly;
            }

            // The previous selection is reset before the server check, so it is cleared even when
            // the method then returns early with no connected model.
            PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.ResetSelection();

            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.Server == null)
            {
                MessageBox.Show(LanguageForm.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = LanguageForm.selectNodalMessage;
                return;
            }

            // The first and second selections are kept in separate fields, so picking one never
            // overwrites the other.
            if (firstSelection)
            {
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MakeSelection(ref HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO, selectionMode))
                    HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO = "";
            }
            else
            {
                if (!PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MakeSelection(ref PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO, selectionMode))
                    PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO = "";
            }

            RaisePropertyChangedEvent(nameof(RoboManager.Server));
        }
        #endregion

        private void UpdateUnits()
        {
            if (PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.Server == null)
            {
                MessageBox.Show(LanguageForm.selectNodal, "RoboTools", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Any failure while reading the unit labels is swallowed, so either label may keep its
            // previous value.
            try
            {
                DensityUnitsLabel = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.Units.DensityUnitsLabel;
                LengthUnitsLabel = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.Units.LengthUnitsLabel();
            }
            catch (System.Exception)
            {
                // ignored
            }
        }

        #region pkp path4
        private void LocalApplyPhysicalModel()
        {
            #region pkp modify analyses
            // The table name has to be set before copyProjectPhysicalModel runs, because that copy
            // uses whichever table name is current.
            RoboManager.Instance.rwsPhysicalTableName = LanguageForm.scalingTableName;
            RoboManager.Instance.copyProjectPhysicalModel();
            StatusLeft = LanguageForm.physicalScalingStatus;
            RefreshProject();
            #endregion
        }

        private void LocalPushNodalScale()
        {
            RoboManager.Instance.rwsPhysicalTableName = LanguageForm.nodalScalingTableName;
            RoboManager.Instance.copyProjectPhysicalModel();
            RefreshProject();
        }

        private void LocalPushNodalScaleNonUniform()
        {
            RoboManager.Instance.rwsPhysicalTableName = LanguageForm.nonUniformScalingTableName;
            RoboManager.Instance.copyProjectPhysicalModel();
            RefreshProject();
        }

        private void LocalPushWorkTableScale()
        {
            RoboManager.Instance.rwsPhysicalTableName = LanguageForm.workTableScalingTableName;
            RoboManager.Instance.copyProjectPhysicalModel();
            RefreshProject();
        }

        /// <summary>
        /// The project is refreshed before the options are saved, after each table copy.
        /// </summary>
        private void RefreshProject()
        {
            RoboManager.Application.Project.Refresh();
            RoboManager.Options.Save();
        }
        #endregion

        #region pkp mostNoMore
        /// <summary>
        /// The four mode flags are mutually exclusive. Each block sets exactly one of them and
        /// clears the other three.
        /// </summary>
        private void CreationOnlyBlock()
        {
            IsCreation = true;
            IsCorrection = false;
            IsConstruction = false;
            IsLoads = false;
        }

        private void CorrectionOnlyBlock()
        {
            IsCreation = false;
            IsCorrection = true;
            IsConstruction = false;
            IsLoads = false;
        }

        private void DesignerOnlyDefinedBlock()
        {
            IsCreation = false;
            IsCorrection = false;
            IsConstruction = true;
            IsLoads = false;
        }

        private void LocalLoadsOnlyBlock()
        {
            IsCreation = false;
            IsCorrection = false;
            IsConstruction = false;
            IsLoads = true;
        }
        #endregion
    }
}
