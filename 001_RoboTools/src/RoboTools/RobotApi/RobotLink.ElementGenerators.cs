/*
 * Builds one meshed panel object in the Robot model from a fixed four-segment contour, then scans
 * a segment collection for arcs. CreateEEObject takes a free object number, fills the contour from
 * the new object's own geometry, assigns it back, then initializes and updates the object.
 * ProcessArcSegments repeats the arc scan on any collection passed in.
 */
using System;
using RobotOM;
using System.Windows.Forms;
using System.IO;

namespace RoboTools.RobotApi
{
	partial class RobotLink
	{
		public void CreateEEObject()
		{


			int eeObjectNum;
			RobotGeoContour CurrEEContour;
			RobotObjObject CurrEEObject;
			RobotGeoSegment EESegLine, EESegLine1, EESegLine2;
			RobotGeoSegmentArc EESegArc;
			RobotGeoPoint3D EEStartPoint, EEEndPoint, EEArcPointStart, EEArcPointEnd, EEArcPointMiddle;
			RobotGeoSegmentCollection RCollection;
			int j;
			RobotGeoSegment RoboGeoSegment;
			RobotGeoSegmentArc RoboGeoSegmentArc;

			// The number is read before Create so the new object takes it.
			eeObjectNum = structure.Objects.FreeNumber;

			CurrEEContour = new RobotGeoContour();

			CurrEEObject = structure.Objects.Create(eeObjectNum);

			EESegLine = (RobotGeoSegment)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_SEGMENT);
			EESegLine1 = (RobotGeoSegment)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_SEGMENT);
			EESegLine2 = (RobotGeoSegment)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_SEGMENT);
			EESegArc = (RobotGeoSegmentArc)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_SEGMENT_ARC);

			EEStartPoint = (RobotGeoPoint3D)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_POINT_3D);
			EEEndPoint = (RobotGeoPoint3D)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_POINT_3D);
			EEArcPointStart = (RobotGeoPoint3D)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_POINT_3D);
			EEArcPointEnd = (RobotGeoPoint3D)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_POINT_3D);
			EEArcPointMiddle = (RobotGeoPoint3D)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_GEO_POINT_3D);

			// Points are used in contour order: a line from (0,1), an arc set with (1,1) and
			// (1.5,0.5), then lines from (1,0) and (0,0).
			EEStartPoint.Set(0, 1, 0);
			EEEndPoint.Set(1, 1, 0);
			EEArcPointStart.Set(1.5, 0.5, 0);
			EEArcPointEnd.Set(1, 0, 0);
			EEArcPointMiddle.Set(0, 0, 0);

			CurrEEObject.Main.Attribs.Meshed = 1; //set as meshed

			CurrEEObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, "EE_THICKNESS");

			// Replaces the empty contour made above with the object's own geometry, which is
			// filled and assigned back below.
			CurrEEContour = (RobotGeoContour)CurrEEObject.Main.GetGeometry();

			EESegLine.P1 = EEStartPoint;
			EESegArc.Set(EEEndPoint, EEArcPointStart);
			EESegLine1.P1 = EEArcPointEnd;
			EESegLine2.P1 = EEArcPointMiddle;

			CurrEEContour.Add(EESegLine);
			CurrEEContour.Add((RobotGeoSegment)EESegArc);
			CurrEEContour.Add(EESegLine1);
			CurrEEContour.Add(EESegLine2);
			// Initialize runs only after all four segments are added and before the contour
			// becomes the object's geometry.
			CurrEEContour.Initialize();

			CurrEEObject.Main.Geometry = (RobotGeoObject)CurrEEContour;
			CurrEEObject.Initialize();
			CurrEEObject.Update();

			RCollection = (RobotGeoSegmentCollection)CurrEEContour.Segments;
			// The collection is 1-based, so the loop runs from 1 to Count inclusive.
			for (j = 1; j <= RCollection.Count; j++)
			{
				RoboGeoSegment = (RobotGeoSegment)RCollection.Get(j);
				// Arcs are found by Type and fetched again as RobotGeoSegmentArc; other segment
				// types are passed over.
				if (RoboGeoSegment.Type == IRobotGeoSegmentType.I_GST_ARC)
				{
					RoboGeoSegmentArc = (RobotGeoSegmentArc)RCollection.Get(j);
				}
			}
		}

		public void ProcessArcSegments(RobotGeoSegmentCollection CRobSegCol)
		{
			RobotGeoSegment GeoSeg;
			RobotGeoSegmentArc GeoSegArc;
			int i;
			// An empty collection skips the loop entirely.
			for (i = 1; i <= CRobSegCol.Count; i++)
			{
				GeoSeg = (RobotGeoSegment)CRobSegCol.Get(i);
				if (GeoSeg.Type == IRobotGeoSegmentType.I_GST_ARC)
					GeoSegArc = (RobotGeoSegmentArc)CRobSegCol.Get(i);

			}
		}
	}
}
