/*
 * Cuts a rectangular step into the edge of a panel in the Robot model, between the two nodes held
 * in Nodes. The panel's defining points are copied into a new contour, with four extra points
 * inserted on the level edge that holds both nodes. The new panel takes the old panel's thickness
 * label and structural type and is added to the load records that held the old panel. The old
 * panel is then deleted.
 */
using RoboTools;
using RoboTools.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoboTools.RobotApi
{
	internal partial class RobotLink
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CreateProjectedPanelStep(double height, int panelNumber)
		{
			bool edgeFound = false;
			double tolerance = 0.01;
			// Exactly two nodes are needed: they mark the two ends of the step.
			if (Nodes.Count != 2)
			{
				return false;
			}
			SNode startNode = (SNode)Nodes[0];
			SNode endNode = (SNode)Nodes[1];
			oDL delta = new oDL(startNode, endNode);
			// A step whose nodes are closer than tolerance in the summed deltas is rejected before
			// the model is changed.
			if (delta.dLx + delta.dLy < tolerance)
			{
				return false;
			}
			GBar gBar = new GBar();
			RobotOM.RobotObjObject panel = (RobotOM.RobotObjObject)structure.Objects.Get(panelNumber);
			RobotOM.RobotGeoPoint3D point = new RobotOM.RobotGeoPoint3D();
			RobotOM.RobotGeoPoint3D nextPoint = new RobotOM.RobotGeoPoint3D();
			int pointCount = panel.Main.DefPoints.Count;
			RobotOM.RobotGeoPoint3DCollection points = panel.Main.DefPoints;
			RobotOM.RobotPointsArray contour = (RobotOM.RobotPointsArray)RobotApp.CmpntFactory.Create(RobotOM.IRobotComponentType.I_CT_POINTS_ARRAY);
			int extraPoints = 4;
			// The four extra slots hold the step's corners. A rectangle of 4 points gives a
			// contour of 8.
			contour.SetSize(pointCount + extraPoints);
			int offset = 0;

			SNode firstNode = new SNode();
			SNode secondNode = new SNode();
			SNode lastNode = new SNode();
			point = (RobotOM.RobotGeoPoint3D)points.Get(1);
			firstNode.X = point.X;
			firstNode.Y = point.Y;
			firstNode.Z = point.Z;
			point = (RobotOM.RobotGeoPoint3D)points.Get(2);
			secondNode.X = point.X;
			secondNode.Y = point.Y;
			secondNode.Z = point.Z;
			point = (RobotOM.RobotGeoPoint3D)points.Get(pointCount);
			lastNode.X = point.X;
			lastNode.Y = point.Y;
			lastNode.Z = point.Z;
			// The panel's plane is taken from its first, second and last defining points, and both
			// nodes are projected onto it.
			GSurface gSurface = new GSurface(firstNode, secondNode, lastNode);
			startNode = (SNode)GetPointOnSurface(gSurface, startNode);
			endNode = (SNode)GetPointOnSurface(gSurface, endNode);

			double maxZ = point.Z;
			double minZ = point.Z;
			for (int i = 1; i <= pointCount; i++)
			{
				point = (RobotOM.RobotGeoPoint3D)points.Get(i);
				if (point.Z > maxZ)
				{
					maxZ = point.Z;
				}
				if (point.Z < minZ)
				{
					minZ = point.Z;
				}
			}

			// A node at or above the top edge puts the step on the highest level, and height is
			// made negative so the step cuts downward. Anywhere else, the step sits on the lowest
			// level and height is made positive.
			if (startNode.Z >= maxZ)
			{
				startNode.Z = maxZ;
				endNode.Z = maxZ;
				if (height > 0.0)
				{
					height = -height;
				}
			}
			else if (startNode.Z < minZ)
			{
				startNode.Z = minZ;
				endNode.Z = minZ;
				if (height < 0.0)
				{
					height = -height;
				}
			}
			else
			{
				startNode.Z = minZ;
				endNode.Z = minZ;
				if (height < 0.0)
				{
					height = -height;
				}
			}

			for (int j = 1; j <= pointCount; j++)
			{
				point = (RobotOM.RobotGeoPoint3D)points.Get(j);
				contour.Set(j + offset, point.X, point.Y, point.Z);
				// Only edges whose both ends lie on the step's level (within tolerance) are
				// tested. The last point pairs with point 1 to close the contour.
				if (!(Math.Abs(point.Z - startNode.Z) < tolerance))
				{
					continue;
				}
				if (j != pointCount)
				{
					nextPoint = (RobotOM.RobotGeoPoint3D)points.Get(j + 1);
				}
				else
				{
					nextPoint = (RobotOM.RobotGeoPoint3D)points.Get(1);
				}
				if (!(Math.Abs(nextPoint.Z - startNode.Z) < tolerance))
				{
					continue;
				}
				gBar.BarStartNode.X = point.X;
				gBar.BarStartNode.Y = point.Y;
				gBar.BarStartNode.Z = point.Z;
				gBar.BarEndNode.X = nextPoint.X;
				gBar.BarEndNode.Y = nextPoint.Y;
				gBar.BarEndNode.Z = nextPoint.Z;
				// The step goes into the one edge that holds both nodes, also when the start node
				// stands on a corner that two level edges share.
				if (!IsNodeOnBar(gBar, startNode) || !IsNodeOnBar(gBar, endNode))
				{
					continue;
				}
				edgeFound = true;
				// These are plan distances from the edge's first point. The nearer node is
				// inserted first, so the step follows the edge's direction.
				double dxStart = Math.Sqrt(Math.Pow(startNode.X - point.X, 2.0));
				double dyStart = Math.Sqrt(Math.Pow(startNode.Y - point.Y, 2.0));
				double dxEnd = Math.Sqrt(Math.Pow(endNode.X - point.X, 2.0));
				double dyEnd = Math.Sqrt(Math.Pow(endNode.Y - point.Y, 2.0));
				double distStart = Math.Sqrt(Math.Pow(dxStart, 2.0) + Math.Pow(dyStart, 2.0));
				double distEnd = Math.Sqrt(Math.Pow(dxEnd, 2.0) + Math.Pow(dyEnd, 2.0));
				if (distStart < distEnd)
				{
					// For example, on edge 1→2 of a rectangle, slots 2 to 5 get the near node, the
					// near node raised by height, the far node raised by height, and the far node.
					// Point 2 then lands in slot 6.
					contour.Set(j + 1, startNode.X, startNode.Y, startNode.Z);
					contour.Set(j + 2, startNode.X, startNode.Y, startNode.Z + height);
					contour.Set(j + 3, endNode.X, endNode.Y, endNode.Z + height);
					contour.Set(j + 4, endNode.X, endNode.Y, endNode.Z);
				}
				else
				{
					contour.Set(j + 1, endNode.X, endNode.Y, endNode.Z);
					contour.Set(j + 2, endNode.X, endNode.Y, endNode.Z + height);
					contour.Set(j + 3, startNode.X, startNode.Y, startNode.Z + height);
					contour.Set(j + 4, startNode.X, startNode.Y, startNode.Z);
				}
				// Every later defining point is shifted four slots to make room for the step.
				offset = extraPoints;
			}

			if (!edgeFound)
			{
				return false;
			}
			RobotOM.IRobotLabel label = panel.GetLabel(RobotOM.IRobotLabelType.I_LT_PANEL_THICKNESS);
			string name = label.Name;
			int newNumber = structure.Objects.FreeNumber;
			structure.Objects.CreateContour(newNumber, contour);
			RobotOM.RobotObjObject newPanel = (RobotOM.RobotObjObject)structure.Objects.Get(newNumber);
			newPanel.Main.Attribs.Meshed = 1;
			newPanel.SetLabel(RobotOM.IRobotLabelType.I_LT_PANEL_THICKNESS, name);
			newPanel.StructuralType = panel.StructuralType;
			newPanel.Update();
			List<int> list = new List<int>();
			list.Add(newNumber);
			// The new panel inherits the load records of the old one before the old panel is
			// deleted.
			AddTargetsToLoadRecordsContaining(panelNumber, ref list);
			structure.Objects.Delete(panelNumber);
			RefreshView();
			return true;
		}

		/// <summary>
		/// True when the node lies on the bar's line and within its ends in plan (tolerance 0.01).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNodeOnBar(GBar bar, SNode node)
		{
			// The same GBar is refilled with new end nodes for each edge, so CalcVector runs on
			// every call before the two tests.
			bar.CalcVector();
			return bar.IsNodeOnBar(node) && bar.IsNodeInsideBar(node);
		}
	}
}
