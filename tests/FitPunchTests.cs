using System.Collections.Generic;
using System.Linq;
using RobotHost;
using RobotOM;
using RoboTools.Languages;
using RoboTools.ViewModel;
using Xunit;

namespace RoboTools.Tests
{
    // The fit on the Controller's worker and the surface punch, on the Robot host stand-in.
    public class FitPunchTests : ControllerOnStandIn
    {
        // Picks as the fit's Start method leaves them: the base contours, the panels, the nodes.
        void Picks(int[] bases, int panel, params int[] nodes)
        {
            controller.number_konturow.AddRange(bases);
            controller.objectNumbers.Add(panel);
            controller.nodeNumbers.AddRange(nodes);
        }

        double Z(int node) => ((RobotNode)S.Nodes.Get(node)).Z;

        [Theory]
        // Two flat bases at 0 and 3 and a wall panel between them, within the tolerance (0.02) at
        // its foot and top: the plane of the first base takes the foot, the levels of both take
        // the top too, the corner snap moves the corners onto the bases' corners and no node.
        [InlineData(GCommand.fitS, new[] { 0.01, 0, 0, 5, 0, 0, 5, 0, 2.99, 0.01, 0, 3.01 }, 2.99, 0.0)]
        [InlineData(GCommand.fitL, new[] { 0.01, 0, 0, 5, 0, 0, 5, 0, 3, 0.01, 0, 3 }, 3.0, 0.0)]
        [InlineData(GCommand.fitA, new[] { 0, 0, 0, 5, 0, 0, 5, 0, 2.99, 0, 0, 3 }, 2.99, 0.01)]
        public void EachFitBringsThePicksOntoTheBaseWithinTheTolerance(GCommand command, double[] wall, double top, double foot)
        {
            int low = Contour(1, 0, 0, 0, 10, 0, 0, 10, 10, 0, 0, 10, 0);
            int high = Contour(1, 0, 0, 3, 10, 0, 3, 10, 10, 3, 0, 10, 3);
            int panel = Contour(1, 0.01, 0, 0.01, 5, 0, 0, 5, 0, 2.99, 0.01, 0, 3.01);
            S.Nodes.Create(1, 10, 10, 2.99);
            S.Nodes.Create(2, 3, 3, 0.01);
            Picks(new[] { low, high }, panel, 1, 2);
            var done = new List<int>();

            Assert.Null(Run(command, done.Add));
            Assert.Equal(new[] { 0, 33, 66 }, done);
            Assert.Equal(wall, Points(panel));
            Assert.Equal(new[] { top, foot }, new[] { Z(1), Z(2) });
        }

        [Theory]
        // A wall has no level, so the levels refuse it and nothing moves; its plane has no height
        // either, so the fit onto it moves what lies within the tolerance square to it.
        [InlineData(GCommand.fitL, 0.01)]
        [InlineData(GCommand.fitS, 0.0)]
        public void OnAWallBaseTheLevelsRefuseAndThePlaneTakesThePicksSquare(GCommand command, double x)
        {
            int wall = Contour(1, 0, 0, 0, 0, 10, 0, 0, 10, 3, 0, 0, 3);
            int panel = Contour(1, 0.01, 2, 1, 3, 2, 1, 3, 4, 1);
            S.Nodes.Create(1, 0.01, 5, 1.5);
            Picks(new[] { wall }, panel, 1);

            Assert.Null(Run(command));
            Assert.Equal(command == GCommand.fitL ? Lang.sErrorRobotGeneration : Lang.sReady, controller.StatusLeft);
            Assert.Equal(x, Points(panel)[0], 9);
            Assert.Equal(3, Points(panel)[3]);
            Assert.Equal(x, ((RobotNode)S.Nodes.Get(1)).X, 9);
        }

        [Theory]
        // The plane of the picked slab (z 3) meets the picked column below it in a new node; when
        // rebuilt, the column runs from its far end to that node and keeps its section.
        [InlineData(true)]
        [InlineData(false)]
        public void PunchMeetsThePickedBarsWithThePlaneAndRebuildsThemWhenAsked(bool rebuild)
        {
            int slab = Contour(1, 0, 0, 3, 10, 0, 3, 10, 10, 3, 0, 10, 3);
            S.Nodes.Create(4, 2, 2, 0);
            S.Nodes.Create(5, 2, 2, 2);
            S.Bars.Create(2, 4, 5);
            var bars = ((RobotBarServerClass)S.Bars).Items;
            Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, "HEB200");
            bars[2].SetLabel(IRobotLabelType.I_LT_BAR_SECTION, "HEB200");
            controller.bCreateSurfBars = rebuild;

            // A Cancel while no job ran does not stay pending for the punch.
            controller.CancelCommand.Execute(null);
            controller.ResetData();
            Assert.False(controller.worker.CancellationPending);
            controller.CollectPunchData();
            controller.bars_to_update.Add(2);
            controller.MeetBarsWithSurface(link.GetPanelSurface(slab));

            var meeting = (RobotNode)S.Nodes.Get(6);
            Assert.Equal(new[] { 2, 2, 3.0 }, new[] { meeting.X, meeting.Y, meeting.Z });
            Assert.Equal(rebuild ? 3 : 2, bars.Keys.Single());
            Assert.Equal(new[] { 4, rebuild ? 6 : 5 }, new[] { bars.Values.Single().StartNode, bars.Values.Single().EndNode });
            Assert.Equal("HEB200", bars.Values.Single().GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name);

            // A second punch on the same Controller, in panel mode, read as its matcher reads the
            // picks (the matcher itself shows its messages through WPF): the bar list starts empty,
            // so the picked slab at z 4 is the one contour. The bar through it and the slab take
            // free numbers that skip both bars and objects.
            S.Nodes.Create(7, 8, 8, 1);
            S.Nodes.Create(8, 8, 8, 6);
            int bar = S.Bars.FreeNumber;
            S.Bars.Create(bar, 7, 8);
            bars[bar].SetLabel(IRobotLabelType.I_LT_BAR_SECTION, "HEB200");
            int second = Contour(1, 6, 6, 4, 10, 6, 4, 10, 10, 4, 6, 10, 4);
            controller.SurfPanel = second.ToString();
            controller.ResetData();
            controller.CollectPunchData();
            Assert.True(link.GetObjectNumbers(controller.SurfPanel, ref controller.bars_to_update));
            var plane = link.GetPanelSurface(controller.bars_to_update.Single());
            controller.bars_to_update.Clear();
            controller.bars_to_update.Add(bar);
            controller.MeetBarsWithSurface(plane);

            meeting = (RobotNode)S.Nodes.Get(9);
            Assert.Equal(new[] { 8, 8, 4.0 }, new[] { meeting.X, meeting.Y, meeting.Z });
            Assert.Equal(new[] { 7, rebuild ? 9 : 8 }, new[] { bars.Values.Last().StartNode, bars.Values.Last().EndNode });
            Assert.Empty(bars.Keys.Intersect(((RobotObjServerClass)S.Objects).Items.Keys));
        }
    }
}
