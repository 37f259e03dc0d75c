using System;
using System.Collections.Generic;
using RoboTools;
using RoboTools.Languages;
using RoboTools.Model;
using RobotOM;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        /// <summary>
        /// Writes, in a new case, the loads of a straight stair standing on the picked contour: the
        /// flight starts at the contour's first edge (its width) and climbs height along the second,
        /// with steps of stepHeight by stepDepth on a slab of slabThickness; a landing of
        /// landingLength follows at the top. Each part's weight per plan area, from the unit weight
        /// of the contour's material, is a load in its part of the contour: the slab along the slope
        /// and half a step on the flight, the slab on the landing. No input sets the sixth value
        /// and it is not read. Gives false, writing nothing, when the contour has no thickness
        /// label, a step dimension is not positive, or the flight and landing outrun the contour.
        /// </summary>
        public bool CreateLoads(int contour, double height, double stepHeight, double stepDepth, double slabThickness, double landingLength, double sixth)
        {
            List<SNode> points = new List<SNode>();
            GetContourPoints(contour, points);
            RobotObjObject robotObjObject = (RobotObjObject)this.structure.Objects.Get(contour);
            if (points.Count < 3 || stepHeight <= 0.0 || stepDepth <= 0.0 || robotObjObject.GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS) == null)
            {
                return false;
            }
            double depth = Sqrt(Pow(points[2].X - points[1].X, 2.0) + Pow(points[2].Y - points[1].Y, 2.0));
            double run = height * stepDepth / stepHeight;
            if (run + landingLength > depth + this.Tolerance)
            {
                return false;
            }
            GPanel gPanel = new GPanel();
            ReadPanel(contour, ref gPanel);
            double flight = gPanel.density * (slabThickness * Sqrt(1.0 + Pow(stepHeight / stepDepth, 2.0)) + 0.5 * stepHeight);
            int caseNumber = CreateCase(Lang.detailsOnCommand);
            CreateContourPartLoad(contour, caseNumber, points, 0.0, run / depth, flight);
            if (landingLength > 0.0)
            {
                CreateContourPartLoad(contour, caseNumber, points, run / depth, (run + landingLength) / depth, gPanel.density * slabThickness);
            }
            return true;
        }

        /// <summary>
        /// A load in the strip of the contour across its first edge (points 1 and 2) from the share
        /// from to the share to of its second edge (points 2 to 3).
        /// </summary>
        private void CreateContourPartLoad(int contour, int caseNumber, List<SNode> points, double from, double to, double load)
        {
            SNode a = points[0];
            SNode b = points[1];
            double dx = points[2].X - b.X;
            double dy = points[2].Y - b.Y;
            double dz = points[2].Z - b.Z;
            IRobotSimpleCase iRobotSimpleCase = (IRobotSimpleCase)this.RobotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotLoadRecordInContour robotLoadRecord = (IRobotLoadRecordInContour)iRobotSimpleCase.Records.Create(IRobotLoadRecordType.I_LRT_IN_CONTOUR);
            robotLoadRecord.SetContourPoint(1, a.X + from * dx, a.Y + from * dy, a.Z + from * dz);
            robotLoadRecord.SetContourPoint(2, b.X + from * dx, b.Y + from * dy, b.Z + from * dz);
            robotLoadRecord.SetContourPoint(3, b.X + to * dx, b.Y + to * dy, b.Z + to * dz);
            robotLoadRecord.SetContourPoint(4, a.X + to * dx, a.Y + to * dy, a.Z + to * dz);
            robotLoadRecord.Objects.AddOne(contour);
            // As in CreatePanelLineLoad, value slot 2 takes the weight negated, so it loads downward.
            robotLoadRecord.SetValue(2, -1.0 * load);
        }

        /// <summary>
        /// a and b are opposite corners. The first edge runs along X at a's Y and Z, and the far
        /// edge sits at b's Y and Z. For example, a=(0,0,0) and b=(5,0,3) give (0,0,0), (5,0,0),
        /// (5,0,3), (0,0,3), a vertical wall.
        /// </summary>
        private int CreatePanelAlongX(SNode a, SNode b, string thicknessLabel)
        {
            RobotPointsArray robotPointsArray = (RobotPointsArray)this.RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            robotPointsArray.SetSize(4);
            robotPointsArray.Set(1, a.X, a.Y, a.Z);
            robotPointsArray.Set(2, b.X, a.Y, a.Z);
            robotPointsArray.Set(3, b.X, b.Y, b.Z);
            robotPointsArray.Set(4, a.X, b.Y, b.Z);
            // The free number is read before the contour is created, so the same number can fetch
            // the object and be returned.
            int num = this.structure.Objects.FreeNumber;
            this.structure.Objects.CreateContour(num, robotPointsArray);
            RobotObjObject robotObjObject = (RobotObjObject)this.structure.Objects.Get(num);
            robotObjObject.Main.Attribs.Meshed = 1;
            robotObjObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, thicknessLabel);
            // Runs after the meshing flag and thickness label are set.
            robotObjObject.Initialize();
            return num;
        }

        private int CreatePanelAlongY(SNode a, SNode b, string thicknessLabel)
        {
            RobotPointsArray robotPointsArray = (RobotPointsArray)this.RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            robotPointsArray.SetSize(4);
            robotPointsArray.Set(1, a.X, a.Y, a.Z);
            // The first edge runs along Y here, so the corners wind the opposite way to
            // CreatePanelAlongX.
            robotPointsArray.Set(2, a.X, b.Y, a.Z);
            robotPointsArray.Set(3, b.X, b.Y, b.Z);
            robotPointsArray.Set(4, b.X, a.Y, b.Z);
            int num = this.structure.Objects.FreeNumber;
            this.structure.Objects.CreateContour(num, robotPointsArray);
            RobotObjObject robotObjObject = (RobotObjObject)this.structure.Objects.Get(num);
            robotObjObject.Main.Attribs.Meshed = 1;
            robotObjObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, thicknessLabel);
            robotObjObject.Initialize();
            return num;
        }
    }
}
