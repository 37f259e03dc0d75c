using System;

namespace RoboTools.Model
{
    /// <summary>
    /// Two bars and the points where they cross as seen along dir (Z: in plan X-Y, X: in Y-Z,
    /// Y: in X-Z); nodeOnBar1 and nodeOnBar2 lie on the bars' lines, LineNr is the line drawn
    /// between them.
    /// </summary>
    public class IntersectionLine
    {
        public GBar Bar1 = new GBar();
        public GBar Bar2 = new GBar();
        public SNode nodeOnBar1 = new SNode();
        public SNode nodeOnBar2 = new SNode();
        public direction dir = direction.Z;
        public int LineNr;

        /// <summary>
        /// False when the bars look parallel along dir. Bars (0,0,0)-(4,0,0) and (2,-1,3)-(2,1,3)
        /// along Z give (2,0,0) and (2,0,3).
        /// </summary>
        public bool CalculateIntersection()
        {
            int u = dir == direction.X ? 1 : 0, v = dir == direction.Z ? 1 : 2;
            double[] a = Coords(Bar1.BarStartNode), b = Coords(Bar1.BarEndNode);
            double[] c = Coords(Bar2.BarStartNode), d = Coords(Bar2.BarEndNode);
            double r1 = b[u] - a[u], s1 = b[v] - a[v], r2 = d[u] - c[u], s2 = d[v] - c[v];
            double det = r2 * s1 - r1 * s2;
            if (Math.Abs(det) < 1e-9)
            {
                return false;
            }
            double p = c[u] - a[u], q = c[v] - a[v];
            nodeOnBar1 = At(a, b, (r2 * q - s2 * p) / det);
            nodeOnBar2 = At(c, d, (r1 * q - s1 * p) / det);
            return true;
        }

        static double[] Coords(SNode n)
        {
            return new[] { n.X, n.Y, n.Z };
        }

        static SNode At(double[] a, double[] b, double t)
        {
            return new SNode(a[0] + t * (b[0] - a[0]), a[1] + t * (b[1] - a[1]), a[2] + t * (b[2] - a[2]));
        }
    }
}
