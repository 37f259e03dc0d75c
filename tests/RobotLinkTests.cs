using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RoboTools.RobotApi;
using RobotHost;
using RobotOM;
using RoboTools.Model;
using Xunit;

namespace RoboTools.Tests
{
    // The Robot link (class RobotLink) on the Robot host stand-in, one test per operation a job uses.
    public class RobotLinkTests : StandInModel
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test starts from a new RobotLink.
        /// </summary>
        public RobotLinkTests() : base(new RobotLink()) { }

        [Fact]
        public void SelectionTextIsReadAndTurnedIntoNumbers()
        {
            for (int i = 1; i <= 8; i++) S.Nodes.Create(i, i, 0, 0);
            // 5to8 is a range and expands to 5, 6, 7, 8.
            S.Selections.Get(IRobotObjectType.I_OT_NODE).AddText("1 2 5to8");
            string text = "";
            Assert.True(link.GetSelection(ref text, roboSelectionMode.wezly));
            Assert.Equal("1 2 5to8", text);
            var numbers = new List<int>();
            Assert.True(link.GetNodeNumbers(text, ref numbers));
            Assert.Equal(new[] { 1, 2, 5, 6, 7, 8 }, numbers);

            // Contours: the panel and the geometry selections together.
            S.Selections.Get(IRobotObjectType.I_OT_PANEL).AddOne(Contour(1, 0, 0, 0, 1, 0, 0, 1, 1, 0));
            S.Selections.Get(IRobotObjectType.I_OT_GEOMETRY).AddOne(Contour(0, 0, 0, 0, 1, 0, 0, 1, 1, 0));
            Assert.True(link.GetSelection(ref text, roboSelectionMode.kontury));
            Assert.Equal("1 2", text);
            var objects = new List<int>();
            Assert.True(link.GetObjectNumbers(text, ref objects));
            Assert.Equal(new[] { 1, 2 }, objects);
            // Nothing is selected in this mode, and empty text gives no numbers; both report
            // false.
            Assert.False(link.GetSelection(ref text, roboSelectionMode.prety));
            Assert.False(link.GetNodeNumbers("", ref numbers));
        }

        [Fact]
        public void NodeCoordinatesFeedTheInfoTexts()
        {
            S.Nodes.Create(1, 0, 0, 0);
            S.Nodes.Create(2, 3, 4, 0);
            S.Nodes.Create(3, 3, 0, 0);
            // The given order is kept, so Nodes[0] is node 2 at (3, 4, 0). Its distance to node 1
            // at the origin is √(9 + 16) = 5. The triangle 2-1-3 has sides 5, 3, 4: perimeter 12,
            // area 3 × 4 / 2 = 6.
            var nrs = new List<int> { 2, 1, 3 };
            link.SetNodes(ref nrs);
            link.ReadNodeCoordinates();
            Assert.Equal(4.0, ((SNode)link.Nodes[0]).Y);
            Assert.Contains("x1=3 y1=4 z1=0", link.GetFirstNodeText());
            // F2 formats in the current culture, so the expected texts are formatted the same way.
            Assert.EndsWith("X=" + 5.0.ToString("F2"), link.GetDistanceText());
            string area = "", perimeter = "";
            link.GetAreaAndPerimeter(ref area, ref perimeter);
            Assert.Equal(12.0.ToString("F2"), perimeter);
            Assert.Equal(6.0.ToString("F2"), area);
            Assert.Equal(5.0, link.GetDistance(1, 2), 9);
        }

        [Fact]
        public void DistancesBetweenPanelsAndFromANode()
        {
            int low = Contour(1, 0, 0, 0, 5, 0, 0, 5, 5, 0, 0, 5, 0);
            int high = Contour(1, 0, 0, 3, 5, 0, 3, 5, 5, 3, 0, 5, 3);
            int wall = Contour(1, 0, 0, 0, 5, 0, 0, 5, 0, 3, 0, 0, 3);
            // Parallel slabs at z = 0 and z = 3 are 3 apart. A vertical wall is not parallel and
            // gives -1. The node at z = 2 lies 2 above the lower slab.
            Assert.Equal(3.0, link.GetPanelDistance(low, high), 9);
            Assert.Equal(-1.0, link.GetPanelDistance(low, wall));
            Assert.Equal(2.0, link.GetNodeDistanceToPanel(new SNode(1, 1, 2), low), 9);
            Assert.Equal($"Xmin:{0.0:F2}\r\nYmin:{0.0:F2}\r\nZmin:{3.0:F2}\r\nXmax:{5.0:F2}", link.GetExtentsText(high));
        }

        [Fact]
        public void ContourPointsNearAPanelComeOntoItsPlane()
        {
            // The reference slab runs clockwise, so its plane's normal points down.
            int slab = Contour(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1);
            // Points at z = 1.005 lie within 0.01 of the slab at z = 1 and move onto it. The point
            // at 1.2 is beyond the tolerance and stays.
            int near = Contour(1, 0, 0, 1.005, 2, 0, 1.005, 2, 2, 1.2);
            var panels = new List<int> { near };
            link.FiberContourNodeNNearX(slab, ref panels, 0.01);
            Assert.Equal(new[] { 0, 0, 1, 2, 0, 1, 2, 2, 1.2 }, Points(near), new Tol());
        }

        [Fact]
        public void DeletingTakesOnlyTheNamedNumbers()
        {
            for (int i = 1; i <= 3; i++) S.Nodes.Create(i, i, 0, 0);
            Contour(1, 0, 0, 0, 1, 0, 0, 1, 1, 0);
            Contour(1, 0, 0, 0, 1, 0, 0, 1, 1, 0);
            // The current selections name other numbers; only node 1 and object 1 must go.
            S.Selections.Get(IRobotObjectType.I_OT_NODE).AddText("3");
            S.Selections.Get(IRobotObjectType.I_OT_OBJECT).AddText("2");
            link.DeleteNodes("1");
            link.DeleteMembers("1", "");
            Assert.Equal(new[] { 2, 3 }, ((RobotNodeServerClass)S.Nodes).Items.Keys);
            Assert.NotNull(S.Objects.Get(2));
        }

        [Fact]
        public void CaseListsAndChecks()
        {
            Case(1);
            Case(2);
            ((RobotCaseServerClass)S.Cases).CreateCombination(3, "ULS");
            var cases = new ObservableCollection<LoadCase>();
            // Case 3 is a combination. It is left out when the flag is false and listed with sgn
            // set when it is true.
            link.GetLoadCases(ref cases, false);
            Assert.Equal(new[] { 1, 2 }, cases.Select(c => c.Nr));
            cases.Clear();
            link.GetLoadCases(ref cases, true);
            Assert.True(cases[2].sgn);
            Assert.Equal("ULS", cases[2].Name);
            Assert.True(link.CaseExists(3));
            Assert.False(link.CaseExists(4));
            Assert.True(link.AreSimpleCases("1 2"));
            // 1to3 takes in the combination 3, and case 9 does not exist, so neither counts as
            // simple.
            Assert.False(link.AreSimpleCases("1to3"));
            Assert.False(link.AreSimpleCases("9"));
            Assert.Equal(2, link.GetCaseNumber("C2"));
            // The next free case number after 1, 2 and 3.
            Assert.Equal(4, link.CreateCase("NEW"));
        }

        [Fact]
        public void LoadRecordsOfTheSourceAlsoTakeTheTargets()
        {
            S.Nodes.Create(1, 0, 0, 0);
            int panel = Contour(1, 0, 0, 0, 1, 0, 0, 1, 1, 0);
            Case(1).Records.Create(IRobotLoadRecordType.I_LRT_NODE_FORCE).Objects.AddOne(1);
            ((IRobotSimpleCase)S.Cases.Get(1)).Records.Create(IRobotLoadRecordType.I_LRT_LINEAR_ON_EDGES).Objects.AddOne(panel);
            Case(2).Records.Create(IRobotLoadRecordType.I_LRT_NODE_FORCE).Objects.AddOne(1);
            var targets = new List<int> { 6, 7 };
            // Every record of case 1 takes targets 6 and 7; case 2 is left alone.
            link.AddTargetsToCaseRecords(1, ref targets, 1);
            Assert.Equal("1 6 7", Record(1, 1).Objects.ToText());
            Assert.Equal("1 6 7", Record(1, 2).Objects.ToText());
            Assert.Equal("1", Record(2, 1).Objects.ToText());

            // The copy command runs behind the licence check, which the protection stand-in refuses.
            Assert.False(link.CheckLicence());

            // Only node forces while that option is set; all cases.
            link.CopyNodeLoads = true;
            // With CopyNodeLoads set, 9 goes only into node-force records that hold source node 1,
            // in every case. The edge record of case 1 keeps 1 6 7.
            targets = new List<int> { 9 };
            link.AddTargetsToLoadRecordsOfSource(1, ref targets);
            Assert.Equal("1 6 7 9", Record(1, 1).Objects.ToText());
            Assert.Equal("1 6 7", Record(1, 2).Objects.ToText());
            Assert.Equal("1 9", Record(2, 1).Objects.ToText());
        }

        [Fact]
        public void WallBecomesALineLoadOfItsWeight()
        {
            Thickness("TH20", 0.2, "C30", 25);
            int wall = Contour(1, 0, 0, 0, 4, 0, 0, 4, 0, 3, 0, 0, 3);
            Obj(wall).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
            Case(1);
            // Weight 4 × 3 × 0.2 × 25 = 60 over the 4 m bottom edge gives 15 per metre, acting
            // downward as -15. The line runs along that bottom edge.
            int line = link.CreatePanelLineLoad(wall, 1, 0);
            Assert.Equal(IRobotGeoObjectType.I_GOT_POLYLINE, Obj(line).Main.GetGeometry().Type);
            Assert.Equal(new double[] { 0, 0, 0, 4, 0, 0 }, Points(line));
            var record = Record(1, 1);
            Assert.Equal(IRobotLoadRecordType.I_LRT_LINEAR_ON_EDGES, record.Type);
            Assert.Equal(-15.0, record.Values[2], 9);
            Assert.Equal(line.ToString(), record.Objects.ToText());
        }

        [Fact]
        public void DoorStepReplacesTheWall()
        {
            Thickness("TH20", 0.2, "C30", 25);
            int wall = Contour(1, 0, 0, 0, 4, 0, 0, 4, 0, 3, 0, 0, 3);
            Obj(wall).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
            Case(1).Records.Create(IRobotLoadRecordType.I_LRT_LINEAR_ON_EDGES).Objects.AddOne(wall);
            link.Nodes.Add(new SNode(1, 0, 0));
            link.Nodes.Add(new SNode(2, 0, 0));
            // Picked nodes at x = 1 and x = 2 on the bottom edge cut a step 2.1 high. The wall is
            // replaced by contour 2, which keeps its thickness, and the load record then lists 1
            // 2.
            Assert.True(link.CreateProjectedPanelStep(2.1, wall));
            Assert.Null(S.Objects.Get(wall));
            Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 1, 0, 2.1, 2, 0, 2.1, 2, 0, 0, 4, 0, 0, 4, 0, 3, 0, 0, 3 }, Points(2));
            Assert.Equal("TH20", Obj(2).GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS).Name);
            Assert.Equal("1 2", Record(1, 1).Objects.ToText());

            // A pick from a corner that two bottom edges share steps the edge that holds both
            // nodes; the unused step builder does the same.
            var stepped = new double[] { 0, 0, 0, 1, 0, 0, 1, 0, 1, 2, 0, 1, 2, 0, 0, 2, 0, 0, 4, 0, 0, 4, 0, 3, 0, 0, 3 };
            link.Nodes[0] = new SNode(2, 0, 0);
            link.Nodes[1] = new SNode(1, 0, 0);
            // Here the bottom edge is split at x = 2 and the nodes are picked in reverse order.
            // The step of height 1 must still land on the edge from 0 to 2, and the result keeps
            // the point (2, 0, 0) twice.
            int split = Contour(1, 0, 0, 0, 2, 0, 0, 4, 0, 0, 4, 0, 3, 0, 0, 3);
            Obj(split).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
            Assert.True(link.CreateProjectedPanelStep(1, split));
            Assert.Equal(stepped, Points(split + 1));
            split = Contour(1, 0, 0, 0, 2, 0, 0, 4, 0, 0, 4, 0, 3, 0, 0, 3);
            Obj(split).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
            Assert.True(link.CreatePanelStep(1, split));
            Assert.Equal(stepped, Points(split + 1));

            // A pick beyond the wall's bottom edges is refused.
            link.Nodes[0] = new SNode(5, 0, 0);
            link.Nodes[1] = new SNode(6, 0, 0);
            // Contour 2 spans x = 0 to 4, so picks at 5 and 6 lie past it.
            Assert.False(link.CreateProjectedPanelStep(2.1, 2));
        }

        [Fact]
        public void DropCapPlateTakesAFreeNumber()
        {
            Thickness("TH30", 0.3, "C30", 25);
            int slab = Contour(1, 0, 0, 4, 5, 0, 4, 5, 5, 4);
            // Centred at (2, 3, 4), 1 wide and 2 deep: x runs 1.5 to 2.5 and y runs 2 to 4, at the
            // slab's level. The slab keeps its three points.
            int cap = link.CreatePlateContour(new SNode(2, 3, 4), 1, 2, "TH30");
            Assert.Equal(slab + 1, cap);
            Assert.Equal(new double[] { 1.5, 2, 4, 1.5, 4, 4, 2.5, 4, 4, 2.5, 2, 4 }, Points(cap));
            Assert.Equal(9, Points(slab).Length);
            Assert.Equal("TH30", Obj(cap).GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS).Name);
            // Matching the cap to the slab gives one contour of both under a free number.
            link.CreateMatchingContour(cap, slab);
            Assert.Null(S.Objects.Get(cap));
            // The merged contour has 21 coordinates, seven points.
            Assert.Equal(21, Points(cap + 1).Length);
        }

        [Fact]
        public void PanelsAndNodesSnapToTheLevels()
        {
            int slab = Contour(1, 0, 0, 3, 0, 5, 3, 5, 5, 3, 5, 0, 3);
            int wall = Contour(1, 0, 0, 0, 5, 0, 0, 5, 0, 2.99, 0, 0, 2.99);
            S.Nodes.Create(1, 1, 1, 3.01);
            var levels = new List<double>();
            var panels = new List<int> { slab };
            // Only horizontal panels give levels. The wall, running from 0 to 2.99, is refused but
            // leaves the level 3 already found.
            Assert.True(link.TryGetPanelLevels(ref levels, ref panels));
            panels = new List<int> { wall };
            Assert.False(link.TryGetPanelLevels(ref levels, ref panels));
            Assert.Equal(new[] { 3.0 }, levels);
            // 3.01 is within 0.05 of level 3, and so is the wall top at 2.99.
            link.SnapNodeToLevels(ref levels, 1, 0.05);
            Assert.Equal(3.0, ((RobotNode)S.Nodes.Get(1)).Z);
            link.SnapPanelsToLevels(ref levels, wall, 0.05);
            Assert.Equal(new double[] { 0, 0, 0, 5, 0, 0, 5, 0, 3, 0, 0, 3 }, Points(wall));

            // The slab runs clockwise: its plane still gives its level.
            Assert.Equal(3.0, link.GetPanelSurface(slab).ZCoordsPointOnSurface(1, 1), 9);
        }

        [Fact]
        public void MovedAxisTakesItsNodesAndContours()
        {
            var grid = Grid();
            S.Nodes.Create(1, 3, 1, 0);
            int panel = Contour(1, 3, 0, 0, 7, 0, 0, 7, 2, 0);
            ObservableCollection<string> xs = new ObservableCollection<string>(), ys = new ObservableCollection<string>(), zs = new ObservableCollection<string>();
            link.SelectGrid(0);
            Assert.True(link.GetGridAxes(ref xs, ref ys, ref zs));
            Assert.Equal(3, xs.Count);
            link.AxisIndex = 1;
            Assert.Equal(3.0, link.GetAxisPosition());
            Assert.True(link.MoveAxis(3, 8));
            // Only the moved axis changes, so the list reads 0, 8, 7, out of order.
            Assert.Equal(new[] { 0.0, 8, 7 }, Enumerable.Range(1, 3).Select(i => { grid.X.GetAxis(i, out _, out double p, out _); return p; }));
            // Node 1 and the panel's first point, both at x = 3, follow the axis to 8.
            link.MoveNode(3, 8, 1);
            link.MoveContourPoints(3, 8, panel);
            Assert.Equal(8.0, ((RobotNode)S.Nodes.Get(1)).X);
            Assert.Equal(new double[] { 8, 0, 0, 7, 0, 0, 7, 2, 0 }, Points(panel));
        }

        [Fact]
        public void CoordinatesAreRounded()
        {
            int panel = Contour(1, 0.123456, 1.987654, 0, 2.0049, 0, 0, 0, 2.0051, 0);
            // With the first flag off nothing is rounded. To 2 decimals, 2.0049 becomes 2.0 and
            // 2.0051 becomes 2.01.
            Assert.False(link.RoundObjects(false, 2, false));
            Assert.True(link.RoundObjects(true, 2, false));
            Assert.Equal(new[] { 0.12, 1.99, 0, 2.0, 0, 0, 0, 2.01, 0 }, Points(panel));
            S.Nodes.Create(1, 1.26, 0, 0);
            // To 1 decimal, 1.26 becomes 1.3.
            Assert.True(link.RoundNodes(true, 1));
            Assert.Equal(1.3, ((RobotNode)S.Nodes.Get(1)).X, 9);
        }

        [Fact]
        public void StabilityCasesGetNewNumbersAndTheBarForces()
        {
            Case(1);
            ((RobotResultsClass)S.Results).Set(4, 1, 1.0, 100);
            ((RobotResultsClass)S.Results).Set(5, 1, 1.0, 50);
            var bars = new ArrayList { 4, 5 };
            // Bars 4 and 5 carry 100 and 50 in case 1, a total of 150. The stability loads go into
            // two new cases, 2 and 3.
            link.AddStabilityLoads(ref bars, 1, 0.01);
            Assert.Equal(150.0, link.TotalForce);
            Assert.Equal(new[] { 1, 2, 3 }, ((RobotCaseServerClass)S.Cases).Items.Keys);
            Assert.Equal(new[] { 1.0, 1.0, 1.0 }, new short[] { 0, 6, 13 }.Select(v => Record(2, 1).Values[v]));
            Assert.Equal(-1.0, Record(3, 2).Values[1], 9);
            Assert.Equal("5", Record(3, 3).Objects.ToText());
        }

        [Fact]
        public void WindowOpeningsBetweenPickedNodes()
        {
            link.Nodes.Add(new SNode(0, 0, 0));
            // One picked node is not enough; two are.
            Assert.False(link.createWallWindow(0.9, 1.2));
            link.Nodes.Add(new SNode(2, 0, 0));
            Assert.True(link.createWallWindow(0.9, 1.2));
            link.createWindowGuide();
            // A sill of 0.9 plus a height of 1.2 puts the top at 2.1. The guide contour is left
            // unmeshed.
            Assert.Equal(new[] { 0, 0, 0.9, 0, 0, 2.1, 2, 0, 2.1, 2, 0, 0.9 }, Points(1));
            Assert.Equal(0, Obj(1).Main.Attribs.Meshed);
        }

        [Fact]
        public void LevelLoadsBecomeBarsWithLineLoadsAndNodalForces()
        {
            Case(1);
            var load = new GWLoad { Start = new SNode(0, 0, 3), End = new SNode(4, 0, 3) };
            load.normal.Y = 1;
            load.Loads.Add(new LineLoads { lcnr = 1, nyy = -1.5, myy = 0.2, vzz = 0.1 });
            var loads = new List<GWLoad> { load };
            link.CreateLoadBars(ref loads);
            // The load bar runs along the 4 m load line at z = 3.
            Assert.Equal(new double[] { 0, 0, 3, 4, 0, 3 }, Points(load.elementNr));
            link.CreateLineLoads(ref loads);
            var edges = Record(1, 1);
            // Line values scale by 1000: -1.5 becomes -1500, 0.2 becomes 200, 0.1 becomes 100.
            Assert.Equal(new[] { -1500.0, 200, 100 }, new short[] { 2, 3, 1 }.Select(v => edges.Values[v]));
            link.CreateMidpointNodeLoads(ref loads);
            var node = (RobotNode)S.Nodes.Get(1);
            // The nodal force sits at the midpoint (2, 0, 3).
            Assert.Equal(new[] { 2.0, 0, 3 }, new[] { node.X, node.Y, node.Z });
            // Each value is the line value times the 4 m length: -1500 × 4 = -6000, 100 × 4 = 400,
            // and 200 × 4 = 800 with its sign turned.
            Assert.Equal(new[] { -6000.0, 0, 400, -800, 0 }, new short[] { 2, 0, 1, 3, 4 }.Select(v => Record(1, 2).Values[v]), new Tol());
        }

        class Tol : IEqualityComparer<double>
        {
            /// <summary>
            /// Values within 1e-9 count as equal. The constant hash keeps such equal values from
            /// hashing apart.
            /// </summary>
            public bool Equals(double a, double b) => System.Math.Abs(a - b) < 1e-9;
            public int GetHashCode(double a) => 0;
        }
    }
}
