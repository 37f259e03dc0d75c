using RobotOM;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
	/// <summary>
	/// Summary description for FemMkContour.
	/// </summary>
	partial class RobotLink
	{
		public int CreatePlateContour(SNode point, double dx, double dy, string thick)
		{
			// create contour
			RobotPointsArray p = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
			p.SetSize(4);

			// The next free object number is used as the new object number, so it must be read
			// before the contour is created.
			int num = structure.Objects.FreeNumber;
			// set points coordinates
			p.Set(1, point.X - 0.5 * dx, point.Y - 0.5 * dy, point.Z);
			p.Set(2, point.X - 0.5 * dx, point.Y + 0.5 * dy, point.Z);
			p.Set(3, point.X + 0.5 * dx, point.Y + 0.5 * dy, point.Z);
			p.Set(4, point.X + 0.5 * dx, point.Y - 0.5 * dy, point.Z);

			structure.Objects.CreateContour(num, p);

			RobotObjObject obj = (RobotObjObject)structure.Objects.Get(num);
			obj.Main.Attribs.Meshed=1;

			// set plate thickness
			obj.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, thick);

			// Initialize is called after the mesh flag and thickness are set so that both apply to
			// the new plate.
			obj.Initialize();

			return num;
		}

		/// <summary>
		/// Create (it imply deleting of the old object) a 
		/// countour from the startPlate and targetPlate contours
		/// </summary>
		public void CreateMatchingContour(int startPlateId, int targetPlateId)
		{
			RobotObjObject source = (RobotObjObject)structure.Objects.Get(startPlateId);
			int numSourceCountour = source.Main.DefPoints.Count;

			RobotObjObject target = (RobotObjObject)structure.Objects.Get(targetPlateId);
			int numTargetContour = target.Main.DefPoints.Count;

			RobotGeoPoint3DCollection points = source.Main.DefPoints;
			RobotGeoPoint3DCollection targetPoints = target.Main.DefPoints;

			// points collection
			RobotPointsArray p = (RobotPointsArray)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
			p.SetSize(numSourceCountour + numTargetContour);

			// update points of source contour
			for (int i = 1; i <= numSourceCountour; i++)
			{
				RobotGeoPoint3D point = (RobotGeoPoint3D)points.Get(i);
				p.Set(i, point.X, point.Y, point.Z);
			}

			// points of new contour from target
			for (int i = 1; i <= numTargetContour; i++)
			{
				RobotGeoPoint3D point = (RobotGeoPoint3D)targetPoints.Get(i);
				// Target points follow the source points, filling positions numSourceCountour+1
				// onward so the two outlines never overlap in the array.
				p.Set(i + numSourceCountour, point.X, point.Y, point.Z);
			}

			// label of the source
			IRobotLabel label = source.GetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS);
			// The name is read before the source is deleted, since the new plate takes its
			// thickness label.
			string name = label.Name;

			// create the contour
			int num = structure.Objects.FreeNumber;
			structure.Objects.CreateContour(num, p);

			// set label of the source
			RobotObjObject newPlate = (RobotObjObject)structure.Objects.Get(num);
			newPlate.Main.Attribs.Meshed=1;
			newPlate.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, name);
			newPlate.Initialize();

			// delete source
			structure.Objects.Delete(startPlateId);
		}
		
		public double GetNodeDistanceToPanel(SNode node, int panelId)
		{
			SNode startPoint = new SNode();
			SNode endPoint = new SNode();
			SNode nextPoint = new SNode();

			RobotObjObject panel = (RobotObjObject)structure.Objects.Get(panelId);
			int count = panel.Main.DefPoints.Count;
			RobotGeoPoint3DCollection points = panel.Main.DefPoints;

			startPoint.X = ((RobotGeoPoint3D)points.Get(1)).X;
			startPoint.Y = ((RobotGeoPoint3D)points.Get(1)).Y;
			startPoint.Z = ((RobotGeoPoint3D)points.Get(1)).Z;

			endPoint.X = ((RobotGeoPoint3D)points.Get(2)).X;
			endPoint.Y = ((RobotGeoPoint3D)points.Get(2)).Y;
			endPoint.Z = ((RobotGeoPoint3D)points.Get(2)).Z;

			nextPoint.X = ((RobotGeoPoint3D)points.Get(count)).X;
			nextPoint.Y = ((RobotGeoPoint3D)points.Get(count)).Y;
			nextPoint.Z = ((RobotGeoPoint3D)points.Get(count)).Z;
			// The plane comes from the first, second and last outline points, so the plate needs
			// at least three of them and they must not lie on one line.
			return new GSurface(startPoint, endPoint, nextPoint).DlPointFromSurface(node);
		}
	}
}
