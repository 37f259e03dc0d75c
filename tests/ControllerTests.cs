using System.Threading;
using RobotHost;
using RoboTools.Languages;
using RoboTools.ViewModel;
using Xunit;

namespace RoboTools.Tests
{
    // The Controller as the main window gets it, on the Robot host stand-in; no WPF type runs.
    public class ControllerTests
    {
        readonly RobotApplicationClass app = new RobotApplicationClass();
        readonly Controller controller = new Controller();

        public ControllerTests()
        {
            controller.robotLink.RobotApp = app;
        }

        [Fact]
        public void EachModeCommandLeavesOnlyItsModeOn()
        {
            controller.CreateCommand.Execute(null);
            // Order of Modes(): creation, correction, construction, loads.
            Assert.Equal(new[] { true, false, false, false }, Modes());
            controller.LoadsCommand.Execute(null);
            Assert.Equal(new[] { false, false, false, true }, Modes());
            controller.CorrectCommand.Execute(null);
            Assert.Equal(new[] { false, true, false, false }, Modes());
            controller.ConstructionCommand.Execute(null);
            Assert.Equal(new[] { false, false, true, false }, Modes());
        }

        [Fact]
        public void NumericInputsReadBackAsTheirNumbers()
        {
            controller.Height = "3";
            controller.DoorHeight = "2";
            controller.Level = "-1";
            controller.WallDensity = "25";
            Assert.Equal(new[] { "3", "2", "-1", "25" }, new[] { controller.Height, controller.DoorHeight, controller.Level, controller.WallDensity });
        }

        bool[] Modes() => new[] { controller.IsCreation, controller.IsCorrection, controller.IsConstruction, controller.IsLoads };

        [Fact]
        public void TheWorkerMadeAtStartReportsProgressAndEndsReadyHandingTheHostBack()
        {
            var worker = controller.worker;
            // ReportProgress throws unless WorkerReportsProgress is set, so this also shows the
            // controller set it.
            worker.ReportProgress(40);
            Assert.Equal(Lang.sGenerating + " 40%", controller.StatusLeft);
            Assert.Equal(40, controller.Percent);

            worker.RunWorkerAsync();
            // The controller drops its worker when the run completes. Up to 10 seconds are allowed
            // for that.
            Assert.True(SpinWait.SpinUntil(() => controller.worker == null, 10000));
            Assert.Equal(Lang.sReady, controller.StatusLeft);
            Assert.Equal(0, controller.Percent);
            Assert.True(controller.bGenerate);
            Assert.False(controller.bCancel);
            Assert.Null(controller.robotLink.RobotApp);
        }
    }
}
