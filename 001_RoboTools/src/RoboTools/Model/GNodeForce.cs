/*
 * Holds one node's set of result values for a single load case, and lets such records be sorted by
 * case number through the non-generic IComparable interface.
 */
namespace RoboTools.Model
{
    using System;
    using System.Runtime.CompilerServices;

    public class GNodeForce : IComparable
    {
        public int case_num;
        public double mxx;
        public double myy;
        public double mxy;
        public double sxx;
        public double syy;
        public double sxy;
        public double ux;
        public double uy;
        public double Wnorm;
        public double txx;
        public double tyy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GNodeForce()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(object obj)
        {
            // Any other type, null included, fails this test and throws, so a sort over mixed
            // objects stops with an exception.
            if (obj is GNodeForce)
            {
                GNodeForce force = (GNodeForce) obj;
                return this.case_num.CompareTo(force.case_num);
            }
            throw new ArgumentException("Not a valid comparison object!");
        }
    }
}
