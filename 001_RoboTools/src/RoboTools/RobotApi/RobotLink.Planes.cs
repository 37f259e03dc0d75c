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
			RobotObjObject robotObject = (RobotObjObject)(object)structure.Objects.Get(objectNumber);
			int pointCount = GetCollectionCount((object)robotObject.Main.DefPoints);
			RobotGeoPoint3DCollection points = (RobotGeoPoint3DCollection)(object)robotObject.Main.DefPoints;
			RobotGeoPoint3D point = new RobotGeoPoint3D();

			// The collection is indexed from 1, so pointCount is the index of the last point.
			point = (RobotGeoPoint3D)points.Get(1);
			firstNode.X = GetPointX((object)point);
			firstNode.Y = GetPointY((object)point);
			firstNode.Z = GetPointZ((object)point);

			point = (RobotGeoPoint3D)points.Get(2);
			secondNode.X = GetPointX((object)point);
			secondNode.Y = GetPointY((object)point);
			secondNode.Z = GetPointZ((object)point);

			point = (RobotGeoPoint3D)points.Get(pointCount);
			lastNode.X = GetPointX((object)point);
			lastNode.Y = GetPointY((object)point);
			lastNode.Z = GetPointZ((object)point);

			GSurface surface = new GSurface(firstNode, secondNode, lastNode);
			return surface;
		}

		/// <summary>
		/// Returns -1 when the two panel planes fail the IsSurfaceParallel check, otherwise the GetDistanceFromSurface result for
		/// the second panel's first point against the first panel's plane.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double GetPanelDistance(int firstObjectNumber, int secondObjectNumber)
		{
			SNode firstStart = new SNode();
			SNode firstMiddle = new SNode();
			SNode firstEnd = new SNode();
			// Each panel reduces to a plane through its first, second and last outline points; the
			// other points are not read.
			RobotObjObject robotObject = (RobotObjObject)(object)structure.Objects.Get(firstObjectNumber);
			int pointCount = GetCollectionCount((object)robotObject.Main.DefPoints);
			RobotGeoPoint3DCollection points = (RobotGeoPoint3DCollection)(object)robotObject.Main.DefPoints;
			RobotGeoPoint3D point = new RobotGeoPoint3D();

			point = (RobotGeoPoint3D)points.Get(1);
			firstStart.X = GetPointX((object)point);
			firstStart.Y = point.Y;
			firstStart.Z = GetPointZ((object)point);

			point = (RobotGeoPoint3D)points.Get(2);
			firstMiddle.X = GetPointX((object)point);
			firstMiddle.Y = GetPointY((object)point);
			firstMiddle.Z = GetPointZ((object)point);

			point = (RobotGeoPoint3D)points.Get(pointCount);
			firstEnd.X = GetPointX((object)point);
			firstEnd.Y = GetPointY((object)point);
			firstEnd.Z = point.Z;

			GSurface firstSurface = new GSurface(firstStart, firstMiddle, firstEnd);

			SNode secondStart = new SNode();
			SNode secondMiddle = new SNode();
			SNode secondEnd = new SNode();
			robotObject = (RobotObjObject)(object)structure.Objects.Get(secondObjectNumber);
			pointCount = GetCollectionCount((object)robotObject.Main.DefPoints);
			points = (RobotGeoPoint3DCollection)(object)robotObject.Main.DefPoints;

			point = (RobotGeoPoint3D)points.Get(1);
			secondStart.X = GetPointX((object)point);
			secondStart.Y = GetPointY((object)point);
			secondStart.Z = GetPointZ((object)point);

			point = (RobotGeoPoint3D)points.Get(2);
			secondMiddle.X = GetPointX((object)point);
			secondMiddle.Y = GetPointY((object)point);
			secondMiddle.Z = point.Z;

			point = (RobotGeoPoint3D)points.Get(pointCount);
			secondEnd.X = point.X;
			secondEnd.Y = GetPointY((object)point);
			secondEnd.Z = GetPointZ((object)point);

			GSurface secondSurface = new GSurface(secondStart, secondMiddle, secondEnd);

			// Callers must test for -1 before using the result as a distance.
			if (!IsSurfaceParallel((object)firstSurface, (object)secondSurface))
			{
				return -1.0;
			}
			// Only secondStart is passed; this relies on IsSurfaceParallel having passed, so any point of the
			// second panel would serve.
			return GetDistanceFromSurface((object)firstSurface, (object)secondStart);
		}
	}
}
