/*
 * Marks an axis-aligned rectangular four-point model object with two line segments and a label
 * call. LookForClash reads the object's definition points, picks its top-left, top-right and
 * bottom-right corners by comparing coordinates within Tolerance, and checks that they line up
 * with the X and Y axes. The shorter plan side and the isHorz flag then choose one of four
 * layouts. Segments become polyline objects created through structure.Objects, while DrawLabel has
 * an empty body, so no text reaches the model.
 */
using System;
using System.Runtime.CompilerServices;
using RobotOM;
using RoboTools;

namespace RoboTools.RobotApi
{
	internal partial class RobotLink
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LookForClash(int locObj, double textHeight, double textTopOffset, double addSurcharge, double addClashSize, string scale, bool isHorz)
		{
			RobotObjObject robotObject = (RobotObjObject)structure.Objects.Get(locObj);
			// If none of the four tests below matches, a corner keeps this newly created point.
			RobotGeoPoint3D topLeft = new RobotGeoPoint3D();
			RobotGeoPoint3D topRight = new RobotGeoPoint3D();
			RobotGeoPoint3D bottomRight = new RobotGeoPoint3D();
			RobotGeoPoint3D p1 = new RobotGeoPoint3D();
			RobotGeoPoint3D p2 = new RobotGeoPoint3D();
			RobotGeoPoint3D p3 = new RobotGeoPoint3D();
			RobotGeoPoint3D p4 = new RobotGeoPoint3D();
			int pointCount = GetCollectionCount(robotObject.Main.DefPoints);
			// This guard runs before any Get call, so Get(1) to Get(4) below always address
			// existing points.
			if (pointCount != 4)
			{
				return false;
			}
			RobotGeoPoint3DCollection punktyElementu = robotObject.Main.DefPoints;
			// Each corner search tests p1 to p4 in order, so on ties within Tolerance the
			// lowest-numbered point wins. For points (0,0), (0,1), (1,1) and (1,0), p2 becomes
			// top-left, p3 top-right and p4 bottom-right.
			p1 = (RobotGeoPoint3D)punktyElementu.Get(1);
			p2 = (RobotGeoPoint3D)punktyElementu.Get(2);
			p3 = (RobotGeoPoint3D)punktyElementu.Get(3);
			p4 = (RobotGeoPoint3D)punktyElementu.Get(4);

			// Corner with the smallest X and the largest Y
			if (GetPointX(p1) <= GetPointX(p2) + Tolerance && GetPointX(p1) <= GetPointX(p3) + Tolerance && GetPointX(p1) <= p4.X + Tolerance
				&& GetPointY(p1) + Tolerance >= GetPointY(p2) && GetPointY(p1) + Tolerance >= GetPointY(p3) && GetPointY(p1) + Tolerance >= GetPointY(p4))
			{
				topLeft = (RobotGeoPoint3D)punktyElementu.Get(1);
			}
			else if (GetPointX(p2) <= GetPointX(p1) + Tolerance && GetPointX(p2) <= GetPointX(p3) + Tolerance && GetPointX(p2) <= GetPointX(p4) + Tolerance
				&& p2.Y + Tolerance >= GetPointY(p1) && GetPointY(p2) + Tolerance >= GetPointY(p3) && GetPointY(p2) + Tolerance >= GetPointY(p4))
			{
				topLeft = (RobotGeoPoint3D)punktyElementu.Get(2);
			}
			else if (GetPointX(p3) <= GetPointX(p1) + Tolerance && GetPointX(p3) <= GetPointX(p2) + Tolerance && GetPointX(p3) <= p4.X + Tolerance
				&& GetPointY(p3) + Tolerance >= GetPointY(p1) && GetPointY(p3) + Tolerance >= GetPointY(p2) && GetPointY(p3) + Tolerance >= GetPointY(p4))
			{
				topLeft = (RobotGeoPoint3D)punktyElementu.Get(3);
			}
			else if (GetPointX(p4) <= GetPointX(p1) + Tolerance && GetPointX(p4) <= GetPointX(p2) + Tolerance && GetPointX(p4) <= GetPointX(p3) + Tolerance
				&& GetPointY(p4) + Tolerance >= GetPointY(p1) && GetPointY(p4) + Tolerance >= GetPointY(p2) && GetPointY(p4) + Tolerance >= GetPointY(p3))
			{
				topLeft = (RobotGeoPoint3D)punktyElementu.Get(4);
			}

			// Corner with the largest X and the largest Y
			if (GetPointX(p1) + Tolerance >= GetPointX(p2) && GetPointX(p1) + Tolerance >= GetPointX(p3) && p1.X + Tolerance >= p4.X
				&& GetPointY(p1) + Tolerance >= GetPointY(p2) && GetPointY(p1) + Tolerance >= GetPointY(p3) && GetPointY(p1) + Tolerance >= GetPointY(p4))
			{
				topRight = (RobotGeoPoint3D)punktyElementu.Get(1);
			}
			else if (GetPointX(p2) + Tolerance >= GetPointX(p1) && GetPointX(p2) + Tolerance >= p3.X && GetPointX(p2) + Tolerance >= GetPointX(p4)
				&& p2.Y + Tolerance >= GetPointY(p1) && p2.Y + Tolerance >= GetPointY(p3) && GetPointY(p2) + Tolerance >= p4.Y)
			{
				topRight = (RobotGeoPoint3D)punktyElementu.Get(2);
			}
			else if (GetPointX(p3) + Tolerance >= GetPointX(p1) && GetPointX(p3) + Tolerance >= GetPointX(p2) && GetPointX(p3) + Tolerance >= GetPointX(p4)
				&& GetPointY(p3) + Tolerance >= GetPointY(p1) && p3.Y + Tolerance >= GetPointY(p2) && GetPointY(p3) + Tolerance >= GetPointY(p4))
			{
				topRight = (RobotGeoPoint3D)punktyElementu.Get(3);
			}
			else if (GetPointX(p4) + Tolerance >= p1.X && GetPointX(p4) + Tolerance >= GetPointX(p2) && GetPointX(p4) + Tolerance >= GetPointX(p3)
				&& GetPointY(p4) + Tolerance >= p1.Y && GetPointY(p4) + Tolerance >= GetPointY(p2) && GetPointY(p4) + Tolerance >= p3.Y)
			{
				topRight = (RobotGeoPoint3D)punktyElementu.Get(4);
			}

			// Corner with the largest X and the smallest Y
			if (p1.X + Tolerance >= p2.X && GetPointX(p1) + Tolerance >= GetPointX(p3) && GetPointX(p1) + Tolerance >= GetPointX(p4)
				&& GetPointY(p1) <= GetPointY(p2) + Tolerance && GetPointY(p1) <= GetPointY(p3) + Tolerance && GetPointY(p1) <= GetPointY(p4) + Tolerance)
			{
				bottomRight = (RobotGeoPoint3D)punktyElementu.Get(1);
			}
			else if (GetPointX(p2) + Tolerance >= GetPointX(p1) && GetPointX(p2) + Tolerance >= p3.X && GetPointX(p2) + Tolerance >= GetPointX(p4)
				&& GetPointY(p2) <= GetPointY(p1) + Tolerance && GetPointY(p2) <= GetPointY(p3) + Tolerance && GetPointY(p2) <= GetPointY(p4) + Tolerance)
			{
				bottomRight = (RobotGeoPoint3D)punktyElementu.Get(2);
			}
			else if (GetPointX(p3) + Tolerance >= GetPointX(p1) && GetPointX(p3) + Tolerance >= GetPointX(p2) && GetPointX(p3) + Tolerance >= GetPointX(p4)
				&& GetPointY(p3) <= GetPointY(p1) + Tolerance && GetPointY(p3) <= GetPointY(p2) + Tolerance && GetPointY(p3) <= GetPointY(p4) + Tolerance)
			{
				bottomRight = (RobotGeoPoint3D)punktyElementu.Get(3);
			}
			else if (GetPointX(p4) + Tolerance >= GetPointX(p1) && GetPointX(p4) + Tolerance >= p2.X && GetPointX(p4) + Tolerance >= p3.X
				&& GetPointY(p4) <= GetPointY(p1) + Tolerance && GetPointY(p4) <= GetPointY(p2) + Tolerance && GetPointY(p4) <= p3.Y + Tolerance)
			{
				bottomRight = (RobotGeoPoint3D)punktyElementu.Get(4);
			}

			// Only three corners are used, so the bottom-left corner is never looked for.
			p1 = topLeft;
			p2 = topRight;
			p3 = bottomRight;
			// Rectangle check: the two top corners must share Y and the two right corners must
			// share X, each within Tolerance. A rotated or skewed quad fails here and nothing is
			// drawn.
			if (Math.Abs(GetPointY(p1) - GetPointY(p2)) > Tolerance)
			{
				return false;
			}
			if (Math.Abs(p2.X - GetPointX(p3)) > Tolerance)
			{
				return false;
			}

			// Width is the top edge and height the right edge. For corners (0,2), (3,2) and (3,0),
			// width is 3 and height is 2, so the height branch below runs.
			double width = this.PlanDistance(p1, p2);
			double height = this.PlanDistance(p2, p3);
			SNode textPoint = new SNode();
			SNode start1 = new SNode();
			SNode end1 = new SNode();
			SNode start2 = new SNode();
			SNode end2 = new SNode();
			double size;
			// Equal sides fail this test and take the height branch.
			if (width < height)
			{
				size = width;
				if (isHorz)
				{
					// The horizontal layout anchors the label at the bottom-right corner, and the
					// vertical layout anchors it at the top-left corner.
					textPoint.X = p3.X;
					textPoint.Y = GetPointY(p3);
					textPoint.Z = GetPointZ(p3) - textTopOffset;
					start1.X = GetPointX(p3) - addClashSize;
					start1.Y = GetPointY(p3) + addSurcharge;
					start1.Z = GetPointZ(p1) - textTopOffset;
					// end1 and end2 both land on the midpoint of the top edge. With the top edge
					// running from X 0 to X 2, both get X 1.
					end1.X = GetPointX(p1) + 0.5 * width;
					end1.Y = p1.Y;
					end1.Z = GetPointZ(p1) - textHeight;
					start2.X = GetPointX(p1) + addClashSize;
					start2.Y = GetPointY(p3) + addSurcharge;
					start2.Z = GetPointZ(p1) - textTopOffset;
					end2.X = GetPointX(p2) - 0.5 * width;
					end2.Y = GetPointY(p1);
					end2.Z = GetPointZ(p1);
					// The sign flips reach only the DrawLabel arguments, because addSurcharge has
					// already been used for the coordinates above.
					size = -size;
					addSurcharge = -addSurcharge;
				}
				else
				{
					textPoint.X = GetPointX(p1);
					textPoint.Y = GetPointY(p1);
					textPoint.Z = GetPointZ(p1) - textTopOffset;
					start1.X = p1.X + addClashSize;
					start1.Y = GetPointY(p3);
					start1.Z = GetPointZ(p1) - textHeight;
					// end1 and start2 share X and Y at the top edge's midpoint, moved down in Y by
					// addSurcharge, so the two segments meet there.
					end1.X = GetPointX(p1) + 0.5 * width;
					end1.Y = GetPointY(p1) - addSurcharge;
					end1.Z = GetPointZ(p1) - textTopOffset;
					start2.X = GetPointX(p1) + 0.5 * width;
					start2.Y = GetPointY(p1) - addSurcharge;
					start2.Z = p1.Z - textTopOffset;
					end2.X = GetPointX(p2) - addClashSize;
					end2.Y = GetPointY(p3);
					end2.Z = GetPointZ(p1);
				}
				// In this branch the label takes size before surcharge. The height branch passes
				// them in the opposite order, and its lines are drawn with DrawMarkLine instead of
				// DrawLine.
				this.DrawLabel(textPoint, size, addSurcharge, scale);
				this.DrawLine(start1, end1, scale);
				this.DrawLine(start2, end2, scale);
				return true;
			}

			// Here both segments reach the midpoint of the right edge in Y. With p1.Y at 4 and
			// p3.Y at 0, p1.Y minus half the height and p3.Y plus half the height both give 2.
			size = height;
			if (isHorz)
			{
				textPoint.X = p3.X;
				textPoint.Y = GetPointY(p3);
				textPoint.Z = p3.Z - textTopOffset;
				start1.X = GetPointX(p2) - addSurcharge;
				start1.Y = GetPointY(p2) - addClashSize;
				start1.Z = GetPointZ(p2) - textTopOffset;
				end1.X = GetPointX(p1);
				end1.Y = GetPointY(p1) - 0.5 * height;
				end1.Z = p2.Z - textHeight;
				start2.X = GetPointX(p3) - addSurcharge;
				start2.Y = p3.Y + 0.5 * height;
				start2.Z = GetPointZ(p1) - textTopOffset;
				end2.X = GetPointX(p1);
				end2.Y = GetPointY(p3) + addClashSize;
				end2.Z = GetPointZ(p1);
				// As in the width branch, these negations affect only the label arguments.
				size = -size;
				addSurcharge = -addSurcharge;
			}
			else
			{
				textPoint.X = p1.X;
				textPoint.Y = p1.Y;
				textPoint.Z = GetPointZ(p1) - textTopOffset;
				start1.X = GetPointX(p1) + addSurcharge;
				start1.Y = GetPointY(p1) - addClashSize;
				start1.Z = GetPointZ(p1) - textTopOffset;
				end1.X = GetPointX(p2);
				// end1 and start2 share Y at the right edge's midpoint but differ in X, since p2.X
				// and p1.X plus addSurcharge are different values.
				end1.Y = GetPointY(p2) - 0.5 * height;
				end1.Z = p2.Z - textHeight;
				start2.X = p1.X + addSurcharge;
				start2.Y = GetPointY(p1) - 0.5 * height;
				start2.Z = GetPointZ(p1) - textTopOffset;
				end2.X = GetPointX(p3);
				end2.Y = GetPointY(p3) + addClashSize;
				end2.Z = p1.Z;
			}
			this.DrawLabel(textPoint, addSurcharge, size, scale);
			this.DrawMarkLine(start1, end1, scale);
			this.DrawMarkLine(start2, end2, scale);
			return true;
		}

		/// <summary>Plan distance between two points.</summary>
		private double PlanDistance(RobotGeoPoint3D a, RobotGeoPoint3D b)
		{
			// Z is ignored, so a sloped edge is measured by its plan projection.
			return System.Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
		}

		/// <summary>
		/// Draws a mark from start to end as a polyline object in the model; the scale text is not
		/// kept there. DrawMarkLine draws the same way.
		/// </summary>
		private void DrawLine(SNode start, SNode end, string scale)
		{
			// The points array is filled from index 1, matching the two Set calls below.
			RobotPointsArray points = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
			points.SetSize(2);
			points.Set(1, start.X, start.Y, start.Z);
			points.Set(2, end.X, end.Y, end.Z);
			// The polyline takes whatever object number FreeNumber reports when this line runs.
			structure.Objects.CreatePolyline(structure.Objects.FreeNumber, points);
		}

		private void DrawMarkLine(SNode start, SNode end, string scale)
		{
			// scale is passed through unchanged, and DrawLine does not read it either.
			DrawLine(start, end, scale);
		}

		/// <summary>
		/// The label of a mark: the host model has no text object, so nothing is written.
		/// </summary>
		private void DrawLabel(SNode point, double first, double second, string scale)
		{
		}
	}
}
