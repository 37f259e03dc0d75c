/*
 * Reads panels, nodes and bars from the Robot model and moves node or contour coordinates onto a
 * GSurface when they lie within a tolerance of it. GetPanelSurface and ProjectContourOnSurface
 * both build a GSurface from the first, second and last points of an object's contour, and set a C
 * coefficient below 0.001 to zero. Node edits are written back onto RobotNode objects fetched from
 * nodeServer. Contour edits are made on the segments' P1 points and then applied with Initialize
 * and Update. GetNodesOfBars collects bar end-node numbers into a sorted list without repeats.
 */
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
        public GSurface GetPanelSurface(int panelNumber)
        {
            RobotGeoPoint3D P = new RobotGeoPoint3D();
            SNode A = new SNode();
            SNode C = new SNode();
            SNode D = new SNode();
            RobotObjObject obj = (RobotObjObject)structure.Objects.Get(panelNumber);
            RobotGeoContour contour = (RobotGeoContour)obj.Main.GetGeometry();
            RobotGeoSegmentCollection kolekcjaSegmentow = (RobotGeoSegmentCollection)contour.Segments;
            RobotGeoPoint3DCollection points = obj.Main.DefPoints;
            // lastNr is the segment count, but here it is used as an index into DefPoints. With 4
            // segments, points 1, 2 and 4 define the surface.
            int lastNr = kolekcjaSegmentow.Count;
            P = (RobotGeoPoint3D)points.Get(1);
            A.X = P.X;
            A.Y = P.Y;
            A.Z = P.Z;
            P = (RobotGeoPoint3D)points.Get(2);
            C.X = P.X;
            C.Y = P.Y;
            C.Z = P.Z;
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
        public void ProjectNodeOnSurface(int nodeNumber, double tolerance, GSurface plane)
        {
            RobotNode robotNode = (RobotNode)nodeServer.Get(nodeNumber);
            SNode node = new SNode();
            node.X=robotNode.X;
            node.Y=robotNode.Y;
            node.Z=robotNode.Z;
            double distance = plane.DlPointFromSurface(node);
            // The node is changed only when its distance from the plane is below tolerance.
            if(distance < tolerance)
            {
                SNode projected = new SNode();
                projected = plane.ParallelPointOnSurface(node);
                //przepisanie
                robotNode.X=projected.X;
                robotNode.Y=projected.Y;
                robotNode.Z=projected.Z ;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProjectContourOnSurface(int objectNumber, double tolerance, GSurface plane)
        {
            RobotGeoPoint3D P = new RobotGeoPoint3D();
            RobotGeoPoint3D P1;
            RobotGeoSegment segment;
            SNode first = new SNode();
            SNode second = new SNode();
            SNode last = new SNode();
            RobotObjObject robotObject = (RobotObjObject)structure.Objects.Get(objectNumber);
            RobotGeoContour contour = (RobotGeoContour)robotObject.Main.GetGeometry();
            RobotGeoSegmentCollection kolekcjaSegmentow = (RobotGeoSegmentCollection)contour.Segments;
            int ostatni = kolekcjaSegmentow.Count;
            segment = (RobotGeoSegment)kolekcjaSegmentow.Get(1);
            P = segment.P1;
            first.X=P.X ; first.Y=P.Y ; first.Z=P.Z ;
            segment = (RobotGeoSegment)kolekcjaSegmentow.Get(2);
            P = segment.P1;
            second.X=P.X ; second.Y=P.Y ; second.Z=P.Z ;
            segment = (RobotGeoSegment)kolekcjaSegmentow.Get(ostatni);
            P = segment.P1;
            last.X=P.X ; last.Y=P.Y ; last.Z=P.Z ;
            GSurface surface = new GSurface(first, second, last);
            if (Math.Abs(surface.C) < 0.001)
                surface.C = 0;
            double distance = plane.DlPointFromSurface(first);
            SNode node = new SNode();
            // The segment collection is indexed from 1 to Count inclusive. Only each segment's
            // start point P1 is tested and moved.
            for(int j = 1; j <= ostatni; j++)
            {
                segment = (RobotGeoSegment)kolekcjaSegmentow.Get(j);
                P1 = segment.P1;
                node.X=P1.X ; node.Y=P1.Y ; node.Z=P1.Z ;
                distance = plane.DlPointFromSurface(node);
                // Only points nearer the plane than tolerance are dropped onto it; points at or
                // farther than tolerance stay where they are.
                if(distance < tolerance)
                {
                    SNode projected = new SNode();
                    projected = plane.ParallelPointOnSurface(node);
                    // A null projection leaves that segment's point untouched.
                    if (projected != null)
                        segment.P1.Set(projected.X, projected.Y, projected.Z);
                }
            }
            // Initialize and Update run after every segment has been edited, so all changed points
            // are applied to the object together.
            robotObject.Initialize();
            robotObject.Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SnapNodeToSurface(int nodeNumber, double overZ, ref GSurface plane)
        {
            RobotNode robotNode = (RobotNode)nodeServer.Get(nodeNumber);
            // minZ is the surface's Z at the node's X and Y. A result of exactly -1000 returns
            // without changing the node.
            double minZ = plane.ZCoordsPointOnSurface(robotNode.X, robotNode.Y);
                
            if (minZ == -1000) 
                return;
            // Only Z changes, so the node moves vertically; ProjectNodeOnSurface instead replaces
            // all three coordinates. With Z 3.02, minZ 3.00 and overZ 0.05, the difference 0.02 is
            // below 0.05, so Z becomes 3.00.
            if (Math.Abs(robotNode.Z - minZ) < overZ)
            {
                robotNode.Z = minZ;
            }
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetNodesOfBars(ref List<int> nodeNrs, ref List<int> barNrs)
        {
            // Each bar adds its start and end node numbers; GBar reads them through barServer.
            foreach (int barNr in barNrs)
            {
                GBar bar = new GBar(barNr, ref barServer);
                nodeNrs.Add(bar.BarStartNode.nr);

                nodeNrs.Add(bar.BarEndNode.nr);

                // Deduplicating after every bar keeps nodeNrs sorted and unique, including numbers
                // it held on entry. If [3,5] gets 5 and 8 added, [3,5,5,8] becomes [3,5,8].
                RemoveRepeatedNodes(ref nodeNrs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveRepeatedNodes(ref List<int> ints)
        {
            // Sorting makes equal numbers adjacent. After a removal i does not advance, so a run
            // like [2,2,2] shrinks to [2,2] and then to [2]. For an empty list, Count - 1 is -1
            // and the loop is skipped.
            ints.Sort();
            int i = 0;
            while (i < ints.Count - 1)
            {
                if (ints[i] == ints[i + 1])
                {
                    ints.RemoveAt(i);

                    continue;
                }

                i++;
            }
        }
    }
}
