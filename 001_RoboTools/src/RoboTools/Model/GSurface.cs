/*
 * Models a plane in 3D as A·x + B·y + C·z + D = 0 and answers geometry queries against it: the
 * height at a given (x, y), where a bar's line crosses it, perpendicular projection or offset of a
 * point, point-to-plane distance, and the cosine between two planes' normals. The three-point
 * constructor computes the coefficients once. The parameterless constructor leaves all four at
 * zero unless they are assigned directly, and later assignments are not tied to the stored nodes.
 */
using System;
using GType = RoboTools.Model.GSurface;

// referenciak
using RoboTools.Model;

namespace RoboTools.Model
{
    public class GSurface
    {
        SNode firstNode;
        SNode secondNode;
        SNode thirdNode;
        public double A;
        public double B;
        public double C;
        public double D;

        public GSurface()
        {
        }

        public GSurface(SNode P1, SNode P2, SNode P3)
        {
            firstNode = P1;
            secondNode = P2;
            thirdNode = P3;
            // CalcCoefficients reads the three nodes, so they must be assigned before this call.
            CalcCoefficients();
        }

        void CalcCoefficients()
        {
            double ux;
            double uy;
            double uz;
            double vx;
            double vy;
            double vz;

            ux = secondNode.X - firstNode.X;
            uy = secondNode.Y - firstNode.Y;
            uz = secondNode.Z - firstNode.Z;
            vx = thirdNode.X - firstNode.X;
            vy = thirdNode.Y - firstNode.Y;
            vz = thirdNode.Z - firstNode.Z;

            // (A, B, C) is the cross product of the edges u and v from the first node. For
            // (0,0,0), (1,0,0), (0,1,0) this gives (0, 0, 1) and D = 0, the plane z = 0. Collinear
            // points give a zero normal.
            A = uy * vz - vy * uz;
            B = vx * uz - ux * vz;
            C = ux * vy - vx * uy;
            // D makes the first node satisfy the equation, and so, by the cross product, the other
            // two as well.
            D = -A * firstNode.X - B * firstNode.Y - C * firstNode.Z;
        }

        public double ZCoordsPointOnSurface(double x, double y)
        {
            double ZCoords;
            // With C zero the plane is vertical or degenerate, so no single z exists and -1000 is
            // returned as a marker.
            if (C == 0)
                ZCoords = -1000; //A végtelent matematikailag nem lehet kezelni ezért csak költői túlzásnak szántam -1.000 -es értéket.A végtelent a program nem is számította magának ki.
            else
                ZCoords = -(A * x + B * y + D) / C;

            return ZCoords;
        }

        public SNode PointOnSurface(GBar bar)
        {
            SNode PointOnSurf;
            double Dl;
            double StartX;
            double StartY;
            double StartZ;
            double EndX;
            double EndY;
            double EndZ;

            StartX = bar.BarStartNode.X;
            StartY = bar.BarStartNode.Y;
            StartZ = bar.BarStartNode.Z;

            EndX = bar.BarEndNode.X;
            EndY = bar.BarEndNode.Y;
            EndZ = bar.BarEndNode.Z;

            // The denominator is the normal dotted with the bar's direction. It is zero when the
            // bar lies parallel to the plane or has zero length, and null is then returned.
            if ((A * (EndX - StartX) + B * (EndY - StartY) + C * (EndZ - StartZ)) == 0)
                return PointOnSurf = null;

            PointOnSurf = new SNode();

            // Dl is the line parameter: 0 at the start node and 1 at the end node. Values outside
            // 0..1 are still returned. For a bar from (0,0,-1) to (0,0,1) and the plane z = 0, Dl
            // = 1/2 = 0.5, giving (0,0,0).
            Dl = (-A * StartX - B * StartY - C * StartZ - D) / (A * (EndX - StartX) + B * (EndY - StartY) + C * (EndZ - StartZ));

            PointOnSurf.X = (EndX - StartX) * Dl + StartX;
            PointOnSurf.Y = (EndY - StartY) * Dl + StartY;
            PointOnSurf.Z = (EndZ - StartZ) * Dl + StartZ;

            return PointOnSurf;
        }

        public SNode ParallelPointOnSurface(SNode StartNode)
        {
            SNode PointOnSurf;
            double Dl;
            double StartX;
            double StartY;
            double StartZ;

            if ( (A * A + B * B + C * C) == 0 )
                return PointOnSurf = null;

            PointOnSurf = new SNode();
            Dl = 0;
            StartX = StartNode.X;  
            StartY = StartNode.Y;  
            StartZ = StartNode.Z;  

            // Dl steps along the unnormalised normal to the foot of the perpendicular. For (0,0,3)
            // and z = 0, Dl = -3, giving (0,0,0).
            Dl = (-A * StartX - B * StartY - C * StartZ - D) / (A * A + B * B + C * C) ;

            PointOnSurf.X = A * Dl + StartX;
            PointOnSurf.Y = B * Dl + StartY;
            PointOnSurf.Z = C * Dl + StartZ;            
            
            return PointOnSurf;
        }

        /// <summary>
        /// Offsets by Dl times the unnormalised normal, so the distance moved is Dl·|(A,B,C)|.
        /// There is no zero-normal check.
        /// </summary>
        public SNode ParallelPointOnSurface(SNode StartNode , double Dl )
        {
            SNode PointOnSurf;
            double StartX;
            double StartY;
            double StartZ;

            PointOnSurf = new SNode();

            StartX = StartNode.X;
            StartY = StartNode.Y;
            StartZ = StartNode.Z;

            PointOnSurf.X = A * Dl + StartX;
            PointOnSurf.Y = B * Dl + StartY;
            PointOnSurf.Z = C * Dl + StartZ;

            return PointOnSurf;
        }

        public bool IsPointOnSurface(SNode nod)
        {
            double Tolerance;
            // The tolerance is compared with the true perpendicular distance, in the coordinates'
            // own units.
            Tolerance = 0.001F;

            if (DlPointFromSurface(nod) < Tolerance)
                return true;
            return false;
        }

        public double DlPointFromSurface(SNode nod)
        {
            // A zero normal returns 0, so IsPointOnSurface then reports true for every point.
            if ( (A * A + B * B + C * C) > 0 )
                return Math.Abs(A * nod.X + B * nod.Y + C * nod.Z + D) / Math.Sqrt(A * A + B * B + C * C);

            return 0;
        }

        public bool IsSurfaceParallel(GSurface surf)
        {
            double Tolerance;
            double SurfCosinus;

            Tolerance = 0.01F;
            // Angle yields a cosine, not an angle. The absolute value lets opposite normals count
            // as parallel. A zero normal yields NaN, which fails both comparisons.
            SurfCosinus = Math.Abs(Angle(surf));
            if ( (SurfCosinus < 1 + Tolerance) && (SurfCosinus > 1 - Tolerance) )
            {
                return true;	
            }
            return false;
        }

        public double Angle(GSurface s)
        {
            double CalcAngle;
            CalcAngle = (A * s.A + B * s.B + C * s.C) / (Math.Sqrt(A * A + B * B + C * C) * Math.Sqrt(s.A * s.A + s.B * s.B + s.C * s.C));

            return CalcAngle;
        }

        /// <summary>
        /// (b−a)×(c−b) equals (b−a)×(c−a). The result is left unnormalised.
        /// </summary>
        System.Windows.Media.Media3D.Vector3D NormalVector(System.Windows.Media.Media3D.Point3D a, System.Windows.Media.Media3D.Point3D b, System.Windows.Media.Media3D.Point3D c)
        {
            System.Windows.Media.Media3D.Vector3D first = new System.Windows.Media.Media3D.Vector3D(b.X - a.X, b.Y - a.Y, b.Z - a.Z);
            System.Windows.Media.Media3D.Vector3D second = new System.Windows.Media.Media3D.Vector3D(c.X - b.X, c.Y - b.Y, c.Z - b.Z);

            return System.Windows.Media.Media3D.Vector3D.CrossProduct(first, second);

        }

        System.Windows.Media.Media3D.Vector3D NormalVector(SNode a, SNode b, SNode c)
        {
            System.Windows.Media.Media3D.Vector3D first = new System.Windows.Media.Media3D.Vector3D(b.X - a.X, b.Y - a.Y, b.Z - a.Z);
            System.Windows.Media.Media3D.Vector3D second = new System.Windows.Media.Media3D.Vector3D(c.X - b.X, c.Y - b.Y, c.Z - b.Z);

            return System.Windows.Media.Media3D.Vector3D.CrossProduct(first, second);
        }
    }
}
