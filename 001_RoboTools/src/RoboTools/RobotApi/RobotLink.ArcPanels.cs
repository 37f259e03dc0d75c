/*
 * Creates two meshed panel objects in the structure's object model. Each takes the first free
 * object number, creates a contour there from a point array, and adds arc geometry to it. Both
 * methods use the class's shared structure and RobotApp members, apply the thickness label
 * "THICKNESS" and finish with Initialize then Update. The first appends an arc to the geometry
 * read back from the new object. The second builds a line-and-arc contour in memory and assigns it
 * over the point-array contour.
 */
using System;
using RobotOM;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        /// <summary>
        /// Crée un panneau rectangulaire dans le modele géométrique Robot,
        /// puis ajoute un arc à son contour
        /// </summary>
        public void CreatePanelWithArc()
        {
            // Four corners of a 2 by 1 rectangle in the XY plane, with z always 0.
            int nbPoints = 4;
            RobotPointsArray points = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);

            points.SetSize(nbPoints);
            // Indices run from 1 to nbPoints, tracing (0,0), (0,1), (2,1), (2,0).
            points.Set(1, 0, 0, 0);
            points.Set(2, 0, 1, 0);
            points.Set(3, 2, 1, 0);
            points.Set(4, 2, 0, 0);

            //Attribution du contour à l'objet robot
            int numero = structure.Objects.FreeNumber;
            structure.Objects.CreateContour(numero, points);
            RobotObjObject OObject = (RobotObjObject)structure.Objects.Get(numero);

            RobotGeoSegmentArc SegmentArc = new RobotGeoSegmentArc();
            RobotGeoPoint3D OP1 = new RobotGeoPoint3D();
            RobotGeoPoint3D OP2 = new RobotGeoPoint3D();
            // OP1 is the rectangle corner (2,0), and OP2 at (1,-1) lies below the y=0 edge,
            // outside the rectangle.
            OP1.Set(2, 0, 0);
            OP2.Set(1, -1, 0);
            SegmentArc.Set(OP1, OP2);

            OObject.Main.Attribs.Meshed = 1;
            OObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "THICKNESS"); // type of label

            RobotGeoContour OContour = (RobotGeoContour)OObject.Main.GetGeometry();
            OContour.Add((RobotGeoSegment)SegmentArc);
            // The contour is initialised after the arc is added and before it is assigned back to
            // the object.
            OContour.Initialize();
            // The contour read from the object is handed back to it, as in CreatePanelFromContour.
            OObject.Main.Geometry = (RobotGeoObject)OContour;
            // Initialize then Update, the same order used at the end of CreatePanelFromContour.
            OObject.Initialize();
            OObject.Update();
        }

        /// <summary>
        /// Crée un panneau surfacique à partir d'un contour composé de lignes et d'un arc
        /// </summary>
        public void CreatePanelFromContour()
        {
            // These three points only seed CreateContour, and the object's geometry is later
            // replaced by OContour.
            int nbPoints = 3;
            RobotPointsArray points = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);

            points.SetSize(nbPoints);
            points.Set(1, 0, 1, 0);
            points.Set(2, 1, 0, 0);
            points.Set(3, 0, 0, 0);

            //Création du contour
            RobotGeoContour OContour = new RobotGeoContour();
            RobotGeoSegmentLine OSegLine1 = new RobotGeoSegmentLine();
            RobotGeoSegmentLine OSegLine2 = new RobotGeoSegmentLine();
            RobotGeoSegmentLine OSegLine3 = new RobotGeoSegmentLine();
            RobotGeoSegmentArc SegmentArc = new RobotGeoSegmentArc();

            RobotGeoPoint3D OP1 = new RobotGeoPoint3D();
            RobotGeoPoint3D OP2 = new RobotGeoPoint3D();
            RobotGeoPoint3D OP3 = new RobotGeoPoint3D();
            RobotGeoPoint3D OP4 = new RobotGeoPoint3D();
            RobotGeoPoint3D OP5 = new RobotGeoPoint3D();

            OP1.Set(0, 1, 0);
            OP2.Set(1, 1, 0);
            OP3.Set(1.5, 0.5, 0);
            OP4.Set(1, 0, 0);
            OP5.Set(0, 0, 0);

            // Each line segment gets only its start point P1. In order: a line from (0,1), the arc
            // from (1,1) through (1.5,0.5), a line from (1,0), and a line from (0,0) back toward
            // (0,1).
            OSegLine1.P1 = OP1;
            SegmentArc.Set(OP2, OP3);
            OSegLine2.P1 = OP4;
            OSegLine3.P1 = OP5;

            // The order of Add calls is the order of segments around the outline.
            OContour.Add((RobotGeoSegment)OSegLine1);
            OContour.Add((RobotGeoSegment)SegmentArc);
            OContour.Add((RobotGeoSegment)OSegLine2);
            OContour.Add((RobotGeoSegment)OSegLine3);
            OContour.Initialize();

            //Attribution du contour à l'objet robot
            int numero = structure.Objects.FreeNumber;
            structure.Objects.CreateContour(numero, points);
            RobotObjObject OObject = (RobotObjObject)structure.Objects.Get(numero);

            OObject.Main.Geometry = (RobotGeoObject)OContour;
            OObject.Main.Attribs.Meshed = 1;
            OObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "THICKNESS"); // type of label
            OObject.Initialize();
            OObject.Update();

            //Parcours des segments du contour
            RobotGeoSegmentCollection segments = (RobotGeoSegmentCollection)OContour.Segments;
            // The segment collection is 1-based, so the loop runs from 1 to Count inclusive.
            for (int noSeg = 1; noSeg <= segments.Count; noSeg++)
            {
                RobotGeoSegment segment = (RobotGeoSegment)segments.Get(noSeg);
                if (segment.Type == IRobotGeoSegmentType.I_GST_ARC)
                {
                    RobotGeoSegmentArc arc = (RobotGeoSegmentArc)segments.Get(noSeg);
                }
            }
        }
    }
}
