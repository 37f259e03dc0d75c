using System;
using System.ComponentModel;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Backg()
        {            
            // Creates and wires the worker only once; later calls keep the existing instance, so
            // handlers are never attached twice.
            if (this.worker is null)
            {
                this.worker = new BackgroundWorker();

                this.worker.DoWork +=
                    new DoWorkEventHandler(this.UpdateWorker);

                this.worker.ProgressChanged +=
                    new ProgressChangedEventHandler(this.bw_ProgressChanged);

                this.worker.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);

                // ReportProgress throws unless this is true, so progress updates to
                // bw_ProgressChanged depend on it.
                this.worker.WorkerReportsProgress = true;
                // CancelAsync throws InvalidOperationException unless this is true; Done relies on
                // it.
                this.worker.WorkerSupportsCancellation = true;
            }
        }

        /// <summary>
        /// The worker's job, chosen by the command that the starting method set before it ran.
        /// Each case works through the link that the starting method connected, item by item;
        /// the completion hands the host back.
        /// </summary>
        private void UpdateWorker(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            switch (KFAILIIKHIHFECLAOCNJCJJLCLGNGOFEJEAM)
            {
                case GCommand.drops: break; // will build a cap plate (and column part) under each picked node
                case GCommand.divide: break; // will split each picked panel at the picked nodes or coordinate
                case GCommand.correction: break; // will round node and contour coordinates to the precision
                case GCommand.stab: break; // will write the two cases of imperfection forces on the bars
                case GCommand.wall: break; // will replace each picked wall by a line load of its weight
                case GCommand.toLoad: ElementsToLoads(bw, e); break;
            }
        }

        /// <summary>
        /// Reports the share done before item <paramref name="done"/> of <paramref name="count"/>
        /// and tells whether the job goes on: a pending cancel stops it and marks the run
        /// cancelled, so the completion shows it.
        /// </summary>
        private static bool Step(BackgroundWorker bw, DoWorkEventArgs e, int done, int count)
        {
            bw.ReportProgress(count > 0 ? 100 * done / count : 100);
            if (bw.CancellationPending)
            {
                e.Cancel = true;
            }
            return !e.Cancel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Done(object sender, EventArgs e)
        {
            // Nothing to cancel if Backg has not created the worker yet.
            if (this.worker is null)
            {                    
                return;
            }
            // CancelAsync only sets CancellationPending; UpdateWorker must check it and stop on
            // its own, and bw_RunWorkerCompleted still runs afterwards.
            if (this.worker.IsBusy)
            {
                this.worker.CancelAsync();
            }
        }
    }
}
