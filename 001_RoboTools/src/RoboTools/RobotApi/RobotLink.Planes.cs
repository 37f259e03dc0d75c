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
			int pointCount = aba((object)robotObject.Main.DefPoints);
			RobotGeoPoint3DCollection points = (RobotGeoPoint3DCollection)(object)robotObject.Main.DefPoints;
			RobotGeoPoint3D point = new RobotGeoPoint3D();

			// The collection is indexed from 1, so pointCount is the index of the last point.
			point = (RobotGeoPoint3D)points.Get(1);
			firstNode.X = abb((object)point);
			firstNode.Y = abc((object)point);
			firstNode.Z = abd((object)point);

			point = (RobotGeoPoint3D)points.Get(2);
			secondNode.X = abb((object)point);
			secondNode.Y = abc((object)point);
			secondNode.Z = abd((object)point);

			point = (RobotGeoPoint3D)points.Get(pointCount);
			lastNode.X = abb((object)point);
			lastNode.Y = abc((object)point);
			lastNode.Z = abd((object)point);

			GSurface surface = new GSurface(firstNode, secondNode, lastNode);
			return surface;
		}

		/// <summary>
		/// Returns -1 when the two panel planes fail the adm check, otherwise the adl result for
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
			int pointCount = aba((object)robotObject.Main.DefPoints);
			RobotGeoPoint3DCollection points = (RobotGeoPoint3DCollection)(object)robotObject.Main.DefPoints;
			RobotGeoPoint3D point = new RobotGeoPoint3D();

			point = (RobotGeoPoint3D)points.Get(1);
			firstStart.X = abb((object)point);
			firstStart.Y = point.Y;
			firstStart.Z = abd((object)point);

			point = (RobotGeoPoint3D)points.Get(2);
			firstMiddle.X = abb((object)point);
			firstMiddle.Y = abc((object)point);
			firstMiddle.Z = abd((object)point);

			point = (RobotGeoPoint3D)points.Get(pointCount);
			firstEnd.X = abb((object)point);
			firstEnd.Y = abc((object)point);
			firstEnd.Z = point.Z;

			GSurface firstSurface = new GSurface(firstStart, firstMiddle, firstEnd);

			SNode secondStart = new SNode();
			SNode secondMiddle = new SNode();
			SNode secondEnd = new SNode();
			robotObject = (RobotObjObject)(object)structure.Objects.Get(secondObjectNumber);
			pointCount = aba((object)robotObject.Main.DefPoints);
			points = (RobotGeoPoint3DCollection)(object)robotObject.Main.DefPoints;

			point = (RobotGeoPoint3D)points.Get(1);
			secondStart.X = abb((object)point);
			secondStart.Y = abc((object)point);
			secondStart.Z = abd((object)point);

			point = (RobotGeoPoint3D)points.Get(2);
			secondMiddle.X = abb((object)point);
			secondMiddle.Y = abc((object)point);
			secondMiddle.Z = point.Z;

			point = (RobotGeoPoint3D)points.Get(pointCount);
			secondEnd.X = point.X;
			secondEnd.Y = abc((object)point);
			secondEnd.Z = abd((object)point);

			GSurface secondSurface = new GSurface(secondStart, secondMiddle, secondEnd);

			// Callers must test for -1 before using the result as a distance.
			if (!adm((object)firstSurface, (object)secondSurface))
			{
				return -1.0;
			}
			// Only secondStart is passed; this relies on adm having passed, so any point of the
			// second panel would serve.
			return adl((object)firstSurface, (object)secondStart);
		}
	}
}
