/*
 * Reacts to a background worker's progress and completion events for the controller. Progress
 * updates the percentage and the status text. Completion sets the status from the outcome, then
 * does follow-up work that depends on workerCommand. Every outcome, including cancelled or failed
 * runs, then calls robotLink.ShowApplication, zeroes Percent, clears jobRunning and worker, and
 * re-enables generation.
 */
#region USING_DIRECTIVES

using RoboTools.Languages;
using RoboTools.Model;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using RoboTools.RobotApi;
using RoboTools.Properties;

using MiscMethods = Obfuscator.StringTable;

#endregion

namespace RoboTools.ViewModel
{
  public partial class Controller : ObservableObject
  {
    #region EVENTS

    private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      Percent = e.ProgressPercentage;
      // For a reported progress of 42 the status reads Lang.sGenerating, a space, then "42%".
      StatusLeft = Lang.sGenerating + " " + e.ProgressPercentage.ToString()+"%";
    }

    private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF = "";

      // Cancellation is checked before Error, so a cancelled run reports cancellation even if an
      // error is also set.
      if (e.Cancelled) {
        StatusLeft = Lang.sOperationCancelled;}
      else if (e.Error != null) {
        StatusLeft = Lang.sErrorRobotGeneration;}
      else {
        StatusLeft = Lang.sReady;

        // ReadAxes can change the selected axis indices, so all three are saved first and written
        // back afterwards.
        if (workerCommand == GCommand.axe && _BMoveAxe) {
          // Remember registered selection
          var sAxeX = SelectedAxeXIndex;
          var sAxeY = SelectedAxeYIndex;
          var sAxeZ = SelectedAxeZIndex;
          ReadAxes();
          SelectedAxeXIndex = sAxeX;
          SelectedAxeYIndex = sAxeY;
          SelectedAxeZIndex = sAxeZ;
        }
        // The elements-to-loads job found no wall or column reaching the level.
        if (workerCommand == GCommand.toLoad && Equals(e.Result, false)) {
          ShowNoVerticalElementsError();}
      }

      robotLink.ShowApplication();
      Percent = 0;
      jobRunning = false;
      SetGenerateEnabled(true);
      worker = null;
    }

    #endregion EVENTS

    #region METHODS

    /// <summary>
    /// The generate and cancel flags are always set opposite, so enabling generation disables
    /// cancel.
    /// </summary>
    private void SetGenerateEnabled(bool enabled)
    {
      bGenerate = enabled;
      bCancel = !enabled;
    }

    /// <summary>
    /// Blocks in a nested dispatcher frame until a Render-priority callback ends it. Queued work at
    /// Render or higher priority is processed before this method returns.
    /// </summary>
    private void RefreshUI()
    {
      var frame = new DispatcherFrame();
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render,
          new DispatcherOperationCallback(delegate {
            frame.Continue = false;
            return null;
          }),
          null);
      Dispatcher.PushFrame(frame);
    }

    private void ShowNoVerticalElementsError()
    {
      MessageBox.Show(Application.Current.MainWindow, Lang.sErNoVerticalElements, MiscMethods.GetString(44066), MessageBoxButton.OK, MessageBoxImage.Hand);
      StatusLeft = MiscMethods.GetString(44088);
    }

    #endregion METHODS
  }
}
