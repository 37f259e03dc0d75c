using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using RobotOM;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GSurface GetPanelSurface(int a)
        {
            RobotGeoPoint3D P = new RobotGeoPoint3D();
            SNode A = new SNode();
            SNode C = new SNode();
            SNode D = new SNode();
            RobotObjObject obj = (RobotObjObject)structure.Objects.Get(a);
            RobotGeoContour contour = (RobotGeoContour)obj.Main.GetGeometry();
            RobotGeoSegmentCollection kolekcjaSegmentow = (RobotGeoSegmentCollection)contour.Segments;
            RobotGeoPoint3DCollection points = obj.Main.DefPoints;
            int lastNr = kolekcjaSegmentow.Count;
            P = (RobotGeoPoint3D)points.Get(1);
            A.X = P.X;
            A.Y = P.Y;
            A.Z = P.Z;
            P = (RobotGeoPoint3D)points.Get(2);
            C.X = P.X;
            C.Y = P.Y;
            C.Z = P.Z;
            // The third point is taken at an index equal to the segment count, so the slab needs
            // at least as many definition points as contour segments.
            P = (RobotGeoPoint3D)points.Get(lastNr);
            D.X = P.X;
            D.Y = P.Y;
            D.Z = P.Z;
            GSurface result = new GSurface(A, C, D);
            // A C within 0.001 of zero (a vertical slab) is set to zero.
            if(Math.Abs(result.C) < 0.001)
                result.C = 0;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProjectNodeOnSurface(int a, double plateLevelZ, GSurface result)
        {
            RobotNode C2 = (RobotNode)nodeServer.Get(a);
            SNode c21 = new SNode();
            c21.X=C2.X;
            c21.Y=C2.Y;
            c21.Z=C2.Z;
            double p = result.DlPointFromSurface(c21);
            // The node is changed only when the surface value at it is below plateLevelZ.
            if(p < plateLevelZ)
            {
                SNode c22 = new SNode();
                c22 = result.ParallelPointOnSurface(c21);
                //przepisanie
                C2.X=c22.X;
                C2.Y=c22.Y;
                C2.Z=c22.Z ;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProjectContourOnSurface(int a, double plateLevelZ, GSurface result)
        {
            RobotGeoPoint3D P = new RobotGeoPoint3D();
            RobotGeoPoint3D P1;
            RobotGeoSegment segment;
            SNode A = new SNode();
            SNode c112 = new SNode();
            SNode c113 = new SNode();
            RobotObjObject r = (RobotObjObject)structure.Objects.Get(a);
            RobotGeoContour contour = (RobotGeoContour)r.Main.GetGeometry();
            RobotGeoSegmentCollection kolekcjaSegmentow = (RobotGeoSegmentCollection)contour.Segments;
            int ostatni = kolekcjaSegmentow.Count;
            segment = (RobotGeoSegment)kolekcjaSegmentow.Get(1);
            P = segment.P1;
            A.X=P.X ; A.Y=P.Y ; A.Z=P.Z ;
            segment = (RobotGeoSegment)kolekcjaSegmentow.Get(2);
            P = segment.P1;
            c112.X=P.X ; c112.Y=P.Y ; c112.Z=P.Z ;
            segment = (RobotGeoSegment)kolekcjaSegmentow.Get(ostatni);
            P = segment.P1;
            c113.X=P.X ; c113.Y=P.Y ; c113.Z=P.Z ;
            GSurface surface = new GSurface(A, c112, c113);
            if (Math.Abs(surface.C) < 0.001)
                surface.C = 0;
            double p1 = result.DlPointFromSurface(A);
            SNode c114 = new SNode();
            for(int j = 1; j <= ostatni; j++)
            {
                segment = (RobotGeoSegment)kolekcjaSegmentow.Get(j);
                P1 = segment.P1;
                c114.X=P1.X ; c114.Y=P1.Y ; c114.Z=P1.Z ;
                p1 = result.DlPointFromSurface(c114);
                // Only points below plateLevelZ are dropped onto the surface; points at or above
                // it stay where they are.
                if(p1 < plateLevelZ)
                {
                    SNode szyja = new SNode();
                    szyja = result.ParallelPointOnSurface(c114);
                    if (szyja != null)
                        segment.P1.Set(szyja.X, szyja.Y, szyja.Z);
                }
            }
            // Points are changed in place on the segments, and the object is initialized and
            // updated so that the new geometry is applied.
            r.Initialize();
            r.Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SnapNodeToSurface(int a, double overZ, ref GSurface result)
        {
            RobotNode C2 = (RobotNode)nodeServer.Get(a);
            double minZ = result.ZCoordsPointOnSurface(C2.X, C2.Y);
                
            // A value of -1000 from the surface is treated as having no level at this X, Y, and
            // the node is left as it is.
            if (minZ == -1000) 
                return;
            // The node is moved onto the surface only when it lies within overZ of it. For
            // example, with overZ 0.05, Z 3.02 and a surface level of 3.00, Z becomes 3.00.
            if (Math.Abs(C2.Z - minZ) < overZ)
            {
                C2.Z = minZ;
            }
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetNodesOfBars(ref List<int> barNrs, ref List<int> pointNrs)
        {
            foreach (int barNr in pointNrs)
            {
                GBar bar = new GBar(barNr, ref barServer);
                barNrs.Add(bar.BarStartNode.nr);

                barNrs.Add(bar.BarEndNode.nr);

                // Runs after every bar, so the list is sorted and free of repeats after each pass,
                // and not only at the end.
                RemoveRepeatedNodes(ref barNrs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveRepeatedNodes(ref List<int> ints)
        {
            // Sorting first puts equal numbers side by side, so comparing each entry with the next
            // one is enough to catch every repeat.
            ints.Sort();
            int i = 0;
            while (i < ints.Count - 1)
            {
                if (ints[i] == ints[i + 1])
                {
                    ints.RemoveAt(i);

                    // The index stays the same after a removal, so a run of three or more equal
                    // numbers shrinks to one.
                    continue;
                }

                i++;
            }
        }
    }
}
