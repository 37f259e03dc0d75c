/*
 * Rounds node coordinates and the defining points of object geometry in a Robot model to a given
 * number of decimals, and reads an object's geometry without changing it. The methods use the
 * class's shared structure and nodeServer fields and the Robot object model's 1-based collections.
 * All rounding uses Math.Round with its default to-even rule, so decimals must be between 0 and
 * 15.
 */
using System;
using System.Windows.Forms;

using RobotOM;
using CommunicationComponents;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        /// <summary>
        /// Walks the contour segments and then the definition points of one object, one by one from
        /// index 1 to Count, reading each item without writing anything back.
        /// </summary>
        public void InspectObjectGeometry(int objectNumber)
        {
            RobotObjObject obj;
            RobotGeoSegmentCollection segments;
            RobotGeoSegment segment;
            RobotGeoSegmentArc arc;
            RobotGeoPoint3DCollection points;
            RobotGeoPoint3D point;
            int s;
            int count;
            int u;
            obj = (RobotOM.RobotObjObject)structure.Objects.Get(objectNumber);
            if (obj.Main.GetGeometry().Type == RobotOM.IRobotGeoObjectType.I_GOT_CONTOUR)
            {
                segments = (RobotOM.RobotGeoSegmentCollection)((RobotOM.RobotGeoContour)obj.Main.GetGeometry()).Segments;
                for (s = 1; s <= segments.Count; s++)
                {
                    segment = (RobotOM.RobotGeoSegment)segments.Get(s);
                    if (segment.Type == RobotOM.IRobotGeoSegmentType.I_GST_ARC)
                    {
                        arc = (RobotOM.RobotGeoSegmentArc)segments.Get(s);
                    }
                }
            }
            points = obj.Main.DefPoints;
            count = points.Count;
            point = new RobotGeoPoint3D();
            for (u = 1; u <= count; u++)
            {
                point = (RobotOM.RobotGeoPoint3D)points.Get(u);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="allNodes"> true - все узлы,  false - выделенные узлы </param>
        /// <returns></returns>
        public bool RoundNodes(bool allNodes, int decimals)
        {
            RobotSelection selection;
            IRobotCollection nodes;
            RobotSelectionFactory factory;
            RobotNode node;
            int i;
            factory = structure.Selections;


            selection = factory.Get(RobotOM.IRobotObjectType.I_OT_NODE);
            if (allNodes)
                selection = factory.CreateFull(RobotOM.IRobotObjectType.I_OT_NODE);
            if (selection.Count == 0)
                return (false);


            nodes = structure.Nodes.GetMany(selection);
            for (i = 1; i <= nodes.Count; i++)
            {
                node = (RobotOM.RobotNode)nodes.Get(i);
                // Each axis is rounded on its own with to-even rounding. For example,
                // Math.Round(0.125, 2) gives 0.12, not 0.13.
                node.X = System.Math.Round(node.X, decimals);
                node.Y = System.Math.Round(node.Y, decimals);
                node.Z = System.Math.Round(node.Z, decimals);
            }

            return (true);
        }

        /// <summary>
        /// Fetches the node through nodeServer rather than through a selection, and returns true
        /// once the rounding is done. The node must exist for the cast and the coordinate writes to
        /// work.
        /// </summary>
        public bool RoundNode(int nodeNumber, int decimals)
        {
            RobotNode node;
            node = (RobotOM.RobotNode)(nodeServer.Get(nodeNumber));
            node.X = System.Math.Round(node.X, decimals);
            node.Y = System.Math.Round(node.Y, decimals);
            node.Z = System.Math.Round(node.Z, decimals);
            return true;
        }


        /// <summary>
        /// Handles contours and circles separately. Each point is rounded axis by axis and then
        /// written back with Set, and obj.Update runs once after either branch.
        /// </summary>
        public bool RoundObjectGeometry(int objectNumber, int decimals)
        {
            RobotObjObject obj;
            obj = (RobotOM.RobotObjObject)(structure.Objects.Get(objectNumber));
            if (obj.Main.GetGeometry().Type == RobotOM.IRobotGeoObjectType.I_GOT_CONTOUR)
            {
                RobotGeoContour contour = (RobotOM.RobotGeoContour)obj.Main.GetGeometry();
                RobotGeoSegmentCollection segments = (RobotOM.RobotGeoSegmentCollection)contour.Segments;
                for (int s = 1; s <= segments.Count; s++)
                {
                    RobotGeoSegment segment = ((RobotOM.RobotGeoSegment)(segments.Get(s)));
                    // Only P1 is rounded for every segment. Each arc segment also gets its P2
                    // rounded in the branch below.
                    double sx1 = System.Math.Round(segment.P1.X, decimals);
                    double sy1 = System.Math.Round(segment.P1.Y, decimals);
                    double sz1 = System.Math.Round(segment.P1.Z, decimals);
                    segment.P1.Set(sx1, sy1, sz1);

                    if (segment.Type == RobotOM.IRobotGeoSegmentType.I_GST_ARC)
                    {
                        // The same segment is fetched again and cast to the arc type so that its
                        // P2 can be reached.
                        RobotGeoSegmentArc arc = ((RobotOM.RobotGeoSegmentArc)(segments.Get(s)));
                        double ax = System.Math.Round(arc.P2.X, decimals);
                        double ay = System.Math.Round(arc.P2.Y, decimals);
                        double az = System.Math.Round(arc.P2.Z, decimals);
                        arc.P2.Set(ax, ay, az);
                    }
                }

            }
            //ищем окружность
            if (obj.Main.Geometry.Type == RobotOM.IRobotGeoObjectType.I_GOT_CIRCLE)
            {
                // A circle is defined by three points, and each of P1, P2 and P3 is rounded in the
                // same way.
                RobotGeoCircle cir = ((RobotOM.RobotGeoCircle)(obj.Main.GetGeometry()));

                double ax1 = System.Math.Round(cir.P1.X, decimals);
                double ay1 = System.Math.Round(cir.P1.Y, decimals);
                double az1 = System.Math.Round(cir.P1.Z, decimals);
                cir.P1.Set(ax1, ay1, az1);

                double ax = System.Math.Round(cir.P2.X, decimals);
                double ay = System.Math.Round(cir.P2.Y, decimals);
                double az = System.Math.Round(cir.P2.Z, decimals);
                cir.P2.Set(ax, ay, az);

                double ax3 = System.Math.Round(cir.P3.X, decimals);
                double ay3 = System.Math.Round(cir.P3.Y, decimals);
                double az3 = System.Math.Round(cir.P3.Z, decimals);
                cir.P3.Set(ax3, ay3, az3);

            }
            obj.Update();
            return true;
        }
    }
}
