/*
 * Measures distances, bounding extents and triangle area and perimeter between points of a Robot
 * structure, returning numbers or two-decimal text. Some methods share the Nodes list: GetDistance
 * by node numbers fills it with two nodes, GetDistanceText reads its first two entries, and
 * GetAreaAndPerimeter reads its first three. The other GetDistance overloads leave Nodes
 * untouched. They copy coordinates from Robot points or nodes into new SNode objects through the
 * GetPoint and GetNode helpers. Every distance comes from an oDL built on two SNode objects, and
 * its dL is what gets returned.
 */
using System;
using RobotOM;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    partial class RobotLink
    {
        /// <summary>
        /// Reads Nodes[0] and Nodes[1], so the list needs at least two entries holding coordinates,
        /// as GetDistance by node numbers leaves it. The text gives the three axis lengths dLx, dLy
        /// and dLz, each followed by "m", and then dL after "X=".
        /// </summary>
        public String GetDistanceText()
        {
            SNode nodeA, nodeB;
            oDL distance;
            string result;
            string[] parts = new string[8];

            nodeA = (SNode)Nodes[0];
            nodeB = (SNode)Nodes[1];

            distance = new oDL(nodeA, nodeB);

            parts[0] = "LimitConditionsGeometry ";
            // Each length is written with two decimals.
            parts[1] = distance.dLx.ToString("F2");
            parts[2] = "m, ";
            parts[3] = distance.dLy.ToString("F2");
            parts[4] = "m, ";
            parts[5] = distance.dLz.ToString("F2");
            parts[6] = "m X=";
            parts[7] = distance.dL.ToString("F2");
            result = (string)ConcatStrings(parts);

            return result;
        }
        /// <summary>
        /// Scans the definition points of the object with the given number and keeps a running
        /// minimum and maximum per axis. The object needs at least one point, because point 1 is
        /// read before the loop. The text holds Xmin, Ymin, Zmin and Xmax on separate lines joined
        /// by CRLF.
        /// </summary>
        public String GetExtentsText(int objectNumber)
        {
            SNode maxNode;
            maxNode = new SNode();

            SNode minNode;
            minNode = new SNode();

            RobotObjObject robotObject;
            robotObject = (RobotObjObject)structure.Objects.Get(objectNumber);

            int pointCount;
            pointCount = GetCollectionCount(robotObject.Main.DefPoints);

            RobotGeoPoint3DCollection points;
            points = robotObject.Main.DefPoints;

            RobotGeoPoint3D point;
            point = new RobotGeoPoint3D();

            point = (RobotGeoPoint3D)points.Get(1);

            // Both min and max are seeded from point 1, so every later comparison is against a
            // real coordinate rather than a default. For example, points (1,5,0) then (3,2,0) end
            // with min X 1 and max X 3.
            maxNode.X = GetPointX(point);
            maxNode.Y = GetPointY(point);
            maxNode.Z = GetPointZ(point);

            minNode.X = GetPointX(point);
            minNode.Y = GetPointY(point);
            minNode.Z = GetPointZ(point);

            // The collection is read with 1-based indexes, so the loop starts at 2 because point 1
            // has already seeded both nodes, and it runs up to pointCount inclusive. With a single
            // point the loop never runs, and min and max stay equal.
            for (int i = 2; i <= pointCount; i++)
            {
                point = (RobotGeoPoint3D)points.Get(i);

                if (maxNode.X < GetPointX(point))
                    maxNode.X = GetPointX(point);
                if (maxNode.Y < GetPointY(point))
                    maxNode.Y = GetPointY(point);
                if (maxNode.Z < GetPointZ(point))
                    maxNode.Z = GetPointZ(point);

                if (minNode.X > GetPointX(point))
                    minNode.X = GetPointX(point);
                // Unlike the other axes, this test reads point.Y directly, while the assignment
                // uses GetPointY.
                if (minNode.Y > point.Y)
                    minNode.Y = GetPointY(point);
                if (minNode.Z > GetPointZ(point))
                    minNode.Z = GetPointZ(point);
            }

            string[] parts = new string[8];

            parts[0] = "Xmin:";
            parts[1] = minNode.X.ToString("F2");
            parts[2] = "\r\nYmin:";
            parts[3] = minNode.Y.ToString("F2");
            parts[4] = "\r\nZmin:";
            parts[5] = minNode.Z.ToString("F2");
            parts[6] = "\r\nXmax:";
            parts[7] = maxNode.X.ToString("F2");
            string result = (string)ConcatStrings(parts);

            return result;
        }
        /// <summary>
        /// The shared node list is cleared before the two numbered nodes are added to it. Both
        /// SNode objects then get their coordinates through ReadNodeCoordinates before any
        /// distance is read from them.
        /// </summary>
        public Double GetDistance(int nNumberNode1, int nNumberNode2)
        {
            SNode node1, node2;
            oDL distance;

            ClearList(Nodes);

            node1 = new SNode();
            node1.nr = nNumberNode1;

            node2 = new SNode();
            node2.nr = nNumberNode2;

            AddToList(Nodes, node1);
            AddToList(Nodes, node2);

            ReadNodeCoordinates();

            distance = new oDL(node1, node2);


            // Both nodes stay in Nodes after the method returns, so a following GetDistanceText
            // call reports this same pair.
            return distance.dL;
        }
        /// <summary>
        /// Works on two free geometry points and does not touch the shared Nodes list.
        /// </summary>
        public Double GetDistance(RobotGeoPoint3D robotNodeA, RobotGeoPoint3D robotNodeB)
        {
            SNode nodeA, nodeB;
            oDL distance;

            nodeA = new SNode();
            nodeB = new SNode();

            nodeA.X = GetPointX(robotNodeA);
            nodeA.Y = GetPointY(robotNodeA);
            nodeA.Z = GetPointZ(robotNodeA);

            nodeB.X = GetPointX(robotNodeB);
            // The Y coordinate is read directly here, where the other coordinates go through the
            // helpers.
            nodeB.Y = robotNodeB.Y;
            nodeB.Z = GetPointZ(robotNodeB);

            distance = new oDL(nodeA, nodeB); //passa os dois pontos


            return distance.dL;
        }
        /// <summary>
        /// Mixes the two helper families: the node's coordinates come through the GetNode helpers
        /// and the point's coordinates through the GetPoint helpers.
        /// </summary>
        public Double GetDistance(RobotNode robotNodeA, RobotGeoPoint3D robotNodeB)
        {

            SNode nodeA, nodeB;
            oDL distance;

            nodeA = new SNode();
            nodeB = new SNode();

            nodeA.X = GetNodeX(robotNodeA);
            nodeA.Y = GetNodeY(robotNodeA);
            nodeA.Z = GetNodeZ(robotNodeA);

            nodeB.X = GetPointX(robotNodeB);
            nodeB.Y = GetPointY(robotNodeB);
            nodeB.Z = GetPointZ(robotNodeB);

            distance = new oDL(nodeA, nodeB);


            return distance.dL;
        }
        /// <summary>
        /// Both ends are Robot nodes read through the GetNode helpers, so no node numbers or
        /// coordinate reads from the structure are involved.
        /// </summary>
        public Double GetDistance(RobotNode robotNodeA, RobotNode robotNodeB)
        {
            SNode nodeA, nodeB;
            oDL distance;

            nodeA = new SNode();
            nodeB = new SNode();

            nodeA.X = GetNodeX(robotNodeA);
            nodeA.Y = GetNodeY(robotNodeA);
            nodeA.Z = GetNodeZ(robotNodeA);

            nodeB.X = GetNodeX(robotNodeB);
            nodeB.Y = GetNodeY(robotNodeB);
            nodeB.Z = GetNodeZ(robotNodeB);

            distance = new oDL(nodeA, nodeB);


            return distance.dL;
        }
        /// <summary>
        /// The first three entries of the shared node list are taken as triangle corners. At least
        /// three must be present. perimeterText receives the perimeter, for example sides 3, 4
        /// and 5 give 12. areaText receives the area from the triangle's sides.
        /// </summary>
        public void GetAreaAndPerimeter(ref string areaText, ref string perimeterText)
        {
            SNode nodeA, nodeB, nodeC;
            oDL distance;
            Double sideAB, sideBC, sideAC, perimeter;
            GTriangle triangle;
            double area;

            nodeA = (SNode)Nodes[0];
            nodeB = (SNode)Nodes[1];
            nodeC = (SNode)Nodes[2];

            // Each pair of corners is measured once, giving the three sides AB, BC and AC in that
            // order.
            distance = new oDL(nodeA, nodeB);
            sideAB = distance.dL;

            distance = new oDL(nodeB, nodeC);
            sideBC = distance.dL;

            distance = new oDL(nodeA, nodeC);
            sideAC = distance.dL;

            perimeter = sideAB + sideBC + sideAC;

            triangle = new GTriangle();
            // Only the three side lengths describe the triangle here, and a new GTriangle is
            // passed on every call.
            area = CalcTriangleSurface(triangle, sideAB, sideBC, sideAC);

            // Both values are written with two decimals.
            perimeterText = perimeter.ToString("F2");
            // Both ref strings are overwritten, so whatever they held before the call is
            // discarded.
            areaText = area.ToString("F2");
        }
    }
}
