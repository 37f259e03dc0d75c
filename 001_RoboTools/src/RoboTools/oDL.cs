/*
 * Measures how far apart two SNode points are along each axis, in the XY plane and in 3D.
 */
using System;

namespace RoboTools
{
	public class oDL
	{
		public double dLx;

		public double dLy;

		public double dLz;

		public double dL;

		public double dLxy;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public oDL(SNode nod1, SNode nod2)
		{
            // Squaring and then taking the square root gives the absolute difference, so X going
            // from 5 to 2 gives 3.
            this.dLx = Math.Sqrt(Math.Pow(nod2.X - nod1.X, 2.0));
            this.dLy = Math.Sqrt(Math.Pow(nod2.Y - nod1.Y, 2.0));
            this.dLz = Math.Sqrt(Math.Pow(nod2.Z - nod1.Z, 2.0));
            this.dLxy = Math.Sqrt(Math.Pow(this.dLx, 2.0) + Math.Pow(this.dLy, 2.0));
            // For example, axis distances of 3, 4 and 12 give dLxy 5 and dL 13.
            this.dL = Math.Sqrt(Math.Pow(this.dLx, 2.0) + Math.Pow(this.dLy, 2.0) + Math.Pow(this.dLz, 2.0));
		}
	}
}
