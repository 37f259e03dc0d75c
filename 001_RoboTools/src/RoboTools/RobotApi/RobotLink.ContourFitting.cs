/*
 * Snaps Robot panel contour geometry to nearby geometry within a distance tolerance. One method
 * moves a single structure node onto contour start points of the listed panels that lie closer
 * than the tolerance. The other fits the contour points of the listed panels onto the plane
 * through three definition points of a selected panel. Both methods read objects through the
 * class's structure and node server. The list of panel numbers is only read, never changed, and
 * only the second method calls Initialize and Update on the objects it edits.
 */
using System.Collections.Generic;
using RobotOM;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    partial class RobotLink
    {
        /// <summary> 墙-出现节点重合
        /// 墙-墙 出现节点重合
        /// </summary>
        /// <param name="nodeNumber"></param>
        /// <param name="panelNumbers"></param>
        /// <param name="effctiveDistance"></param>
        public void FiberContourNodeY(int nodeNumber, ref List<int> panelNumbers, double effctiveDistance)
        {
            RobotNode pRobotNode = default(RobotNode);
            RobotGeoPoint3D pGeoPoint3D = null;
            // The node is fetched once and its coordinates are changed in place as matches are
            // found.
            pRobotNode = (RobotNode)this.nodeServer.Get(nodeNumber);
            // Every panel and segment is checked with no early exit. The distance is always
            // measured from the node's current position, which may already have moved, so when
            // several start points lie within the tolerance the node ends at the last match in
            // list-then-segment order.
            foreach (int objectNumber in panelNumbers)
            {
                RobotObjObject robotObjObject = (RobotObjObject)this.structure.Objects.Get(objectNumber);
                RobotGeoContour profile = (RobotGeoContour)robotObjObject.Main.GetGeometry();
                RobotGeoSegmentCollection segments = (RobotGeoSegmentCollection)profile.Segments;
                int segmentCount = segments.Count;
                // Segments are indexed from 1 to Count inclusive, and only each segment's start
                // point P1 is tested, never its end point.
                for (int i = 1; i <= segmentCount; i++)
                {
                    RobotGeoSegment robotGeoSegment = (RobotGeoSegment)segments.Get(i);
                    pGeoPoint3D = robotGeoSegment.P1;
                    if (GetDistance(pRobotNode, pGeoPoint3D) < effctiveDistance)
                    {
                        // The node takes the contour point's coordinates exactly rather than being
                        // moved part of the way.
                        pRobotNode.X = pGeoPoint3D.X;
                        pRobotNode.Y = pGeoPoint3D.Y;
                        pRobotNode.Z = pGeoPoint3D.Z;
                    }
                }
            }
        }

        /// <summary> 墙-搜索最近节点
        /// 墙-墙 搜索最近节点
        /// </summary>
        /// <param name="selectObj"></param>
        /// <param name="panelNumbers"></param>
        /// <param name="effctiveDistance"></param>
        public void FiberContourNodeNNearX(int selectObj, ref List<int> panelNumbers, double effctiveDistance)
        {
            SNode firstPoint = new SNode();
            SNode secondPoint = new SNode();
            SNode lastPoint = new SNode();
            SNode otherFirst = new SNode();
            SNode otherSecond = new SNode();
            SNode otherLast = new SNode();
            SNode projected = null;

            // The selected panel supplies the target plane, and its own contour is not edited.
            RobotObjObject robotObjObject = (RobotObjObject)this.structure.Objects.Get(selectObj);
            RobotGeoContour robotGeoContour = (RobotGeoContour)robotObjObject.Main.GetGeometry();
            RobotGeoSegmentCollection robotGeoSegmentCollection = (RobotGeoSegmentCollection)robotGeoContour.Segments;
            RobotGeoPoint3DCollection robotGeoPoint3DCollection = robotObjObject.Main.DefPoints;
            int segmentCount = robotGeoSegmentCollection.Count;

            RobotGeoPoint3D robotGeoPoint3D = (RobotGeoPoint3D)robotGeoPoint3DCollection.Get(1);
            firstPoint.X = robotGeoPoint3D.X;
            firstPoint.Y = robotGeoPoint3D.Y;
            firstPoint.Z = robotGeoPoint3D.Z;

            robotGeoPoint3D = (RobotGeoPoint3D)robotGeoPoint3DCollection.Get(2);
            secondPoint.X = robotGeoPoint3D.X;
            secondPoint.Y = robotGeoPoint3D.Y;
            secondPoint.Z = robotGeoPoint3D.Z;

            // DefPoints is read at the index equal to the segment count, so for a four-segment
            // contour the plane passes through definition points 1, 2 and 4.
            robotGeoPoint3D = (RobotGeoPoint3D)robotGeoPoint3DCollection.Get(segmentCount);
            lastPoint.X = robotGeoPoint3D.X;
            lastPoint.Y = robotGeoPoint3D.Y;
            lastPoint.Z = robotGeoPoint3D.Z;

            GSurface gSurface = new GSurface(firstPoint, secondPoint, lastPoint);
            // Any C within 0.001 of zero is set to exactly 0.0. This keeps a near-zero
            // coefficient from skewing the distance and projection results.
            if (System.Math.Abs(gSurface.C) < 0.001)
            {
                gSurface.C = 0.0;
            }

            // Each listed panel is processed on its own, and its contour points are compared
            // against the selected panel's plane built above.
            foreach (int otherNumber in panelNumbers)
            {
                RobotObjObject robotObjObject2 = (RobotObjObject)this.structure.Objects.Get(otherNumber);
                RobotGeoContour robotGeoContour2 = (RobotGeoContour)robotObjObject2.Main.GetGeometry();
                RobotGeoSegmentCollection robotGeoSegmentCollection2 = (RobotGeoSegmentCollection)robotGeoContour2.Segments;
                int otherSegmentCount = robotGeoSegmentCollection2.Count;

                RobotGeoSegment robotGeoSegment = (RobotGeoSegment)robotGeoSegmentCollection2.Get(1);
                robotGeoPoint3D = robotGeoSegment.P1;
                otherFirst.X = robotGeoPoint3D.X;
                otherFirst.Y = robotGeoPoint3D.Y;
                otherFirst.Z = robotGeoPoint3D.Z;

                robotGeoSegment = (RobotGeoSegment)robotGeoSegmentCollection2.Get(2);
                robotGeoPoint3D = robotGeoSegment.P1;
                otherSecond.X = robotGeoPoint3D.X;
                otherSecond.Y = robotGeoPoint3D.Y;
                otherSecond.Z = robotGeoPoint3D.Z;

                robotGeoSegment = (RobotGeoSegment)robotGeoSegmentCollection2.Get(otherSegmentCount);
                robotGeoPoint3D = robotGeoSegment.P1;
                otherLast.X = robotGeoPoint3D.X;
                otherLast.Y = robotGeoPoint3D.Y;
                otherLast.Z = robotGeoPoint3D.Z;

                GSurface gSurface2 = new GSurface(otherFirst, otherSecond, otherLast);
                if (System.Math.Abs(gSurface2.C) < 0.001)
                {
                    gSurface2.C = 0.0;
                }

                // One SNode is reused for every segment, and its coordinates are overwritten
                // before each distance test.
                SNode pointNode = new SNode();
                for (int i = 1; i <= otherSegmentCount; i++)
                {
                    robotGeoSegment = (RobotGeoSegment)robotGeoSegmentCollection2.Get(i);
                    RobotGeoPoint3D robotGeoPoint3D2 = robotGeoSegment.P1;
                    pointNode.X = robotGeoPoint3D2.X;
                    pointNode.Y = robotGeoPoint3D2.Y;
                    pointNode.Z = robotGeoPoint3D2.Z;
                    // This is the distance from the other panel's vertex to the selected panel's
                    // plane, compared against the caller's tolerance.
                    double distance = gSurface.DlPointFromSurface(pointNode);
                    if (distance < effctiveDistance)
                    {
                        projected = gSurface.ParallelPointOnSurface(pointNode);
                        // ParallelPointOnSurface may return null, in which case the contour point is left
                        // unchanged.
                        if (projected != null)
                        {
                            // The projected coordinates are written straight into the segment's
                            // P1, so the contour is edited in place.
                            robotGeoSegment.P1.Set(projected.X, projected.Y, projected.Z);
                        }
                    }
                }
                // Initialize and Update run once per listed panel after its points are processed,
                // even when no point moved, so the model takes on any changed contour.
                robotObjObject2.Initialize();
                robotObjObject2.Update();
            }
        }
    }
}
