using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RobotHost;
using RobotOM;
using RoboTools.Languages;
using RoboTools.Model;
using RoboTools.ViewModel;
using Xunit;

namespace RoboTools.Tests
{
    // The worker jobs, each with the picks and options its Start method leaves, run on the
    // Controller's worker against the stand-in model.
    public class WorkerJobsTests : ControllerOnStandIn
    {
        /// <summary>
        /// Re-attaches the link to the same app and connects it, for a second run within one test.
        /// </summary>
        void Again()
        {
            link.RobotApp = app;
            Assert.True(link.Connect());
        }

        /// <summary>
        /// Adds to the picks already there; clear objectNumbers first to replace them.
        /// </summary>
        void Pick(params int[] objects) => controller.objectNumbers.AddRange(objects);

        [Fact]
        public void PanelIsDividedAtEachPickedNodeKeepingItsLabelAndLoads()
        {
            Thickness("TH20", 0.2, "C30", 25);
            int panel = Contour(1, 0, 0, 0, 4, 0, 0, 4, 2, 0, 0, 2, 0);
            Obj(panel).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
            Case(1).Records.Create(IRobotLoadRecordType.I_LRT_UNIFORM).Objects.AddOne(panel);
            // Nodes at x = 1 and 3 fall inside the 4 by 2 panel; x = 9 lies outside it.
            foreach (double x in new[] { 1, 3, 9 }) link.Nodes.Add(new SNode(x, 1, 0));
            controller.bDivideX = true;
            Pick(panel);

            Assert.Null(Run(GCommand.divide));
            Assert.Equal(Lang.sReady, controller.StatusLeft);
            Assert.Null(S.Objects.Get(panel));
            // The node beyond the panel cuts nothing.
            Assert.Equal(new[] { 2, 4, 5 }, ((RobotObjServerClass)S.Objects).Items.Keys);
            // Cuts at x = 1 and 3 give the strips 0..1, 1..3 and 3..4.
            Assert.Equal(new double[] { 0, 0, 0, 1, 0, 0, 1, 2, 0, 0, 2, 0 }, Points(2));
            Assert.Equal(new double[] { 1, 0, 0, 3, 0, 0, 3, 2, 0, 1, 2, 0 }, Points(4));
            Assert.Equal(new double[] { 3, 0, 0, 4, 0, 0, 4, 2, 0, 3, 2, 0 }, Points(5));
            Assert.Equal("TH20", Obj(5).GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS).Name);
            // The pieces keep the thickness label, the meshing and their place in the load record.
            Assert.Equal(1, Obj(5).Main.Attribs.Meshed);
            Assert.True(new[] { 2, 4, 5 }.All(Record(1, 1).Objects.Contains));
        }

        [Fact]
        public void CancelStopsTheJobBeforeItsFirstItemAndSaysSo()
        {
            int panel = Contour(1, 0, 0, 0, 4, 0, 0, 4, 2, 0);
            link.Nodes.Add(new SNode(2, 0, 0));
            Pick(panel);
            // Cancel is issued from the first progress report, so the panel is still there and
            // bGenerate is set again.
            Assert.Null(Run(GCommand.divide, percent => controller.CancelCommand.Execute(null)));
            Assert.Equal(Lang.sOperationCancelled, controller.StatusLeft);
            Assert.NotNull(S.Objects.Get(panel));
            Assert.True(controller.bGenerate);
        }

        [Fact]
        public void DropCapPlateAndColumnPartUnderEachNode()
        {
            Thickness("G40", 0.4, "C30", 25);
            Thickness("S60", 0.6, "C30", 25);
            int slab = Contour(1, 0, 0, 4, 9, 0, 4, 9, 9, 4);
            link.Nodes.Add(new SNode(2, 3, 0));
            controller.dropCapsPanelNumber = slab;
            controller.bGrzybek = controller.bColumn = true;
            controller.sGrzw = "2";
            controller.sGrzh = "1";
            controller.sColw = "0.4";
            controller.sColh = "0.4";
            controller.SelectedSectionGComboItem = "G40";
            controller.SelectedSectionSComboItem = "S60";

            Assert.Null(Run(GCommand.drops));
            // The 2 by 1 cap is centred on the node (2, 3) at the slab's height z = 4: x 1..3, y
            // 2.5..3.5.
            Assert.Equal(new double[] { 1, 2.5, 4, 1, 3.5, 4, 3, 3.5, 4, 3, 2.5, 4 }, Points(slab + 1));
            Assert.Equal("G40", Obj(slab + 1).GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS).Name);
            // The column part starts at 2 - 0.4 / 2 = 1.8.
            Assert.Equal(1.8, Points(slab + 2)[0], 9);
            Assert.Equal("S60", Obj(slab + 2).GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS).Name);

            // Without the column part, and with no panel picked: the cap alone, at the node.
            Again();
            controller.bColumn = false;
            controller.dropCapsPanelNumber = 0;
            Assert.Null(Run(GCommand.drops));
            // Only one object is added: the cap, with no column part.
            Assert.Equal(slab + 3, ((RobotObjServerClass)S.Objects).FreeNumber - 1);
            // With no panel picked, the cap takes the node's own z, 0.
            Assert.Equal(0.0, Points(slab + 3)[2]);
        }

        [Fact]
        public void AxisMovesWithItsNodesAndContours()
        {
            var grid = Grid();
            S.Nodes.Create(1, 3, 1, 0);
            S.Nodes.Create(2, 5, 1, 0);
            int panel = Contour(1, 3, 0, 0, 7, 0, 0, 7, 2, 0);
            controller.oldAxisPosition = 3;
            controller.NewAxe = "8";
            controller.bMoveAxe = true;
            controller.nodeNumbers.AddRange(new[] { 1, 2 });
            Pick(panel);

            // The completion then reloads the axis lists, which needs WPF's message box here.
            Run(GCommand.axe);
            // Only the axis at 3 moves, to 8, and it keeps its index without re-sorting. Node 1
            // sat on it and node 2 did not.
            Assert.Equal(new[] { 0.0, 8, 7 }, Enumerable.Range(1, 3).Select(i => { grid.X.GetAxis(i, out _, out double p, out _); return p; }));
            Assert.Equal(new[] { 8.0, 5 }, new[] { 1, 2 }.Select(n => ((RobotNode)S.Nodes.Get(n)).X));
            Assert.Equal(new double[] { 8, 0, 0, 7, 0, 0, 7, 2, 0 }, Points(panel));
        }

        [Fact]
        public void CoordinatesAreRoundedAndContoursMadeFlat()
        {
            S.Nodes.Create(1, 1.234, 5.678, 0.004);
            int panel = Contour(1, 0, 0, 0, 4.0049, 0, 0, 4, 2, 0.3, 0, 2, 0);
            controller.nodeNumbers.Add(1);
            Pick(panel);
            controller.correctionDecimals = 2;
            controller.bCorrectFlatness = true;

            Assert.Null(Run(GCommand.correction));
            var node = (RobotNode)S.Nodes.Get(1);
            // Two decimals: 1.234 gives 1.23, 5.678 gives 5.68, 0.004 gives 0.
            Assert.Equal(new[] { 1.23, 5.68, 0 }, new[] { node.X, node.Y, node.Z });
            // 4.0049 rounds to 4.0. With bCorrectFlatness, the 0.3 lift of the third point becomes
            // 0.
            Assert.Equal(4.0, Points(panel)[3]);
            Assert.Equal(0.0, Points(panel)[8], 9);
        }

        [Fact]
        public void WallsBecomeLineLoadsInANewOrTheChosenCase()
        {
            Thickness("TH20", 0.2, "C30", 25);
            int[] walls = Enumerable.Range(0, 2).Select(i => Contour(1, 0, i, 0, 4, i, 0, 4, i, 3, 0, i, 3)).ToArray();
            foreach (int wall in walls) Obj(wall).SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "TH20");
            Case(1);
            Pick(walls[0]);
            controller.bWNewLoadCaseName = true;
            controller.NewLoadCaseName = "WALLS";
            controller.bWDensity = true;
            controller.WallDensity = "10";

            Assert.Null(Run(GCommand.wall));
            Assert.Equal("WALLS", ((IRobotSimpleCase)S.Cases.Get(2)).Name);
            // Given density 10 × thickness 0.2 × height 3 = 6, applied downward in the new case 2.
            Assert.Equal(-6.0, Record(2, 1).Values[2], 9);
            Assert.Null(S.Objects.Get(walls[0]));

            // The chosen case and the material's density.
            Again();
            ((ObservableCollection<LoadCase>)controller.SimpleLoads).Add(new LoadCase { Nr = 1, Name = "C1" });
            controller.bWNewLoadCaseName = controller.bWDensity = false;
            controller.objectNumbers.Clear();
            Pick(walls[1]);
            Assert.Null(Run(GCommand.wall));
            // Material density 25 × 0.2 × 3 = 15. No new case is made, so there are still two.
            Assert.Equal(-15.0, Record(1, 1).Values[2], 9);
            Assert.Equal(2, ((RobotCaseServerClass)S.Cases).Count);
        }

        [Fact]
        public void StabilityForcesFromTheChosenCaseAndFactor()
        {
            Case(1);
            ((RobotResultsClass)S.Results).Set(4, 1, 1.0, 100);
            ((RobotResultsClass)S.Results).Set(5, 1, 1.0, 50);
            S.Bars.Create(4, 1, 2);
            S.Bars.Create(5, 2, 3);
            ((ObservableCollection<LoadCase>)controller.Loads).Add(new LoadCase { Nr = 1, Name = "C1" });
            controller.Factor = "0.01";
            var bars = new List<int>();
            // Parses the text "4 5" into the bar numbers.
            Assert.True(link.GetObjectNumbers("4 5", ref bars));
            Pick(bars.ToArray());

            Assert.Null(Run(GCommand.stab));
            // Sum of both bars' results: 100 + 50.
            Assert.Equal(150.0, link.TotalForce);
            Assert.Equal(new[] { 1.0, -0.5 }, new[] { Record(2, 1).Values[0], Record(2, 4).Values[0] });
            Assert.Equal("5", Record(3, 4).Objects.ToText());
        }
    }
}
