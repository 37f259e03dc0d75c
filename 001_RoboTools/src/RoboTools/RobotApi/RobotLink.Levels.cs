/*
 * Reads and adjusts the elevations of Robot model panels and nodes, and builds flat rectangular
 * panels. Each panel method fetches the panel object from the shared structure, takes its contour
 * geometry, and walks the segment collection from index 1 to Count, looking only at each segment's
 * start point P1. The snapping and projection methods edit those points in place, then call
 * Initialize followed by Update on the panel object.
 */
using System;
using System.Collections.Generic;
using RoboTools;
using RoboTools.Model;
using RobotOM;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        /// <summary>
        /// Takes the first segment's start Z of each panel as that panel's level and returns false
        /// as soon as any start point differs from it by more than Tolerance. Levels from panels
        /// checked before a failure stay in the list. Duplicates are kept. For example, with
        /// Tolerance 0.01, start Z values 3.000 and 3.005 add 3.000, but 3.000 and 3.020 return
        /// false.
        /// </summary>
        public bool TryGetPanelLevels(ref List<double> levels, ref List<int> panelNumbers)
        {
            foreach (int panelNumber in panelNumbers)
            {
                RobotObjObject robotObjObject =
                    (RobotObjObject)(this.structure.Objects.Get(panelNumber));
                RobotGeoContour robotGeoContour = (RobotGeoContour)robotObjObject.Main.GetGeometry();
                RobotGeoSegmentCollection robotGeoSegmentCollection = (RobotGeoSegmentCollection)robotGeoContour.Segments;
                RobotGeoSegment robotGeoSegment =
                    (RobotGeoSegment)robotGeoSegmentCollection.Get(1);
                double level = robotGeoSegment.P1.Z;
                int segmentCount = robotGeoSegmentCollection.Count;
                int i = 1;
                while (i <= segmentCount)
                {
                    robotGeoSegment =
                        (RobotGeoSegment)robotGeoSegmentCollection.Get(i);
                    if (Math.Abs(robotGeoSegment.P1.Z - level) > this.Tolerance)
                    {
                        return false;
                    }
                    i++;
                }
                levels.Add(level);
            }

            return true;
        }

        /// <summary>
        /// Any level strictly closer than tolerance overwrites the node's Z. If several levels
        /// match, the last matching one in the list wins.
        /// </summary>
        public void SnapNodeToLevels(ref List<double> levels, int nodeNumber, double tolerance)
        {
            RobotNode robotNode =
                (RobotNode)(this.nodeServer.Get(nodeNumber));
            foreach (double level in levels)
            {
                // A difference exactly equal to tolerance is skipped, so the node is left
                // unchanged.
                if (Math.Abs(robotNode.Z - level) >= tolerance)
                {
                    continue;
                }

                robotNode.Z = level;
            }
        }

        /// <summary>
        /// Moves each contour start point vertically onto every level within tolerance, keeping its
        /// X and Y. The point is not moved if no level is within tolerance.
        /// </summary>
        public void SnapPanelsToLevels(ref List<double> levels, int panelNumber, double tolerance)
        {
            RobotObjObject robotObjObject =
                (RobotObjObject)(this.structure.Objects.Get(panelNumber));
            RobotGeoContour robotGeoContour = (RobotGeoContour)robotObjObject.Main.GetGeometry();
            RobotGeoSegmentCollection robotGeoSegmentCollection =
                (RobotGeoSegmentCollection)robotGeoContour.Segments;
            int segmentCount = robotGeoSegmentCollection.Count;
            int index = 1;
            while (index <= segmentCount)
            {
                RobotGeoSegment robotGeoSegment =
                    (RobotGeoSegment)robotGeoSegmentCollection.Get(index);
                RobotGeoPoint3D p1 = robotGeoSegment.P1;
                foreach (double level in levels)
                {
                    // Each later level that also matches sets Z again, so the last matching level
                    // in the list decides the final value.
                    if (Math.Abs(p1.Z - level) < tolerance)
                    {
                        robotGeoSegment.P1.Set(p1.X, p1.Y, level);
                    }
                }

                index++;
            }

            // The edited contour is applied to the panel only through this Initialize and Update
            // pair, run once after all segments are changed.
            robotObjObject.Initialize();
            robotObjObject.Update();
        }

        /// <summary>
        /// Moves a start point onto the surface height at its own X and Y only when it is already
        /// within tolerance of that height. For example, with tolerance 0.05 and a surface height
        /// of 3.00, a point at Z 2.98 becomes 3.00, while a point at 2.50 is left as it is.
        /// </summary>
        public void ProjectPanelOnSurface(int panelNumber, double tolerance, GSurface gsurface)
        {
            RobotObjObject robotObjObject =
                (RobotObjObject)(this.structure.Objects.Get(panelNumber));
            {
                RobotGeoContour robotGeoContour = (RobotGeoContour)robotObjObject.Main.GetGeometry();
                RobotGeoSegmentCollection robotGeoSegmentCollection =
                    (RobotGeoSegmentCollection)robotGeoContour.Segments;
                int segmentCount = robotGeoSegmentCollection.Count;
                int index = 1;
                while (index <= segmentCount)
                {
                    RobotGeoSegment robotGeoSegment =
                        (RobotGeoSegment)robotGeoSegmentCollection.Get(index);
                    var p1 = robotGeoSegment.P1;
                    double z = gsurface.ZCoordsPointOnSurface(p1.X, p1.Y);
                    if (Math.Abs(p1.Z - z) < tolerance)
                    {
                        robotGeoSegment.P1.Set(p1.X, p1.Y, z);
                    }

                    index++;
                }

                {
                    robotObjObject.Initialize();
                    robotObjObject.Update();
                }
            }
        }

        /// <summary>
        /// Does the same work as the single-panel overload for each panel number, applying the
        /// geometry of each panel as soon as that panel is finished.
        /// </summary>
        public void SnapPanelsToLevels(ref List<double> levels, ref List<int> panelNumbers, double tolerance)
        {
            foreach (int panelNumber in panelNumbers)
            {
                RobotObjObject robotObjObject =
                    (RobotObjObject)(this.structure.Objects.Get(panelNumber));
                RobotGeoContour robotGeoContour = (RobotGeoContour)robotObjObject.Main.GetGeometry();
                RobotGeoSegmentCollection robotGeoSegmentCollection = (RobotGeoSegmentCollection)robotGeoContour
                    .Segments;
                int segmentCount = robotGeoSegmentCollection.Count;
                int index = 1;

                while (index <= segmentCount)
                {
                    RobotGeoSegment robotGeoSegment =
                        (RobotGeoSegment)robotGeoSegmentCollection.Get(index);
                    RobotGeoPoint3D p1;
                    p1 = robotGeoSegment.P1;
                    foreach (double level in levels)
                    {
                        if (Math.Abs(p1.Z - level) < tolerance)
                        {
                            robotGeoSegment.P1.Set(p1.X, p1.Y, level);
                        }
                    }

                    index++;
                }

                robotObjObject.Initialize();
                robotObjObject.Update();
            }
        }

        /// <summary>
        /// Builds the corners counter-clockwise from the node in +X and −Y, all at the node's Z, so
        /// the node becomes the corner with the smallest X and largest Y. For example, a node at
        /// (0,0,5) with width 2 and height 3 gives (0,0,5), (2,0,5), (2,−3,5) and (0,−3,5).
        /// </summary>
        private int CreateRectangularPanel(SNode mynode, double width, double height, string thicknessLabel)
        {
            RobotPointsArray robotPointsArray = (RobotPointsArray)this.RobotApp.CmpntFactory.Create(
                IRobotComponentType.I_CT_POINTS_ARRAY)
            ;
            robotPointsArray.SetSize(4);
            robotPointsArray.Set(1, mynode.X, mynode.Y, mynode.Z);
            robotPointsArray.Set(2, mynode.X + width, mynode.Y, mynode.Z);
            robotPointsArray.Set(3, mynode.X + width, mynode.Y - height, mynode.Z);
            robotPointsArray.Set(4, mynode.X, mynode.Y - height, mynode.Z);
            // FreeNumber supplies an unused object number, so the new contour does not replace an
            // existing object.
            int panelNumber = this.structure.Objects.FreeNumber;
            this.structure.Objects.CreateContour(panelNumber, robotPointsArray);
            RobotObjObject robotObjObject = (RobotObjObject)(this.structure.Objects.Get(
                panelNumber));
            // Marks the panel as meshed and attaches the thickness label before Initialize, so the
            // returned panel number refers to a fully set-up panel.
            robotObjObject.Main.Attribs.Meshed = 1;
            robotObjObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, thicknessLabel);
            robotObjObject.Initialize();
            return panelNumber;
        }
    }
}
