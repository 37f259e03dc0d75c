/*
 * Reads bar and node geometry from a Robot model and creates window objects, nodes and bars in it
 * through the shared bar, node and structure servers. readBar and readWayLineBars fill GBar
 * objects in the order number, end nodes, node coordinates, then CalcAB. createWallWindow pairs
 * consecutive entries of the shared Nodes list into WallWindow records in the shared windows list,
 * and createWindowGuide turns each record into an unmeshed vertical contour, so it has nothing to
 * draw until createWallWindow has run. createWindowBarsBetweenNodes adds an outline contour and a
 * vertical bar at every node, optionally copying a section label from an existing bar onto the new
 * bars.
 */
using System;
using System.Collections.Generic;
using RobotOM;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    partial class RobotLink
    {
        #region Public methods
        public void readWayLineBars(ref IntersectionLine wayLine, int firstBarNr, int secondBarNr)
        {
            wayLine.Bar1.nr = firstBarNr;
            wayLine.Bar2.nr = secondBarNr;
            wayLine.Bar1.GetBarNodes(ref barServer);
            wayLine.Bar2.GetBarNodes(ref barServer);
            wayLine.Bar1.BarStartNode.GetCoords(ref nodeServer);
            wayLine.Bar1.BarEndNode.GetCoords(ref nodeServer);
            wayLine.Bar2.BarStartNode.GetCoords(ref nodeServer);
            wayLine.Bar2.BarEndNode.GetCoords(ref nodeServer);
            wayLine.Bar1.CalcAB();
            wayLine.Bar2.CalcAB();
        }

        public void readBar(ref GBar bar, int barNumber)
        {
            bar.nr = barNumber;
            bar.GetBarNodes(ref barServer);
            bar.BarStartNode.GetCoords(ref nodeServer);
            bar.BarEndNode.GetCoords(ref nodeServer);
            bar.CalcAB();
        }

        public void setBarLabel(int barNumber, int targetBarNumber)
        {
            string sectionName = "";
            RobotSelection pNewSelection = default(RobotSelection);
            // sourceBar and sourceLabel are class fields, so each call overwrites them with the
            // latest source bar and its section label.
            sourceBar = (IRobotBar)barServer.Get(barNumber);
            sourceLabel = sourceBar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
            sectionName = sourceLabel.Name;
            // The new selection holds only the target bar, so only that bar receives the section
            // name; for example, setBarLabel(12, 30) gives bar 30 the section name of bar 12.
            pNewSelection = structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            pNewSelection.AddOne(targetBarNumber);
            barServer.SetLabel(pNewSelection, IRobotLabelType.I_LT_BAR_SECTION, sectionName);
        }

        public void createNode(ref SNode node)
        {
            // FreeNumber supplies an unused node number, which is written back into node.nr so the
            // caller can reference the created node through the ref parameter.
            int nr = nodeServer.FreeNumber;
            nodeServer.Create(nr, node.X, node.Y, node.Z);
            node.nr = nr;
        }

        public int createBarBetweenNodes(int nodeStartNr, int nodeEndNr)
        {
            int num = barServer.FreeNumber;
            barServer.Create(num, nodeStartNr, nodeEndNr);
            return num;
        }

        public bool createWallWindow(double level, double height)
        {
            // Nodes are consumed in pairs, so fewer than two nodes or an odd count returns false
            // before windows is cleared; with 5 nodes the previous windows stay untouched.
            if (Nodes.Count < 2)
            {
                return false;
            }
            if (!isEven(Nodes.Count))
            {
                return false;
            }
            // From here on a degenerate pair returns false with windows already holding the pairs
            // accepted before it.
            windows.Clear();
            SNode startNode = new SNode();
            SNode endNode = new SNode();
            bool hasStartNode = false;
            foreach (SNode node in Nodes)
            {
                if (!hasStartNode)
                {
                    startNode = node;
                    hasStartNode = true;
                }
                else
                {
                    endNode = node;
                    oDL line = new oDL(startNode, endNode);
                    // A pair whose dLx plus dLy falls below Tolerance ends the whole call with
                    // false. With nodes A, B, C, D the windows are A–B and C–D; B and C are never
                    // paired.
                    if (line.dLx + line.dLy < Tolerance)
                    {
                        return false;
                    }
                    WallWindow ww = new WallWindow(startNode, endNode, level, height);
                    windows.Add(ww);
                    // Clearing the flag makes the next node start a new pair.
                    hasStartNode = false;
                }
            }
            return true;
        }

        public void createWindowGuide()
        {
            foreach (WallWindow item in windows)
            {
                setWindowObjects(item);
            }
        }
        #endregion

        #region Private methods

        private void setWindowObjects(WallWindow item)
        {
            RobotPointsArray pointsArray = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            pointsArray.SetSize(4);
            // The four corners run up at n1, across the top to n2, then down, with Z offset by
            // level; for n1.Z = 0, level 1 and height 2, the corners at n1 sit at Z 1 and Z 3.
            pointsArray.Set(1, item.n1.X, item.n1.Y, item.n1.Z + item.level);
            pointsArray.Set(2, item.n1.X, item.n1.Y, item.n1.Z + item.level + item.height);
            pointsArray.Set(3, item.n2.X, item.n2.Y, item.n2.Z + item.level + item.height);
            pointsArray.Set(4, item.n2.X, item.n2.Y, item.n2.Z + item.level);
            // The free number is read just before CreateContour and then reused to fetch the same
            // object back for its attribute change.
            int objectTypeNumber = structure.Objects.FreeNumber;
            structure.Objects.CreateContour(objectTypeNumber, pointsArray);
            RobotObjObject robotObjObject = (RobotObjObject)structure.Objects.Get(objectTypeNumber);
            robotObjObject.Main.Attribs.Meshed = 0;
            // Update writes the changed Meshed attribute back to the object.
            robotObjObject.Update();
        }

        private bool isEven(int number)
        {
            return number % 2 == 0;
        }

        public void createWindowBarsBetweenNodes(double barWidth, double barHeight, string sectionName, int windowColumnNr)
        {
            List<int> listOfBarNumbers = new List<int>();
            foreach (SNode node in Nodes)
            {
                createBarOutline(node, barWidth, barHeight);
                listOfBarNumbers.Add(createWindowBar(node, barWidth, barHeight, sectionName));
            }
            // A windowColumnNr of 0 or less skips relabelling, so the bars keep sectionName.
            if (windowColumnNr > 0)
            {
                createWallWindowColumn(windowColumnNr, ref listOfBarNumbers);
            }
        }

        public void createBarOutline(SNode node, double barWidth, double barHeight)
        {
            RobotPointsArray p = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            p.SetSize(4);
            // The rectangle lies in the node's XY plane, centred on it, barWidth along X and
            // barHeight along Y; a node at (0, 0) with width 0.2 and height 0.4 gets corners at X
            // ±0.1 and Y ±0.2.
            p.Set(1, node.X - 0.5 * barWidth, node.Y - 0.5 * barHeight, node.Z);
            p.Set(2, node.X - 0.5 * barWidth, node.Y + 0.5 * barHeight, node.Z);
            p.Set(3, node.X + 0.5 * barWidth, node.Y + 0.5 * barHeight, node.Z);
            p.Set(4, node.X + 0.5 * barWidth, node.Y - 0.5 * barHeight, node.Z);
            int objectTypeNumber = structure.Objects.FreeNumber;
            structure.Objects.CreateContour(objectTypeNumber, p);
            RobotObjObject robotObjObject = (RobotObjObject)structure.Objects.Get(objectTypeNumber);
            robotObjObject.Main.Attribs.Meshed = 0;
            robotObjObject.Update();
        }

        /// <summary>
        /// Creates a bar with the section named sectionName from the node up by barHeight and returns its number.
        /// </summary>
        private int createWindowBar(SNode node, double barWidth, double barHeight, string sectionName)
        {
            // barHeight is also the bar's vertical length here, so the outline and the bar share
            // that value.
            SNode top = new SNode(node.X, node.Y, node.Z + barHeight);
            createNode(ref top);
            // node.nr must already be a model node number, since the bar is created between it and
            // the newly created top node.
            int barNumber = createBarBetweenNodes(node.nr, top.nr);
            RobotSelection selection = structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            selection.AddOne(barNumber);
            barServer.SetLabel(selection, IRobotLabelType.I_LT_BAR_SECTION, sectionName);
            return barNumber;
        }

        /// <summary>
        /// Gives every listed bar the section of the window column bar windowColumnNr.
        /// </summary>
        private void createWallWindowColumn(int windowColumnNr, ref List<int> barNumbers)
        {
            foreach (int barNumber in barNumbers)
            {
                // setBarLabel reads the source bar's label on every pass, so every listed bar
                // receives the same section name.
                setBarLabel(windowColumnNr, barNumber);
            }
        }
        #endregion
    }
}
