/*
 * Copies the current selection in the connected model into text fields on the controller, with one
 * method per input field. Most methods check the link with IsRobotAvailable; a few use
 * robotLink.Connect() instead. Each then calls GetSelection with a selection mode, which fills the
 * backing field by ref. Most clear the field to "" when GetSelection returns false, and then raise
 * a property-changed notification. When the link is unavailable, a message box reports it, and
 * several methods also set StatusLeft.
 */
using System.Windows;
using System.Windows.Controls;
using RoboTools.Languages;
using RoboTools.Model;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// Reads the selected nodes into _PanelDivideNode, using the wezly selection mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectPanelDivideNode()
        {
            if (this.IsRobotAvailable(this.robotLink))
            {
                // GetSelection writes the selection text into the field by ref. When it returns
                // false, the field is reset to "", so a failed read cannot leave an earlier
                // selection showing.
                if (!this.robotLink.GetSelection(ref _PanelDivideNode, roboSelectionMode.wezly))
                    _PanelDivideNode = "";
                // The backing field is written directly rather than through its property, so this
                // notification is what makes bound controls show the new value.
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43004));
                return;
            }

            this.AlwaysFalse();
            if (this.AlwaysTrue())
                ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(42976), MessageBoxButton.OK, MessageBoxImage.Hand);
            // On the unavailable path the stored selection is left as it was, and only the message
            // and status text change.
            StatusLeft = Obfuscator.StringTable.GetString(42998);
            this.AlwaysTrue();
        }

        /// <summary>
        /// Reads the selected bars into _SurfBars with the prety mode, using the same read,
        /// clear-on-failure and notify steps as the node picker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectSurfBars()
        {
            if (this.IsRobotAvailable(this.robotLink))
            {
                if (!this.robotLink.GetSelection(ref _SurfBars, roboSelectionMode.prety))
                    _SurfBars = "";
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43066));
                return;
            }

            ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43038), MessageBoxButton.OK, MessageBoxImage.Hand);
            StatusLeft = Obfuscator.StringTable.GetString(43060);
            if (!this.AlwaysFalse() && this.AlwaysTrue())
                return;

            // Runs only if the check above does not return. It empties _SurfBars and notifies, so
            // the view drops a bar list that was read earlier.
            _SurfBars = "";
            RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43066));
        }

        /// <summary>
        /// Reads the selected bars into _IntBars with the prety mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectIntBars()
        {
            if (this.IsRobotAvailable(this.robotLink))
            {
                if (!this.robotLink.GetSelection(ref _IntBars, roboSelectionMode.prety))
                    _IntBars = "";
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43114));
                return;
            }

            // This path shows Lang.sNoOpenRobot directly instead of the text from
            // RobotUnavailableText().
            if (!this.AlwaysFalse())
                ShowMessage(RoboTools.Languages.Lang.sNoOpenRobot, Obfuscator.StringTable.GetString(43086), MessageBoxButton.OK, MessageBoxImage.Hand);
            StatusLeft = Obfuscator.StringTable.GetString(43108);
        }

        /// <summary>
        /// Reads the selected bars into _StabBars with the prety mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectStabBars()
        {
            // showMessage starts from the predicate result. If the read is skipped or the link is
            // unavailable, it decides whether the message box appears, while the status text is
            // set in either case.
            bool showMessage = this.AlwaysFalse();
            if (!showMessage)
            {
                if (this.IsRobotAvailable(this.robotLink))
                {
                    if (!this.robotLink.GetSelection(ref _StabBars, roboSelectionMode.prety))
                        _StabBars = "";
                    RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43160));
                    return;
                }

                showMessage = !this.AlwaysFalse();
            }

            if (showMessage)
                ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43132), MessageBoxButton.OK, MessageBoxImage.Hand);
            StatusLeft = Obfuscator.StringTable.GetString(43154);
        }

        /// <summary>
        /// Reads selected contours into _CoordPanels with the kontury mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectCoordPanels()
        {
            this.AlwaysTrue();
            if (this.AlwaysFalse())
            {
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43202));
                return;
            }

            // Availability here is tested through robotLink.Connect() rather than
            // IsRobotAvailable.
            if (!this.AlwaysFalse() && this.robotLink.Connect())
            {
                if (!this.robotLink.GetSelection(ref _CoordPanels, roboSelectionMode.kontury))
                    _CoordPanels = "";
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43202));
                return;
            }

            // No status text is set on this failure path, unlike the bar pickers.
            ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43180), MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Reads the selected panels into _DropCapsPanel with the panele mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectDropCapsPanel()
        {
            if (this.IsRobotAvailable(this.robotLink))
            {
                if (!this.robotLink.GetSelection(ref _DropCapsPanel, roboSelectionMode.panele))
                    _DropCapsPanel = "";
            }
            else
            {
                ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43228), MessageBoxButton.OK, MessageBoxImage.Hand);
                if (!this.AlwaysFalse())
                    return;
            }

            // Both branches share this notification. On the unavailable branch it is reached only
            // when the return above is not taken, and the loop body runs at least once.
            do
            {
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43250));
            }
            while (!this.AlwaysTrue());
        }

        /// <summary>
        /// Reads the selected panels into _PanelsToDivide with the panele mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectPanelsToDivide()
        {
            this.AlwaysFalse();
            if (!this.IsRobotAvailable(this.robotLink))
            {
                ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43280), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // After a failed read the field can be cleared to "", and the notification below runs
            // on both outcomes.
            if (!this.robotLink.GetSelection(ref _PanelsToDivide, roboSelectionMode.panele))
            {
                this.AlwaysFalse();
                if (this.AlwaysTrue())
                    _PanelsToDivide = "";
            }

            RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43302));
            this.AlwaysFalse();
        }

        /// <summary>
        /// Reads the selected panels into _WallDoorsPanel, checking the link through Connect().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectWallDoorsPanel()
        {
            if (!this.robotLink.Connect())
            {
                ShowMessage(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43334), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (!this.robotLink.GetSelection(ref _WallDoorsPanel, roboSelectionMode.panele))
            {
                this.AlwaysFalse();
                if (this.AlwaysTrue())
                    _WallDoorsPanel = "";
            }

            RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43356));
        }

        /// <summary>
        /// Reads the selected panels into _WallsToLoad, checking the link through Connect().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectWallsToLoad()
        {
            if (this.robotLink.Connect())
            {
                if (!this.robotLink.GetSelection(ref this._WallsToLoad, roboSelectionMode.panele))
                    this._WallsToLoad = "";
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43416));
                return;
            }

            bool done;
            // The message box is shown at least once. Whether it repeats, and whether the status
            // text is set afterwards, depends on the two predicate calls.
            do
            {
                ShowMessage(RoboTools.Languages.Lang.sNoOpenRobot, Obfuscator.StringTable.GetString(43388), MessageBoxButton.OK, MessageBoxImage.Hand);
                done = this.AlwaysTrue();
            }
            while (!done && this.AlwaysFalse());

            if (done && this.AlwaysTrue())
                StatusLeft = Obfuscator.StringTable.GetString(43410);
        }

        /// <summary>
        /// Fills four selections for a floor: walls into _FloorWallsToLoad (panele), contours into
        /// levelContours (kontury), columns into _FloorColumnsToLoad (prety) and nodes into
        /// levelNodes (wezly).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectWallsColumns()
        {
            // When this flag is set, the walls and contours reads are skipped. Unless the method
            // returns, it goes straight on to the columns read without checking the link.
            if (Obfuscator.StringTable.GetFlag(368))
            {
                this.AlwaysFalse();
                if (this.AlwaysTrue())
                    return;
            }
            else
            {
                if (!this.IsRobotAvailable(this.robotLink))
                {
                    // This branch calls MessageBox.Show directly rather than the ShowMessage
                    // helper used elsewhere.
                    MessageBox.Show(this.RobotUnavailableText(), Obfuscator.StringTable.GetString(43442), MessageBoxButton.OK, MessageBoxImage.Hand);
                    StatusLeft = Obfuscator.StringTable.GetString(43464);
                    return;
                }

                if (!this.robotLink.GetSelection(ref _FloorWallsToLoad, roboSelectionMode.panele))
                    _FloorWallsToLoad = "";
                // levelContours is not cleared when GetSelection returns false and raises no
                // notification of its own, so it may keep an earlier value. The same holds for
                // levelNodes below.
                robotLink.GetSelection(ref levelContours, roboSelectionMode.kontury);
                RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43470));
            }

            // The columns read sits after the if/else, so it is reached from the read branch and
            // possibly from the flag branch.
            if (!this.robotLink.GetSelection(ref _FloorColumnsToLoad, roboSelectionMode.prety))
                _FloorColumnsToLoad = "";
            RaisePropertyChangedEvent(Obfuscator.StringTable.GetString(43506));
            robotLink.GetSelection(ref levelNodes, roboSelectionMode.wezly);
        }
    }
}
