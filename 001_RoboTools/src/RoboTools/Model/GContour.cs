/*
 * Holds a numbered contour as an array of 3D points with selection and visibility flags. CalcGauge
 * scans those points to fill the six min/max fields with their axis-aligned bounding box.
 */
using System.Windows.Media.Media3D;

namespace RoboTools.Model
{
    public class GContour
    {
        public bool bSelected;
        public Point3D[] ContourPoints;
        /// <summary>
        /// The six bound fields are set only by CalcGauge, so they stay zero until it runs and go
        /// stale if ContourPoints changes afterwards.
        /// </summary>
        public double minX;
        public double minY;
        public double minZ;
        public double maxX;
        public double maxY;
        public double maxZ;

        public GContour(int nr)
        {
            this.Nr = nr;
        }

        public int Nr { get; set; }

        public bool show { get; set; }

        /// <summary>
        /// ContourPoints must be non-null and non-empty, since index 0 seeds every bound; points
        /// (1,5,0) and (3,2,4) give X 1..3, Y 2..5, Z 0..4.
        /// </summary>
        public void CalcGauge()
        {
            minX = ContourPoints[0].X;
            minY = ContourPoints[0].Y;
            minZ = ContourPoints[0].Z;
            maxX = minX;
            maxY = minY;
            maxZ = minZ;

            Point3D p3d;
            for (int n = 0; n < ContourPoints.Length; n++)
            {
                p3d = ContourPoints[n];
                if (p3d.X < minX)
                {
                    minX = p3d.X;
                }
                if (p3d.X > maxX)
                {
                    maxX = p3d.X;
                }
                if (p3d.Y < minY)
                {
                    minY = p3d.Y;
                }
                if (p3d.Y > maxY)
                {
                    maxY = p3d.Y;
                }
                if (p3d.Z < minZ)
                {
                    minZ = p3d.Z;
                }
                if (p3d.Z > maxZ)
                {
                    maxZ = p3d.Z;
                }
            }
        }
    }

}
