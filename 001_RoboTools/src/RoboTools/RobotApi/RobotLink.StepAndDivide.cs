/*
 * Rebuilds a panel of the Robot model with a changed outline and puts it in place of the old one.
 * CreatePanelStep takes the two nodes held in Nodes, which must lie on one level edge of the
 * panel, and threads a four-corner step of height offsetZ into the contour between them.
 * DividePanel cuts the contour by an axis-aligned plane into two contours. Both fill a
 * RobotPointsArray and pass it to CreatePanelLike, add the new ids to the load records that
 * contain the old panel, and only then delete the old panel.
 */
using System;
using System.Collections.Generic;
using RobotOM;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        /// <summary>
        /// Функция создает плиту по данному контуру
        /// </summary>
        /// <param name="offsetZ">высота уступа</param>
        /// <param name="panelId">id плиты</param>
        /// <returns></returns>
        public bool CreatePanelStep(double offsetZ, int panelId)
        {
            bool edgeFound;
            double tolerance;
            RoboTools.SNode firstNode;
            RoboTools.SNode secondNode;
            RoboTools.oDL line;
            RoboTools.Model.GBar edge;
            RobotObjObject panel;
            RobotGeoPoint3D point;
            RobotGeoPoint3D nextPoint;
            int pointCount;
            RobotGeoPoint3DCollection defPoints;
            RobotPointsArray contour;
            int addedPoints;
            int shift;
            double maxZ;
            double minZ;

            edgeFound = false;
            tolerance = 0.01;

            // The step is defined by exactly two nodes from Nodes; any other count gives false
            // with the model unchanged.
            if (Nodes.Count != 2)
            {
                return false;
            }
            firstNode = (RoboTools.SNode)Nodes[0];
            secondNode = (RoboTools.SNode)Nodes[1];
            line = new RoboTools.oDL(firstNode, secondNode);
            if ((line.dLx + line.dLy) < tolerance)
            {
                return false;
            }
            // Each node must lie within 0.01 of the panel, as GetNodeDistanceToPanel measures it,
            // before any contour work is done.
            if (GetNodeDistanceToPanel(firstNode, panelId) > tolerance)
            {
                return false;
            }
            if (GetNodeDistanceToPanel(secondNode, panelId) > tolerance)
            {
                return false;
            }

            edge = new RoboTools.Model.GBar();
            panel = (RobotObjObject)structure.Objects.Get(panelId);

            pointCount = panel.Main.DefPoints.Count;
            defPoints = panel.Main.DefPoints;
            contour = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            // The step adds four corners, so the new contour holds the old corners plus four;
            // contour indices, like DefPoints, start at 1.
            addedPoints = 4;
            contour.SetSize(pointCount + addedPoints);
            shift = 0;

            //Отметки верха и низа плиты
            point = (RobotGeoPoint3D)defPoints.Get(1);
            maxZ = point.Z;
            minZ = point.Z;
            for (int i = 1; i <= pointCount; i++)
            {
                point = (RobotGeoPoint3D)defPoints.Get(i);
                if (point.Z > maxZ)
                {
                    maxZ = point.Z;
                }
                if (point.Z < minZ)
                {
                    minZ = point.Z;
                }
            }

            // Nodes at or above the top are moved to the top level and the step is made to go
            // down; nodes below the bottom go to the bottom level and the step goes up. Example:
            // top at 3.0, nodes at 3.0 and offsetZ 0.2 give a step down to 2.8. Nodes between minZ
            // and maxZ keep their Z, and offsetZ keeps its sign.
            if (firstNode.Z >= maxZ)
            {
                firstNode.Z = maxZ;
                secondNode.Z = maxZ;
                if (offsetZ > 0)
                {
                    offsetZ = -offsetZ;
                }
            }
            else if (firstNode.Z < minZ)
            {
                firstNode.Z = minZ;
                secondNode.Z = minZ;
                if (offsetZ < 0)
                {
                    offsetZ = -offsetZ;
                }
            }

            // Each corner is copied to slot i + shift, so once the step is written, every later
            // corner moves four slots along.
            for (int i = 1; i <= pointCount; i++)
            {
                point = (RobotGeoPoint3D)defPoints.Get(i);
                contour.Set(i + shift, point.X, point.Y, point.Z);
                // An edge qualifies only when this corner and the next one (corner 1 after the
                // last, closing the loop) are both within tolerance of the nodes' level.
                if (Math.Abs(point.Z - firstNode.Z) < tolerance)
                {
                    if (i != pointCount)
                    {
                        nextPoint = (RobotGeoPoint3D)defPoints.Get(i + 1);
                    }
                    else
                    {
                        nextPoint = (RobotGeoPoint3D)defPoints.Get(1);
                    }
                    if (Math.Abs(nextPoint.Z - firstNode.Z) < tolerance)
                    {
                        edge.BarStartNode.X = point.X;
                        edge.BarStartNode.Y = point.Y;
                        edge.BarStartNode.Z = point.Z;
                        edge.BarEndNode.X = nextPoint.X;
                        edge.BarEndNode.Y = nextPoint.Y;
                        edge.BarEndNode.Z = nextPoint.Z;
                        // The step goes into the one edge that holds both nodes, also when the
                        // first node stands on a corner that two level edges share.
                        if (IsNodeOnBar(edge, firstNode) && IsNodeOnBar(edge, secondNode))
                        {
                            edgeFound = true;
                            // These are plan distances from the edge's start corner to each node;
                            // each square root of a square is an absolute value.
                            double firstDx = Math.Sqrt(Math.Pow(firstNode.X - point.X, 2));
                            double firstDy = Math.Sqrt(Math.Pow(firstNode.Y - point.Y, 2));
                            double secondDx = Math.Sqrt(Math.Pow(secondNode.X - point.X, 2));
                            double secondDy = Math.Sqrt(Math.Pow(secondNode.Y - point.Y, 2));
                            double firstDistance = Math.Sqrt(Math.Pow(firstDx, 2) + Math.Pow(firstDy, 2));
                            double secondDistance = Math.Sqrt(Math.Pow(secondDx, 2) + Math.Pow(secondDy, 2));

                            //Уступ вставляется в контур по порядку обхода ребра
                            if (firstDistance < secondDistance)
                            {
                                // Example: an edge from (0,0) to (10,0) at Z 3, nodes at (6,0) and
                                // (2,0), offsetZ -0.2: slots i+1 to i+4 get (2,0,3), (2,0,2.8),
                                // (6,0,2.8) and (6,0,3), and the corner (10,0) follows at i+5.
                                contour.Set(i + 1, firstNode.X, firstNode.Y, firstNode.Z);
                                contour.Set(i + 2, firstNode.X, firstNode.Y, firstNode.Z + offsetZ);
                                contour.Set(i + 3, secondNode.X, secondNode.Y, secondNode.Z + offsetZ);
                                contour.Set(i + 4, secondNode.X, secondNode.Y, secondNode.Z);
                            }
                            else
                            {
                                contour.Set(i + 1, secondNode.X, secondNode.Y, secondNode.Z);
                                contour.Set(i + 2, secondNode.X, secondNode.Y, secondNode.Z + offsetZ);
                                contour.Set(i + 3, firstNode.X, firstNode.Y, firstNode.Z + offsetZ);
                                contour.Set(i + 4, firstNode.X, firstNode.Y, firstNode.Z);
                            }
                            // Corners after this edge now land after the four step corners.
                            shift = addedPoints;
                        }
                    }
                }
            }

            // Without a level edge holding both nodes, the built contour is dropped and the panel
            // is kept.
            if (!edgeFound)
            {
                return false;
            }

            //Создание контура плиты
            IRobotLabel thicknessLabel = panel.GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS);
            string thicknessName = thicknessLabel.Name;
            // The new panel gets the old panel's thickness label by name.
            int newPanelId = CreatePanelLike(panel, thicknessName, contour);

            List<int> newPanels = new List<int>();
            newPanels.Add(newPanelId);
            // The new id joins the load records containing the old panel before that panel is
            // deleted on the next line.
            AddTargetsToLoadRecordsContaining(panelId, ref newPanels);
            structure.Objects.Delete(panelId);
            RefreshView();
            return true;
        }

        /// <summary>
        /// Splits the panel by the plane at the coordinate <paramref name="at"/> along
        /// <paramref name="dir"/>: each side becomes a new panel with the old panel's thickness
        /// label, structural type and loads, and the old panel is deleted. Gives the new panels,
        /// or the panel itself when the plane does not cross it.
        /// </summary>
        public List<int> DividePanel(int panelId, direction dir, double at)
        {
            double tolerance = 0.01;
            RobotObjObject panel = (RobotObjObject)structure.Objects.Get(panelId);
            RobotGeoPoint3DCollection defPoints = panel.Main.DefPoints;
            int pointCount = defPoints.Count;
            List<double[]> below = new List<double[]>();
            List<double[]> above = new List<double[]>();
            for (int i = 1; i <= pointCount; i++)
            {
                RobotGeoPoint3D point = (RobotGeoPoint3D)defPoints.Get(i);
                // i % pointCount + 1 gives the next corner and wraps the last corner back to 1, so
                // the closing edge is tested too.
                RobotGeoPoint3D nextPoint = (RobotGeoPoint3D)defPoints.Get(i % pointCount + 1);
                double[] p = { point.X, point.Y, point.Z };
                double[] q = { nextPoint.X, nextPoint.Y, nextPoint.Z };
                // The value of dir indexes the {X, Y, Z} array, so it must cast to 0, 1 or 2; side
                // is the signed offset of the corner from the plane.
                double side = p[(int)dir] - at;
                double nextSide = q[(int)dir] - at;
                // A corner on the plane belongs to both parts.
                if (side < tolerance)
                {
                    below.Add(p);
                }
                // A corner with side inside (-0.01, 0.01) passes both tests; a corner farther from
                // the plane passes only one.
                if (side > -tolerance)
                {
                    above.Add(p);
                }
                // An edge crossing the plane adds its crossing point to both parts.
                if ((side <= -tolerance && nextSide >= tolerance) || (side >= tolerance && nextSide <= -tolerance))
                {
                    // t is the fraction of the way from p to q at which the offset reaches zero.
                    // Example: with p at 2 and q at 6 along dir and the plane at 5, side is -3,
                    // nextSide is 1, t is 0.75 and the cut lies at 2 + 0.75 × 4 = 5. The cut is
                    // added after p and before q is visited, so both lists stay in contour order.
                    // Both ends must be beyond the tolerance, so an edge that starts on the plane
                    // adds no extra point.
                    double t = side / (side - nextSide);
                    double[] cut = { p[0] + t * (q[0] - p[0]), p[1] + t * (q[1] - p[1]), p[2] + t * (q[2] - p[2]) };
                    below.Add(cut);
                    above.Add(cut);
                }
            }
            List<int> newPanels = new List<int>();
            // A plane that misses the panel leaves one list empty, and one touching it at a single
            // corner leaves that corner alone, so either part having fewer than three corners
            // returns the original id with nothing changed.
            if (below.Count < 3 || above.Count < 3)
            {
                newPanels.Add(panelId);
                return newPanels;
            }

            string thicknessName = panel.GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS).Name;
            // below is created first, so the returned list holds the part on the
            // smaller-coordinate side, then the other part.
            foreach (List<double[]> part in new[] { below, above })
            {
                RobotPointsArray contour = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
                contour.SetSize(part.Count);
                for (int i = 0; i < part.Count; i++)
                {
                    contour.Set(i + 1, part[i][0], part[i][1], part[i][2]);
                }
                newPanels.Add(CreatePanelLike(panel, thicknessName, contour));
            }
            // As in CreatePanelStep, the loads are moved before the old panel is deleted.
            AddTargetsToLoadRecordsContaining(panelId, ref newPanels);
            structure.Objects.Delete(panelId);
            return newPanels;
        }

        // A new meshed panel on the contour, with the thickness label named and the structural
        // type of the given panel.
        private int CreatePanelLike(RobotObjObject panel, string thicknessName, RobotPointsArray contour)
        {
            // FreeNumber gives an unused object number, which becomes the id the contour is
            // created under and the value returned.
            int newPanelId = structure.Objects.FreeNumber;
            structure.Objects.CreateContour(newPanelId, contour);
            RobotObjObject newPanel = (RobotObjObject)structure.Objects.Get(newPanelId);
            newPanel.Main.Attribs.Meshed = 1;
            newPanel.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, thicknessName);
            newPanel.StructuralType = panel.StructuralType;
            newPanel.Update();
            return newPanelId;
        }
    }
}
