/*
 * Derives a flat panel's area, volume and weight from its corner points, and spreads that weight
 * over the panel's lowest edge as a force per unit length. Calc drives it all: CalculateArea takes
 * a normal from three corners, AreaOnPlane measures the polygon in the coordinate plane that
 * normal faces most, thickness and density turn area into weight, and BuildLine picks the corners
 * near the lowest Z to set Start, End and length. Points is read as a closed loop whose last entry
 * repeats the first. The string properties only format the stored fields.
 */
namespace RoboTools.Model
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Media.Media3D;

    public class GPanel
    {
        public int Nr { get; set; }
        public bool IsVertical;
        public string MaterialName;
        public double density;
        public double th;
        public double loadLineForce;
        public List<SNode> Points;
        public SNode Start;
        public SNode End;
        public double DirX_x;
        public double DirX_y;
        public double DirX_z;
        public bool bpion;
        private List<SNode> Line;
        private bool bottomLine;
        private double length;
        private double area;
        private double volume;
        private double weight;
        /// <summary>
        /// Absolute Z margin, in the coordinates' own units, within which a corner counts as lying
        /// on the bottom edge.
        /// </summary>
        private double zTolerance = 0.02;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GPanel()
        {
            this.Points = new List<SNode>();
            this.Line = new List<SNode>();
            this.length = 1.0;
            this.Start = new SNode();
            this.End = new SNode();
            this.MaterialName = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GPanel(int numer)
        {
            this.Points = new List<SNode>();
            this.Line = new List<SNode>();
            this.length = 1.0;
            this.Start = new SNode();
            this.MaterialName = "";
            this.End = new SNode();
            this.Nr = numer;
        }

        public string Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", this.area);
            }
        }

        public string Vol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", this.volume);
            }
        }

        public string Weight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", this.weight);
            }
        }

        public string LineForce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}", this.loadLineForce);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calc()
        {
            this.area = this.CalculateArea();
            // Example: area 2, th 0.2 and density 25 give volume 0.4 and weight 10; a bottom edge
            // of length 4 then yields a line force of 2.5.
            this.volume = this.area * this.th;
            this.weight = this.volume * this.density;
            this.BuildLine();
            // A zero length leaves loadLineForce at its earlier value rather than dividing by
            // zero.
            if (this.length != 0.0)
            {
                this.loadLineForce = this.weight / this.length;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3D Normal(SNode a, SNode b, SNode c)
        {
            // Crosses the edge from a to b with the edge from b to c; the result's length is twice
            // the triangle's area.
            Vector3D first = new Vector3D(b.X - a.X, b.Y - a.Y, b.Z - a.Z);
            Vector3D second = new Vector3D(c.X - b.X, c.Y - b.Y, c.Z - b.Z);
            return Vector3D.CrossProduct(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double PolygonArea(IEnumerable<SNode> polygon)
        {
            // Shoelace sum over X and Y only, ignoring Z, and signed: the unit square listed
            // counter-clockwise gives -1, while an empty sequence gives 0.
            IEnumerator<SNode> enumerator = polygon.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                return 0.0;
            }
            SNode first = enumerator.Current;
            SNode previous = first;
            double sum = 0.0;
            while (enumerator.MoveNext())
            {
                SNode current = enumerator.Current;
                sum += current.X * previous.Y - previous.X * current.Y;
                previous = current;
            }
            sum += first.X * previous.Y - previous.X * first.Y;
            return sum / 2.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateArea()
        {
            // A closed triangle needs four entries, so a count of three passes here but still gets
            // zero from AreaOnPlane.
            if(this.Points.Count <= 2)
            {
                return 0.0;
            }
            // Count - 2 is the last distinct corner, since the final entry repeats corner 0.
            Vector3D normal = this.Normal(this.Points[0], this.Points[1], this.Points[this.Points.Count - 2]);
            // The normal's sign depends on whether corner 0 is convex, so the size is taken.
            return Math.Abs(this.AreaOnPlane(ref this.Points, normal));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double AreaOnPlane(ref List<SNode> points, Vector3D axis)
        {
            // n indexes the closing entry, which must equal points[0]; the loops below read
            // points[n] as that corner.
            int n = points.Count - 1;
            double sum = 0.0;
            if (n < 3)
            {
                return 0.0;
            }

            double absX = axis.X > 0.0 ? axis.X : -axis.X;
            double absY = axis.Y > 0.0 ? axis.Y : -axis.Y;
            double absZ = axis.Z > 0.0 ? axis.Z : -axis.Z;

            // Drops the axis with the largest normal component: 1 projects onto Y-Z, 2 onto Z-X, 3
            // onto X-Y; ties and a zero normal fall to 3.
            int coord = 3;
            if (absX > absY)
            {
                if (absX > absZ)
                {
                    coord = 1;
                }
            }
            else if (absY > absZ)
            {
                coord = 2;
            }

            int i;
            int j;
            int k;
            switch (coord)
            {
                case 1:
                    // Each term is a corner's first coordinate times the difference of its
                    // neighbours' second coordinates, giving twice the projected area. Unit square
                    // at Z=0: normal (0,0,1), terms 1, 1, 0, closing term 0, sum 2.
                    for (i = 1, j = 2, k = 0; i < n; i++, j++, k++)
                    {
                        sum += points[i].Y * (points[j].Z - points[k].Z);
                    }
                    break;

                case 2:
                    for (i = 1, j = 2, k = 0; i < n; i++, j++, k++)
                    {
                        sum += points[i].Z * (points[j].X - points[k].X);
                    }
                    break;

                case 3:
                    for (i = 1, j = 2, k = 0; i < n; i++, j++, k++)
                    {
                        sum += points[i].X * (points[j].Y - points[k].Y);
                    }
                    break;
            }

            switch (coord)
            {
                case 1:
                    sum += points[n].Y * (points[1].Z - points[n - 1].Z);
                    break;

                case 2:
                    sum += points[n].Z * (points[1].X - points[n - 1].X);
                    break;

                case 3:
                    sum += points[n].X * (points[1].Y - points[n - 1].Y);
                    break;
            }

            // Projection shrinks the area by |component| / |normal|, so multiplying by |normal| /
            // (2 × component) undoes both that and the doubling; the component's sign keeps the
            // result signed, hence Math.Abs in CalculateArea. Unit square: 2 × 1 / 2 = 1.
            double axisLength = Math.Sqrt(absX * absX + absY * absY + absZ * absZ);
            switch (coord)
            {
                case 1:
                    sum *= axisLength / (2.0 * axis.X);
                    break;

                case 2:
                    sum *= axisLength / (2.0 * axis.Y);
                    break;

                case 3:
                    sum *= axisLength / (2.0 * axis.Z);
                    break;
            }
            return sum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildLine()
        {
            // Finds the lowest Z over all points; an empty Points list throws here.
            double z = this.Points[0].Z;
            this.bottomLine = true;
            foreach (SNode current in this.Points)
            {
                if (current.Z < z)
                {
                    z = current.Z;
                }
            }
            if (this.bottomLine)
            {
                // A second Calc reads the points anew.
                this.Line.Clear();
                // Skips the last entry as the repeat of corner 0. Example: with lowest Z 0.0, a
                // corner at 0.015 joins the line but one at 0.03 does not.
                for (int index = 0; index < this.Points.Count - 1; index++)
                {
                    SNode node = this.Points[index];
                    if (node.Z - z < this.zTolerance)
                    {
                        this.Line.Add(node);
                    }
                }
                // Start and End are the first and last qualifying corners in list order, not
                // necessarily the two farthest apart; length comes from the oDL built between
                // them.
                this.Start = this.Line[0];
                this.End = this.Line[this.Line.Count - 1];
                oDL line = new oDL(this.Start, this.End);
                this.length = line.dL;
            }
        }
    }
}
