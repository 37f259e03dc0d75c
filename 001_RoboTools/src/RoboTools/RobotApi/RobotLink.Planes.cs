/*
 * Builds plane descriptions of Robot structure objects from their definition points and compares
 * two such planes. Each object is looked up by number in the structure this RobotLink holds, and
 * its first, second and last definition points become the three nodes of a GSurface.
 * GetPanelDistance builds two such surfaces, checks them with IsSurfaceParallel and only then
 * measures with GetDistanceFromSurface.
 */
using RoboTools;
using RoboTools.Model;
using RobotOM;

namespace RoboTools.RobotApi
{
	internal partial class RobotLink
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GSurface GetObjectSurface(int objectNumber)
		{
			SNode firstNode = new SNode();
			SNode secondNode = new SNode();
			SNode lastNode = new SNode();
			// The point count is read before any point so that the index of the last point is
			// known.
			RobotObjObject robotObject = (RobotObjObject)structure.Objects.Get(objectNumber);
			int pointCount = GetCollectionCount(robotObject.Main.DefPoints);
			RobotGeoPoint3DCollection points = robotObject.Main.DefPoints;
			RobotGeoPoint3D point = new RobotGeoPoint3D();

			// Points are taken by position from 1 up to pointCount, so for a panel with four
			// corner points the nodes are points 1, 2 and 4; with exactly two points the last node
			// repeats the second.
			point = (RobotGeoPoint3D)points.Get(1);
			firstNode.X = GetPointX(point);
			firstNode.Y = GetPointY(point);
			firstNode.Z = GetPointZ(point);

			point = (RobotGeoPoint3D)points.Get(2);
			secondNode.X = GetPointX(point);
			secondNode.Y = GetPointY(point);
			secondNode.Z = GetPointZ(point);

			point = (RobotGeoPoint3D)points.Get(pointCount);
			lastNode.X = GetPointX(point);
			lastNode.Y = GetPointY(point);
			lastNode.Z = GetPointZ(point);

			// Three points fix the plane, and points between the second and the last are never
			// read, so they do not shape the surface.
			GSurface surface = new GSurface(firstNode, secondNode, lastNode);
			return surface;
		}

		/// <summary>
		/// Returns -1 when the two panel planes are not parallel, otherwise the distance of the
		/// second panel's first point from the first panel's plane.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double GetPanelDistance(int firstObjectNumber, int secondObjectNumber)
		{
			SNode firstStart = new SNode();
			SNode firstMiddle = new SNode();
			SNode firstEnd = new SNode();
			RobotObjObject robotObject = (RobotObjObject)structure.Objects.Get(firstObjectNumber);
			int pointCount = GetCollectionCount(robotObject.Main.DefPoints);
			RobotGeoPoint3DCollection points = robotObject.Main.DefPoints;
			RobotGeoPoint3D point = new RobotGeoPoint3D();

			point = (RobotGeoPoint3D)points.Get(1);
			firstStart.X = GetPointX(point);
			firstStart.Y = point.Y;
			firstStart.Z = GetPointZ(point);

			point = (RobotGeoPoint3D)points.Get(2);
			firstMiddle.X = GetPointX(point);
			firstMiddle.Y = GetPointY(point);
			firstMiddle.Z = GetPointZ(point);

			point = (RobotGeoPoint3D)points.Get(pointCount);
			firstEnd.X = GetPointX(point);
			firstEnd.Y = GetPointY(point);
			firstEnd.Z = point.Z;

			GSurface firstSurface = new GSurface(firstStart, firstMiddle, firstEnd);

			SNode secondStart = new SNode();
			SNode secondMiddle = new SNode();
			SNode secondEnd = new SNode();
			// The first object's variables are reused here, so its point collection and count are
			// replaced by the second object's.
			robotObject = (RobotObjObject)structure.Objects.Get(secondObjectNumber);
			pointCount = GetCollectionCount(robotObject.Main.DefPoints);
			points = robotObject.Main.DefPoints;

			point = (RobotGeoPoint3D)points.Get(1);
			secondStart.X = GetPointX(point);
			secondStart.Y = GetPointY(point);
			secondStart.Z = GetPointZ(point);

			point = (RobotGeoPoint3D)points.Get(2);
			secondMiddle.X = GetPointX(point);
			secondMiddle.Y = GetPointY(point);
			secondMiddle.Z = point.Z;

			point = (RobotGeoPoint3D)points.Get(pointCount);
			secondEnd.X = point.X;
			secondEnd.Y = GetPointY(point);
			secondEnd.Z = GetPointZ(point);

			GSurface secondSurface = new GSurface(secondStart, secondMiddle, secondEnd);

			// The parallel check must come first, because a distance taken from one point says
			// nothing about the spacing of panels that are not parallel.
			if (!IsSurfaceParallel(firstSurface, secondSurface))
			{
				return -1.0;
			}
			// Only secondStart is passed; this relies on the planes being parallel, so any point of the
			// second panel would serve.
			return GetDistanceFromSurface(firstSurface, secondStart);
		}
	}
}
