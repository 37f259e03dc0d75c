/*
 * Turns a Robot contour panel into a line load. ReadPanel copies the panel's outline, thickness,
 * material name and density into a GPanel. CreatePanelLineLoad then deletes the panel, puts a
 * two-point polyline in its place and adds a linear-on-edges load record to a simple load case. A
 * caller needs a case number before that call, from GetCaseNumber (lookup by name) or CreateCase
 * (new case). The methods share the partial class's structure and RobotApp members, and the panel
 * must be read before it is deleted.
 */
using System.Runtime.CompilerServices;
using RobotOM;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCaseNumber(string caseName)
        {
            IRobotCaseServer iRobotCaseServer = structure.Cases;
            IRobotCaseCollection iRobotCaseCollection = iRobotCaseServer.GetAll();
            int count = iRobotCaseCollection.Count;

            // Robot collections are 1-based, so the loop runs from 1 up to and including Count.
            for (int i = 1; i <= count; i++)
            {
                IRobotCase iRobotCase = (IRobotCase)iRobotCaseCollection.Get(i);
                // Only simple cases can match; combinations and other case types are skipped.
                if (iRobotCase.Type != IRobotCaseType.I_CT_SIMPLE)
                {
                    continue;
                }

                IRobotSimpleCase iRobotSimpleCase = (IRobotSimpleCase)iRobotCaseCollection.Get(i);
                // If several simple cases share the name, the first one in collection order wins.
                if (caseName == iRobotSimpleCase.Name)
                {
                    return iRobotSimpleCase.Number;
                }
            }
            // -1 means no simple case has this name.
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreatePanelLineLoad(int panelNumber, int caseNumber, double density)
        {
            GPanel gPanel = new GPanel();
            ReadPanel(panelNumber, ref gPanel);
            // A density of zero or less keeps the material density that ReadPanel found.
            if (density > 0.0)
            {
                gPanel.density = density;
            }
            // Calc runs once the density is settled and before Start, End and loadLineForce are
            // read below.
            gPanel.Calc();

            RobotPointsArray robotPointsArray = new RobotPointsArray();
            // The array is 1-based: its two slots are 1 and 2.
            robotPointsArray.SetSize(2);
            robotPointsArray.Set(1, gPanel.Start.X, gPanel.Start.Y, gPanel.Start.Z);
            robotPointsArray.Set(2, gPanel.End.X, gPanel.End.Y, gPanel.End.Z);

            // The panel is deleted before the free object number is read, so the new polyline
            // may take the panel's number.
            DeleteObject(panelNumber);

            int objectNumber = structure.Objects.FreeNumber;
            structure.Objects.CreatePolyline(objectNumber, robotPointsArray);

            IRobotCaseServer iRobotCaseServer = RobotApp.Project.Structure.Cases;
            IRobotSimpleCase iRobotSimpleCase = (IRobotSimpleCase)iRobotCaseServer.Get(caseNumber);
            RobotLoadRecord robotLoadRecord = (RobotLoadRecord)iRobotSimpleCase.Records.Create(IRobotLoadRecordType.I_LRT_LINEAR_ON_EDGES);
            robotLoadRecord.Objects.AddOne(objectNumber);
            // The force is stored with its sign flipped, so a loadLineForce of 12.5 is written as
            // -12.5.
            robotLoadRecord.SetValue(2, -1.0 * gPanel.loadLineForce);
            return objectNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreateCase(string caseName)
        {
            IRobotCaseServer iRobotCaseServer = RobotApp.Project.Structure.Cases;
            // The case takes the next free number. Names are not checked for duplicates, so
            // GetCaseNumber would return only the first case with a given name.
            int caseNumber = iRobotCaseServer.FreeNumber;
            iRobotCaseServer.CreateSimple(caseNumber, caseName, IRobotCaseNature.I_CN_EXPLOATATION, IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR);
            return caseNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadPanel(int panelNumber, ref GPanel panel)
        {
            RobotObjObject robotObjObject = (RobotObjObject)this.structure.Objects.Get(panelNumber);
            IRobotLabel iRobotLabel = robotObjObject.GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS);

            // If the object's geometry is not a contour, the method returns and leaves the panel
            // untouched.
            if (robotObjObject.Main.GetGeometry().Type != IRobotGeoObjectType.I_GOT_CONTOUR)
            {
                return;
            }

            RobotGeoContour robotGeoContour = (RobotGeoContour)robotObjObject.Main.GetGeometry();
            RobotGeoSegmentCollection robotGeoSegmentCollection = (RobotGeoSegmentCollection)robotGeoContour.Segments;

            // Each segment adds its start point P1, so n segments give n outline points.
            for (int i = 1; i <= robotGeoSegmentCollection.Count; i++)
            {
                RobotGeoSegment robotGeoSegment = (RobotGeoSegment)robotGeoSegmentCollection.Get(i);
                SNode sNode = new SNode();
                sNode.X = robotGeoSegment.P1.X;
                sNode.Y = robotGeoSegment.P1.Y;
                sNode.Z = robotGeoSegment.P1.Z;
                panel.Points.Add(sNode);
            }

            // The first point is added again to close the ring: a 4-segment contour yields 5
            // points, and the last one equals the first.
            RobotGeoSegment robotGeoSegment2 = (RobotGeoSegment)robotGeoSegmentCollection.Get(1);
            SNode sNode2 = new SNode();
            sNode2.X = robotGeoSegment2.P1.X;
            sNode2.Y = robotGeoSegment2.P1.Y;
            sNode2.Z = robotGeoSegment2.P1.Z;
            panel.Points.Add(sNode2);
            panel.th = 0.25;

            IRobotThicknessData robotThicknessData = (RobotThicknessData)iRobotLabel.Data;
            panel.MaterialName = robotThicknessData.MaterialName;
            // Homogeneous thickness uses ThickConst; any other type is read as orthotropic data
            // and uses H.
            if (robotThicknessData.ThicknessType == IRobotThicknessType.I_TT_HOMOGENEOUS)
            {
                IRobotThicknessHomoData robotThicknessHomoData = (RobotThicknessHomoData)robotThicknessData.Data;
                panel.th = robotThicknessHomoData.ThickConst;
            }
            else
            {
                IRobotThicknessOrthoData robotThicknessOrthoData = (RobotThicknessOrthoData)robotThicknessData.Data;
                panel.th = robotThicknessOrthoData.H;
            }

            RobotMaterialQuantitySurvey materials = structure.QuantitySurvey.Materials;
            // The loop does not stop at a match, so if several entries match, the last one sets
            // the density. If none match, the panel keeps its previous density.
            for (int i = 1; i <= materials.Count; i++)
            {
                string text = materials.GetName(i);
                if (text == panel.MaterialName)
                {
                    IRobotLabel iRobotLabel2 = structure.Labels.Get(IRobotLabelType.I_LT_BAR_MATERIAL, materials.GetName(i));
                    RobotMaterialData robotMaterialData = (RobotMaterialData)iRobotLabel2.Data;
                    panel.density = robotMaterialData.RO;
                }
            }
        }
    }
}
