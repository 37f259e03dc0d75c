using System.Windows;
using System.Globalization;
using RoboTools.Contracts.Service;
using M7.timer;
using System;
using System.ComponentModel;
using System.Reflection;
using BIMCommonUtils;
using FrameworkCommands;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadingGcp()
        {
            // Throws CultureNotFoundException if the resource names no known culture.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Properties.Resources.Culture);
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName assemblyInfo = assembly.GetName();
            string version = $"{assemblyInfo.Version.Major}.{assemblyInfo.Version.Minor}";
            string allVersion = $"{assemblyInfo.Version}";            
            string loadingText = string.Format(culture, Loading_Titile_Name, version, allVersion);

            (Application.Current as App).LoadingForm();        
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowLoadingForm()
        {
            (App.Current as App).LoadingForm();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SkDShow()
        {
            Controller_cs.localization_self.Loader loader = new Controller_cs.localization_self.Loader();
            (App.Current as App).ShowProgressBar(loader);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DSHidden()
        {
            (App.Current as App).CloseProgressbar();
        }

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
                    new ProgressChangedEventHandler(this.ReportTimerData);

                this.worker.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(this.OnCompleted);

                // ReportProgress throws unless this is true, so progress updates to
                // ReportTimerData depend on it.
                this.worker.WorkerReportsProgress = true;
                // CancelAsync throws InvalidOperationException unless this is true; Done relies on
                // it.
                this.worker.WorkerSupportsCancellation = true;
            }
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
            // its own, and OnCompleted still runs afterwards.
            if (this.worker.IsBusy)
            {
                this.worker.CancelAsync();
            }
        }
    }
}
