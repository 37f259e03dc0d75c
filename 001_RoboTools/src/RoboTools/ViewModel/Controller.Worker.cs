using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RoboTools.Model;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CreateWorker()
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
                // CancelAsync throws InvalidOperationException unless this is true; CancelJob relies on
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
            switch (workerCommand)
            {
                case GCommand.drops: DropCaps(bw, e); break;
                case GCommand.divide: DividePanels(bw, e); break;
                case GCommand.fitS:
                case GCommand.fitA:
                case GCommand.fitL: FitGeometry(bw, e); break;
                case GCommand.axe: MoveAxe(bw, e); break;
                case GCommand.correction: CorrectCoordinates(bw, e); break;
                case GCommand.stab: StabilityForces(bw, e); break;
                case GCommand.wall: WallsToLoads(bw, e); break;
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

        // Each picked panel is cut at the coordinate of each picked node (or the typed one) along
        // the chosen direction; the parts of one cut are cut again by the next.
        private void DividePanels(BackgroundWorker bw, DoWorkEventArgs e)
        {
            List<int> panels = new List<int>(objectNumbers);
            for (int i = 0; i < panels.Count && Step(bw, e, i, panels.Count); i++)
            {
                List<int> parts = new List<int> { panels[i] };
                foreach (SNode node in robotLink.Nodes)
                {
                    double at = _Direction == direction.X ? node.X : _Direction == direction.Y ? node.Y : node.Z;
                    parts = parts.SelectMany(part => robotLink.DividePanel(part, _Direction, at)).ToList();
                }
            }
        }

        // Under each picked node, laid on the picked panel's plane when there is one: the cap plate
        // and the column part, each of its own size and section.
        private void DropCaps(BackgroundWorker bw, DoWorkEventArgs e)
        {
            ArrayList nodes = new ArrayList(robotLink.Nodes);
            GSurface slab = dropCapsPanelNumber > 0 ? robotLink.GetPanelSurface(dropCapsPanelNumber) : null;
            for (int i = 0; i < nodes.Count && Step(bw, e, i, nodes.Count); i++)
            {
                SNode node = (SNode)nodes[i];
                SNode point = new SNode(node.X, node.Y, slab == null ? node.Z : slab.ZCoordsPointOnSurface(node.X, node.Y));
                if (_BGrzybek)
                {
                    robotLink.CreatePlateContour(point, _SGrzw, _SGrzh, _CurrentActiveGrain);
                }
                if (_BColumn)
                {
                    robotLink.CreatePlateContour(point, _SColw, _SColh, _CurrentColumn);
                }
            }
        }

        // The axis moves from its old position to the new one when asked, and the nodes and
        // contours gathered move with it.
        private void MoveAxe(BackgroundWorker bw, DoWorkEventArgs e)
        {
            List<int> nodes = new List<int>(nodeNumbers);
            List<int> objects = new List<int>(objectNumbers);
            if (_BMoveAxe)
            {
                robotLink.MoveAxis(oldAxisPosition, _NewAxe);
            }
            int count = nodes.Count + objects.Count;
            for (int i = 0; i < count && Step(bw, e, i, count); i++)
            {
                if (i < nodes.Count)
                {
                    robotLink.MoveNode(oldAxisPosition, _NewAxe, nodes[i]);
                }
                else
                {
                    robotLink.MoveContourPoints(oldAxisPosition, _NewAxe, objects[i - nodes.Count]);
                }
            }
        }

        // Nodes, then contours and panels, rounded to the decimals of the precision; a contour is
        // also made flat when asked.
        private void CorrectCoordinates(BackgroundWorker bw, DoWorkEventArgs e)
        {
            List<int> nodes = new List<int>(nodeNumbers);
            List<int> objects = new List<int>(objectNumbers);
            int count = nodes.Count + objects.Count;
            for (int i = 0; i < count && Step(bw, e, i, count); i++)
            {
                if (i < nodes.Count)
                {
                    robotLink.RoundNode(nodes[i], correctionDecimals);
                    continue;
                }
                robotLink.RoundObjectGeometry(objects[i - nodes.Count], correctionDecimals);
                if (_BCorrectFlatness)
                {
                    robotLink.RefreshSurface(objects[i - nodes.Count]);
                }
            }
        }

        // The two cases of imperfection forces from the chosen case's axial forces, bar by bar.
        private void StabilityForces(BackgroundWorker bw, DoWorkEventArgs e)
        {
            List<int> bars = new List<int>(objectNumbers);
            robotLink.CreateStabilityCases(GetCaseNumber(_Loads[SelectedLoadsComboBoxIndex]), Factor1d);
            for (int i = 0; i < bars.Count && Step(bw, e, i, bars.Count); i++)
            {
                robotLink.TotalForce += robotLink.AddStabilityLoads(bars[i]);
            }
        }

        // Each picked wall becomes a line load of its weight in a new case or the chosen one; the
        // typed density replaces the material's when asked.
        private void WallsToLoads(BackgroundWorker bw, DoWorkEventArgs e)
        {
            List<int> walls = new List<int>(objectNumbers);
            int caseNumber = _BWNewLoadCaseName ? robotLink.CreateCase(_NewLoadCaseName) : GetCaseNumber(_SimpleLoads[SelectedSimpleLoadsComboBoxIndex]);
            for (int i = 0; i < walls.Count && Step(bw, e, i, walls.Count); i++)
            {
                robotLink.CreatePanelLineLoad(walls[i], caseNumber, _BWDensity ? _WallDensity : 0);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CancelJob(object sender, EventArgs e)
        {
            // Nothing to cancel if CreateWorker has not created the worker yet.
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
