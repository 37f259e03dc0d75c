using RoboTools.Model;
using Xunit;

namespace RoboTools.Tests
{
    // The plain geometry the Robot link's operations rest on.
    public class GeometryTests
    {
        [Fact]
        public void SurfaceHeightProjectionDistanceAndParallels()
        {
            // Three points at z = 5 give the horizontal plane z = 5. Any (x, y) has height 5
            // there, and (1, 2, 9) lies 4 above its foot (1, 2, 5).
            var slab = new GSurface(new SNode(0, 0, 5), new SNode(1, 0, 5), new SNode(0, 1, 5));
            Assert.Equal(5.0, slab.ZCoordsPointOnSurface(3, 4));
            SNode foot = slab.ParallelPointOnSurface(new SNode(1, 2, 9));
            Assert.Equal(new[] { 1.0, 2, 5 }, new[] { foot.X, foot.Y, foot.Z });
            Assert.Equal(4.0, slab.DlPointFromSurface(new SNode(1, 2, 9)));
            Assert.True(slab.IsSurfaceParallel(new GSurface(new SNode(0, 0, 0), new SNode(0, 1, 0), new SNode(1, 0, 0))));
            var wall = new GSurface(new SNode(0, 0, 0), new SNode(1, 0, 0), new SNode(0, 0, 1));
            // A vertical plane has no single height over (x, y) and gives -1000 instead.
            Assert.Equal(-1000.0, wall.ZCoordsPointOnSurface(3, 4));
            Assert.False(slab.IsSurfaceParallel(wall));
            SNode cross = slab.PointOnSurface(new GBar(new SNode(2, 2, 0), new SNode(2, 2, 10)));
            Assert.Equal(5.0, cross.Z);
            // A bar in the plane z = 0 runs parallel to the slab and meets it nowhere, giving
            // null.
            Assert.Null(slab.PointOnSurface(new GBar(new SNode(0, 0, 0), new SNode(1, 0, 0))));
        }

        [Fact]
        public void NodeOnBarAlsoForAxisParallelBars()
        {
            var bar = new GBar(new SNode(0, 0, 0), new SNode(5, 0, 0));
            bar.CalcVector();
            Assert.True(bar.IsNodeOnBar(new SNode(3, 0, 0)));
            Assert.False(bar.IsNodeOnBar(new SNode(3, 1, 0)));
            var oblique = new GBar(new SNode(0, 0, 0), new SNode(2, 4, 6));
            oblique.CalcVector();
            // (1, 2, 3) is the midpoint of (0, 0, 0)-(2, 4, 6). (1, 2, 4) is off that line.
            Assert.True(oblique.IsNodeOnBar(new SNode(1, 2, 3)));
            Assert.False(oblique.IsNodeOnBar(new SNode(1, 2, 4)));
            // (6, 0, 0) is on the bar's line but past its end at x = 5.
            Assert.False(bar.IsNodeInsideBar(new SNode(6, 0, 0)));
        }

        [Fact]
        public void PanelAreaWeightAndLoadPerMetre()
        {
            // Area 4 × 3 = 12. Weight 12 × 0.2 thickness × 25 density = 60. Over the 4 m length
            // that is 15 per metre. The outline repeats its first point to close.
            var wall = new GPanel { th = 0.2, density = 25 };
            foreach (var p in new[] { new SNode(0, 0, 0), new SNode(4, 0, 0), new SNode(4, 0, 3), new SNode(0, 0, 3), new SNode(0, 0, 0) })
                wall.Points.Add(p);
            wall.Calc();
            Assert.Equal(new[] { "12", "60", "15" }, new[] { wall.Area, wall.Weight, wall.LineForce });

            // An L-shape starting at its inner corner keeps a positive area.
            var ell = new GPanel { th = 1, density = 1 };
            // A 2 × 2 square less a 1 × 1 corner: area 3.
            foreach (var p in new[] { new SNode(1, 1, 0), new SNode(1, 2, 0), new SNode(0, 2, 0), new SNode(0, 0, 0), new SNode(2, 0, 0), new SNode(2, 1, 0), new SNode(1, 1, 0) })
                ell.Points.Add(p);
            ell.Calc();
            Assert.Equal("3", ell.Area);

            // A second Calc reads the changed outline alone.
            wall.Points.Clear();
            // 6 × 3 = 18, 18 × 0.2 × 25 = 90, 90 / 6 = 15. Start follows the new outline to x =
            // 10.
            foreach (var p in new[] { new SNode(10, 0, 0), new SNode(16, 0, 0), new SNode(16, 0, 3), new SNode(10, 0, 3), new SNode(10, 0, 0) })
                wall.Points.Add(p);
            wall.Calc();
            Assert.Equal(new[] { "18", "90", "15" }, new[] { wall.Area, wall.Weight, wall.LineForce });
            Assert.Equal(10.0, wall.Start.X);
        }

        [Fact]
        public void BeamNodeExtremeIsTheLargerOfMaxAndMin()
        {
            // FX spans -3 to 10 and MY spans -7 to 4. The extreme keeps the larger magnitude, 10
            // and -7.
            var node = new GBeamNode { NodeForces = new System.Collections.Generic.List<BarForce> { new BarForce { FX = 10, MY = -1 }, new BarForce { FX = 2, MY = -7 }, new BarForce { FX = -3, MY = 4 } } };
            node.UstalMax();
            Assert.Equal(new[] { 10.0, -3, -7, 4, -7 }, new[] { node.MaxNodeForces.FX, node.MinNodeForces.FX, node.MinNodeForces.MY, node.MaxNodeForces.MY, node.ExtremeNodeForces.MY });
            Assert.Equal(10.0, node.ExtremeNodeForces.FX);
        }

        [Fact]
        public void BarsCrossingAlongTheChosenDirection()
        {
            var line = new IntersectionLine();
            line.Bar1 = new GBar(new SNode(0, 0, 0), new SNode(4, 0, 0));
            // Bar1 runs along X at z = 0, Bar2 along Y at x = 2, z = 3. Seen along the default
            // direction they cross at (2, 0), with one point on each bar. Seen along X, Bar1
            // shrinks to a point off Bar2, so there is no crossing.
            line.Bar2 = new GBar(new SNode(2, -1, 3), new SNode(2, 1, 3));
            Assert.True(line.CalculateIntersection());
            Assert.Equal(new[] { 2.0, 0, 0, 2, 0, 3 }, new[] { line.nodeOnBar1.X, line.nodeOnBar1.Y, line.nodeOnBar1.Z, line.nodeOnBar2.X, line.nodeOnBar2.Y, line.nodeOnBar2.Z });
            line.dir = direction.X;
            Assert.False(line.CalculateIntersection());
        }

        [Fact]
        public void TriangleAreaAndAngleAndDistances()
        {
            var triangle = new GTriangle();
            // Heron's formula on sides 3, 4, 5 gives 6. The angle between sides 3 and 4 is 90
            // degrees.
            Assert.Equal(6.0, triangle.CalcSurface(3, 4, 5));
            Assert.Equal(90.0, triangle.VecAng(3, 4, 5), 9);
            // Components come back as magnitudes (dLy is 4 for -4). dLxy = √(9 + 16) = 5, and dL =
            // √(25 + 144) = 13.
            var d = new oDL(new SNode(0, 0, 0), new SNode(3, -4, 12));
            Assert.Equal(new[] { 3.0, 4, 12, 5, 13 }, new[] { d.dLx, d.dLy, d.dLz, d.dLxy, d.dL });
        }
    }
}
