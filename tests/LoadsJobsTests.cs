using System;
using System.Linq;
using RoboTools.RobotApi;
using RobotHost;
using RobotOM;
using RoboTools.Languages;
using RoboTools.ViewModel;
using Xunit;

namespace RoboTools.Tests
{
    // Elements to loads on a level (R15), run by the Controller's worker on the stand-in: a slab
    // (1) at Z 3 gives the level, a wall (2) stands on it, a column (bar 30) rises from node 20.
    public class ElementsToLoadsTests : ControllerOnStandIn
    {
        RobotResultsClass Results => (RobotResultsClass)S.Results;

        public ElementsToLoadsTests()
        {
            Case(1);
            Case(2);
            Contour(1, 0, 0, 3, 6, 0, 3, 6, 6, 3, 0, 6, 3);
            Contour(1, 0, 0, 3, 4, 0, 3, 4, 0, 6, 0, 0, 6);
            S.Nodes.Create(10, 0, 0, 3);
            S.Nodes.Create(11, 2, 0, 3);
            S.Nodes.Create(12, 4, 0, 3);
            S.Nodes.Create(13, 2, 0, 6);
            S.Nodes.Create(20, 5, 5, 3);
            S.Nodes.Create(21, 5, 5, 6);
            S.Bars.Create(30, 20, 21);
            // Case 1 presses the wall (its bottom edge averages -12 kN/m; node 13 lies above the
            // edge) and the column; case 2 pulls both.
            double[] nyy = { -10000, -12000, -14000, -1000 };
            for (int node = 10; node <= 13; node++)
            {
                Results.Set(2, node, 1, IRobotFeResultType.I_FRT_DETAILED_NYY, nyy[node - 10]);
                Results.Set(2, node, 1, IRobotFeResultType.I_FRT_DETAILED_MYY, 250);
                Results.Set(2, node, 1, IRobotFeResultType.I_FRT_DETAILED_QYY, 500);
                Results.Set(2, node, 2, IRobotFeResultType.I_FRT_DETAILED_NYY, 5000);
                Results.Set(2, node, 2, IRobotFeResultType.I_FRT_DETAILED_MYY, 0);
                Results.Set(2, node, 2, IRobotFeResultType.I_FRT_DETAILED_QYY, 0);
            }
            Results.Set(30, 1, 0.0, new RobotBarForceClass { FX = 200000, FY = 1500, FZ = 2500, MX = 250, MY = 750, MZ = 125 });
            Results.Set(30, 2, 0.0, new RobotBarForceClass { FX = -50000 });
            // As the pick and the start method leave them.
            controller.FloorWallsToLoad = "1 2";
            controller.FloorColumnsToLoad = "30";
            controller.levelContours = "1 2";
            controller.LevelsToLoadsLoadCases = "1 2";
        }

        static double[] Values(RobotLoadRecordClass record, params short[] slots) => slots.Select(record.GetValue).ToArray();

        [Fact]
        public void TheWallEdgeAndTheColumnNodeOnTheLevelGetTheirLoadsPerCase()
        {
            Assert.Null(Run(GCommand.toLoad));

            // The wall's bottom edge became object 31, after the column, with a line load; the slab gave none.
            Assert.Equal(new double[] { 0, 0, 3, 4, 0, 3 }, Points(31));
            var edge = Record(1, 1);
            Assert.Equal(IRobotLoadRecordType.I_LRT_LINEAR_ON_EDGES, edge.Type);
            Assert.Equal("31", edge.Objects.ToText());
            Assert.Equal(new double[] { 500, -12000, 250 }, Values(edge, 1, 2, 3));
            Assert.Equal(new double[] { 0, 5000, 0 }, Values(Record(2, 1), 1, 2, 3));

            var node = Record(1, 2);
            Assert.Equal(IRobotLoadRecordType.I_LRT_NODE_FORCE, node.Type);
            Assert.Equal("20", node.Objects.ToText());
            Assert.Equal(new double[] { -1500, -2500, -200000, -750, -125, -250 }, Values(node, 0, 1, 2, 3, 4, 5));
            Assert.Equal(50000, Record(2, 2).GetValue(2));
            Assert.Equal(2, ((IRobotSimpleCase)S.Cases.Get(2)).Records.Count);
        }

        [Fact]
        public void OnlyVerticalAndOnlyCompressiveLoads()
        {
            controller.bOnlyVertLoads = true;
            controller.bOnlyCompLoads = true;
            Assert.Null(Run(GCommand.toLoad));
            Assert.Equal(new short[] { 2 }, Record(1, 1).Values.Keys);
            Assert.Equal(new short[] { 2 }, Record(1, 2).Values.Keys);
            Assert.Equal(0, ((IRobotSimpleCase)S.Cases.Get(2)).Records.Count);
        }

        [Fact]
        public void NothingOnTheLevelWritesNoLoadAndGoesToTheMessage()
        {
            // A picked node at Z 10 is the level, the slab is not picked. The completion's call of
            // the message throws here (no WPF under Mono), so Run hands that back.
            S.Nodes.Create(40, 9, 9, 10);
            controller.levelContours = "2";
            controller.levelNodes = "40";
            Assert.NotNull(Run(GCommand.toLoad));
            Assert.Equal(0, ((IRobotSimpleCase)S.Cases.Get(1)).Records.Count);
            Assert.Null(S.Objects.Get(3));
        }
    }

    // Stair loads (R8) at the link level: a 2 m by 8 m slab at Z 0 with the material of unit
    // weight 25, the flight rising 3 m in steps of 0.25 by 0.5 m (a 6 m run) on a 0.2 m slab.
    public class StairLoadsTests : StandInModel
    {
        public StairLoadsTests() : base(new RobotLink())
        {
            Thickness("TH20", 0.2, "C30", 25);
            Contour(1, 0, 0, 0, 2, 0, 0, 2, 8, 0, 0, 8, 0);
            Obj(1).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
        }

        static double[] Corners(RobotLoadRecordClass record) => record.Points.SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray();

        [Fact]
        public void TheFlightAndTheLandingLoadTheirPartsOfTheContourInANewCase()
        {
            Assert.True(link.CreateLoads(1, 3, 0.25, 0.5, 0.2, 1.5, 0));

            Assert.Equal(Lang.detailsOnCommand, ((IRobotSimpleCase)S.Cases.Get(1)).Name);
            var flight = Record(1, 1);
            Assert.Equal(IRobotLoadRecordType.I_LRT_IN_CONTOUR, flight.Type);
            Assert.Equal("1", flight.Objects.ToText());
            Assert.Equal(new double[] { 0, 0, 0, 2, 0, 0, 2, 6, 0, 0, 6, 0 }, Corners(flight));
            Assert.Equal(-25 * (0.2 * Math.Sqrt(1.25) + 0.125), flight.GetValue(2), 9);
            var landing = Record(1, 2);
            Assert.Equal(new double[] { 0, 6, 0, 2, 6, 0, 2, 7.5, 0, 0, 7.5, 0 }, Corners(landing));
            Assert.Equal(-5, landing.GetValue(2), 9);
        }

        [Fact]
        public void AStairLongerThanTheContourOrOnAContourWithoutThicknessWritesNothing()
        {
            Assert.False(link.CreateLoads(1, 3, 0.25, 0.5, 0.2, 2.5, 0));
            int bare = Contour(0, 0, 0, 0, 2, 0, 0, 2, 8, 0, 0, 8, 0);
            Assert.False(link.CreateLoads(bare, 3, 0.25, 0.5, 0.2, 1.5, 0));
            Assert.Null(S.Cases.Get(1));
        }
    }
}
