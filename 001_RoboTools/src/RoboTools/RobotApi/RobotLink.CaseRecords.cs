/*
 * Edits a Robot structure model through the shared `structure` field, so that field must be set
 * before any of these methods is called. The methods copy a source number's load-record membership
 * onto target numbers, fill an empty first load record, test whether a contour is both non-flat
 * and arced, reproject a panel contour onto its surface, and snap contour points to nearby points
 * of other objects. The Robot collection loops run from 1 to Count inclusive.
 */
using System;
using System.Collections.Generic;

namespace RoboTools.RobotApi
{
	internal partial class RobotLink
	{
		/// <summary>
		/// Finds the simple case numbered caseNr. For each of its records whose selection contains
		/// sourceNr, it appends every number in targetNrs to that selection. If no simple case has
		/// that number, nothing changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddTargetsToCaseRecords(Int32 sourceNr, ref List<Int32> targetNrs, Int32 caseNr)
		{
			List<Int32> numbers;
			RobotOM.IRobotCaseServer caseServer;
			RobotOM.IRobotCaseCollection cases;
			Int32 caseCount,caseIndex;
			RobotOM.IRobotCase robotCase;
			RobotOM.IRobotSimpleCase simpleCase;
			Int32 recordIndex,recordCount;
			RobotOM.IRobotLoadRecord record;
			RobotOM.IRobotLoadRecordType recordType;
			RobotOM.RobotSelection selection;
			numbers=new List<Int32>();
			caseServer=structure.Cases;
			cases=caseServer.GetAll();
			caseCount=cases.Count;
			for (caseIndex=1; caseIndex<=caseCount; caseIndex++)
			{
				robotCase=(RobotOM.IRobotCase)cases.Get(caseIndex);
				// Only simple cases carry load records, so other case types are skipped before the
				// cast on the next line.
				if(robotCase.Type != RobotOM.IRobotCaseType.I_CT_SIMPLE)continue;
				simpleCase=(RobotOM.IRobotSimpleCase)cases.Get(caseIndex);
				if(simpleCase.Number != caseNr)continue;
				recordCount=simpleCase.Records.Count;
				for (recordIndex=1; recordIndex<=recordCount; recordIndex++)
				{
					// The list is reused for every record and is cleared here, so numbers from an
					// earlier record cannot match sourceNr.
					numbers.Clear();
					record=simpleCase.Records.Get(recordIndex);
					recordType=record.Type;
					selection=record.Objects;
					// Node-force records are parsed with GetNodeNumbers and all other records with
					// GetObjectNumbers.
					if(recordType != RobotOM.IRobotLoadRecordType.I_LRT_NODE_FORCE)
					{
						GetObjectNumbers(selection.ToText(),ref numbers);
					}
					else
					{
						GetNodeNumbers(selection.ToText(),ref numbers);
					}
					if(!numbers.Exists(delegate(Int32 number){return number == sourceNr;}))continue;
					// When CopyNodeLoads is false, every matching record is extended. When it is
					// true, only node-force records are extended.
					if(CopyNodeLoads==false || recordType == RobotOM.IRobotLoadRecordType.I_LRT_NODE_FORCE)
					{
						foreach (Int32 target in targetNrs)
						{
							record.Objects.AddOne(target);
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds objectNr only when record 1 of case caseNr has an empty selection, and leaves a
		/// record that already lists objects untouched. The case must be a simple case with at
		/// least one record for the cast and the Get(1) call to work.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddObjectToEmptyFirstRecord(Int32 caseNr, Int32 objectNr)
		{
			RobotOM.IRobotCaseServer caseServer;
			RobotOM.IRobotSimpleCase simpleCase;
			RobotOM.IRobotLoadRecord2 record;
			caseServer=structure.Cases;
			simpleCase=(RobotOM.IRobotSimpleCase)caseServer.Get(caseNr);
			record=(RobotOM.IRobotLoadRecord2)simpleCase.Records.Get(1);
			if(record.Objects.Count == 0)
			{
				record.Objects.AddOne(objectNr);
			}
		}
		/// <summary>
		/// Scans the list linearly and returns true at the first equal item. An empty list gives
		/// false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ContainsNumber(Int32 number, ref List<Int32> numbers)
		{
			foreach (Int32 item in numbers)
			{
				if (item == number) 
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns false only when a contour has at least one arc segment and a segment start Z
		/// that differs from the first start Z by more than 0.01. Start Z values of 0, 0 and 0.5
		/// with one arc give false, while the same values with no arc give true. Only P1 of each
		/// segment is checked. Geometry that is not a contour returns true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsContourFlatOrWithoutArc(Int32 objectNr)
		{
			RobotOM.RobotObjObject robotObject;
			RobotOM.RobotGeoContour contour;
			RobotOM.RobotGeoSegmentCollection segments;
			RobotOM.RobotGeoSegment segment;
			Boolean notFlat,hasArc;
			Double level;
			Int32 index;
			segment=null;
			notFlat=false;
			hasArc=false;
			robotObject=(RobotOM.RobotObjObject)structure.Objects.Get(objectNr);
			if(robotObject.Main.GetGeometry().Type != RobotOM.IRobotGeoObjectType.I_GOT_CONTOUR) 
			{
				return true;
			}
			contour=(RobotOM.RobotGeoContour)robotObject.Main.GetGeometry();
			segments=(RobotOM.RobotGeoSegmentCollection)contour.Segments;
			segment=(RobotOM.RobotGeoSegment)segments.Get(1);
			level=segment.P1.Z;
			for (index=1; index<=segments.Count; index++)
			{
				segment=(RobotOM.RobotGeoSegment)segments.Get(index);
				if(Math.Abs(segment.P1.Z-level) > 0.01) 
				{
					notFlat=true;
				}
				if(segment.Type == RobotOM.IRobotGeoSegmentType.I_GST_ARC)
				{
					hasArc=true;
				}
			}
			if (notFlat==true && hasArc==true) 
			{
				return false;
			}
			else 
			{
				return true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RefreshSurface(Int32 objectNr)
		{
			RoboTools.Model.GSurface surface;
			// The contour is projected onto the surface that GetPanelSurface returns for the same
			// object.
			surface =  GetPanelSurface(objectNr);
			ProjectContourOnSurface(objectNr,1.0,surface);
		}
		/// <summary>
		/// Compares every segment start point of objectNr with every segment start point of the
		/// other listed objects, skipping objectNr itself. When the distance is below the
		/// tolerance, it moves the point onto the other point. If several points are in range, the
		/// last one in list and segment order wins. The other objects must have contour geometry
		/// for the casts to work.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SnapContourPoints(Int32 objectNr, ref List<Int32> otherObjectNrs, Double tolerance)
		{
			RobotOM.RobotGeoPoint3D point;
			RobotOM.RobotGeoPoint3D otherPoint;
			RobotOM.RobotObjObject robotObject;
			RobotOM.RobotGeoContour contour;
			RobotOM.RobotGeoSegmentCollection segments;
			RobotOM.RobotGeoSegment segment;
			Int32 segmentCount,segmentIndex;
			RobotOM.RobotObjObject otherObject;
			RobotOM.RobotGeoContour otherContour;
			RobotOM.RobotGeoSegmentCollection otherSegments;
			RobotOM.RobotGeoSegment otherSegment;
			Int32 otherCount,otherIndex;
			robotObject=(RobotOM.RobotObjObject)structure.Objects.Get(objectNr);
			contour = (RobotOM.RobotGeoContour)robotObject.Main.GetGeometry();
			segments=(RobotOM.RobotGeoSegmentCollection)contour.Segments;
			segmentCount=segments.Count;
			for (segmentIndex=1; segmentIndex<= segmentCount; segmentIndex++)
			{
				segment=(RobotOM.RobotGeoSegment)segments.Get(segmentIndex);
				point = segment.P1;
				foreach (Int32 otherNr in otherObjectNrs)
				{
					if(otherNr == objectNr)continue;
					otherObject=(RobotOM.RobotObjObject)structure.Objects.Get(otherNr);
					otherContour = (RobotOM.RobotGeoContour)otherObject.Main.GetGeometry();
					otherSegments=(RobotOM.RobotGeoSegmentCollection)otherContour.Segments;
					otherCount=otherSegments.Count;
					for (otherIndex=1; otherIndex <= otherCount; otherIndex++)
					{
						otherSegment = (RobotOM.RobotGeoSegment)otherSegments.Get(otherIndex);
						otherPoint = otherSegment.P1;
						if (GetDistance(point, otherPoint) < tolerance)
						{
							segment.P1.Set(otherPoint.X, otherPoint.Y, otherPoint.Z);
						}
					}
				}
			}
			// These calls run once, after all points have been moved, so the object is refreshed
			// from its edited contour in one pass.
			robotObject.Initialize();
			robotObject.Update();
		}
	}
}
