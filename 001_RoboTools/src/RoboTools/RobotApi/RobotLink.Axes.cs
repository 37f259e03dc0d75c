/*
 * Reads and moves axes of the selected cartesian axis grid in the Robot model, and moves geometry
 * that lies on an axis along with it. selectedGridIndex picks the grid, and Direction picks its X,
 * Y or Z sequence list, with any other direction treated as X. AxisIndex picks the axis that
 * GetAxisPosition reads. MoveAxis rebuilds the whole sequence list from the changed spacings,
 * while MoveNode and MoveContourPoints shift single nodes and contour points whose coordinate lies
 * within Tolerance of the old position. GetContourPoints copies an object's definition points out
 * to an SNode list, and CreateHoleContour builds a new contour object with meshing set to 0 from
 * such a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RoboTools;
using RoboTools.Model;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        // Whether an axis grid stands at the chosen index, and whether it is the cartesian kind that
        // GetAxisPosition and MoveAxis read.
        public bool HasSelection() { return RobotApp != null && selectedGridIndex < RobotApp.Project.AxisMngr.Count; }
        /// <summary>
        /// The grid manager is numbered from 1 while selectedGridIndex counts from 0, hence the +1.
        /// HasSelection bounds the same index against Count.
        /// </summary>
        public bool IsSelectionValid { get { return RobotApp.Project.AxisMngr.Get(selectedGridIndex + 1) is RobotOM.IRobotStructuralAxisGridCartesian; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetAxisPosition()
        {
            double result = 0.0;
            RobotOM.IRobotStructuralAxisGridMngr axisMngr = this.RobotApp.Project.AxisMngr;
            RobotOM.IRobotStructuralAxisGrid axisGrid = axisMngr.Get(this.selectedGridIndex + 1);
            // The cast throws when the selected grid is not cartesian, so IsSelectionValid should
            // hold before this method is called. MoveAxis makes the same cast.
            RobotOM.IRobotStructuralAxisGridCartesian axisGridCartesian = (RobotOM.IRobotStructuralAxisGridCartesian)axisGrid;
            RobotOM.IRobotStructuralAxisSequenceList sequenceList;
            direction direction = this.Direction;
            string text;
            // Any direction other than X, Y or Z reads the X sequence.
            if (direction == direction.X)
            {
                sequenceList = axisGridCartesian.X;
            }
            else if (direction != direction.Y)
            {
                if (direction != direction.Z)
                {
                    sequenceList = axisGridCartesian.X;
                }
                else
                {
                    sequenceList = axisGridCartesian.Z;
                }
            }
            else
            {
                sequenceList = axisGridCartesian.Y;
            }
            // Axes in a sequence list are numbered from 1, so AxisIndex counts from 0. When
            // GetAxis reports failure, the method returns 0.0 rather than whatever was written to
            // result.
            if (sequenceList.GetAxis(this.AxisIndex + 1, out text, out result, out bool flag))
            {
                return result;
            }
            return 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MoveAxis(double oldPosition, double newPosition)
        {
            RobotOM.IRobotStructuralAxisGridMngr axisMngr = this.RobotApp.Project.AxisMngr;
            RobotOM.IRobotStructuralAxisGrid axisGrid = axisMngr.Get(this.selectedGridIndex + 1);
            RobotOM.IRobotStructuralAxisGridCartesian axisGridCartesian = (RobotOM.IRobotStructuralAxisGridCartesian)axisGrid;
            RobotOM.IRobotStructuralAxisSequenceList sequenceList;
            switch (this.Direction)
            {
                case direction.X:
                    sequenceList = axisGridCartesian.X;
                    break;
                case direction.Y:
                    sequenceList = axisGridCartesian.Y;
                    break;
                case direction.Z:
                    sequenceList = axisGridCartesian.Z;
                    break;
                default:
                    sequenceList = axisGridCartesian.X;
                    break;
            }
            double startPosition = sequenceList.StartPosition;
            // Exact equality is used here and in the axis loop, unlike the Tolerance checks in
            // MoveNode, so oldPosition must match the stored value exactly. When the first axis is
            // the one moved, the start position follows it.
            if (oldPosition == startPosition)
            {
                startPosition = newPosition;
            }
            List<axis> list = new List<axis>();
            string label = "";
            bool flag = false;
            double position;
            double previous = sequenceList.StartPosition;
            for (int i = 1; i <= GetAxisCount(sequenceList); i++)
            {
                sequenceList.GetAxis(i, out label, out position, out flag);
                // Every axis at exactly oldPosition moves to newPosition, so two axes at the same
                // place both move.
                if (position == oldPosition)
                {
                    position = newPosition;
                }
                // Each entry holds the spacing from the previous axis after the move. The first
                // spacing is measured from the old start position and is never replayed. Example:
                // axes at 0, 3, 7 with 3 moved to 5 give spacings 0, 5, 2; moved to 8 they give
                // 0, 8, -1, so the axis at 7 stays at 7.
                double distance = position - previous;
                list.Add(new axis(label, distance));
                previous = position;
            }
            // The list is emptied and rebuilt, so every axis, moved or not, is written back from
            // the collected spacings and labels.
            ClearAxisSequence(sequenceList);
            sequenceList.StartPosition = startPosition;
            // Starting at 1 skips the first spacing. Each AddSequence call appends one axis at the
            // given spacing, so entry i becomes axis i+1 and takes that label. The first axis is
            // labelled after the loop.
            for (int i = 1; i < list.Count; i++)
            {
                sequenceList.AddSequence(list[i].distance, 1);
                sequenceList.SetAxisLabel(i + 1, list[i].name);
            }
            // This reads list[0], so the sequence is expected to hold at least one axis.
            sequenceList.SetAxisLabel(1, list[0].name);
            // The grid is saved once, after the whole sequence is rebuilt. Every path that reaches
            // here returns true.
            SaveAxisGrid(axisGrid);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveContourPoints(double oldPosition, double newPosition, int objectNumber)
        {
            RobotOM.RobotObjObject robotObjObject = (RobotOM.RobotObjObject)this.structure.Objects.Get(objectNumber);
            // Objects whose geometry is not a contour are left unchanged, and they are not
            // initialized or updated.
            if (GetGeometryType(robotObjObject.Main.GetGeometry()) != RobotOM.IRobotGeoObjectType.I_GOT_CONTOUR)
            {
                return;
            }
            RobotOM.RobotGeoContour robotGeoContour = (RobotOM.RobotGeoContour)robotObjObject.Main.GetGeometry();
            RobotOM.RobotGeoSegmentCollection segmentCollection = (RobotOM.RobotGeoSegmentCollection)robotGeoContour.Segments;
            int count = segmentCollection.Count;
            // Only each segment's P1 is tested and moved, and P2 is never touched. The comparison
            // is strict, so a point exactly Tolerance away stays where it is.
            for (int i = 1; i <= count; i++)
            {
                RobotOM.RobotGeoSegment robotGeoSegment = (RobotOM.RobotGeoSegment)segmentCollection.Get(i);
                RobotOM.RobotGeoPoint3D point = robotGeoSegment.P1;
                switch (this.Direction)
                {
                    case direction.Y:
                        if (Math.Abs(point.Y - oldPosition) < this.Tolerance)
                        {
                            robotGeoSegment.P1.Set(point.X, newPosition, point.Z);
                        }
                        break;
                    case direction.Z:
                        if (Math.Abs(point.Z - oldPosition) < this.Tolerance)
                        {
                            robotGeoSegment.P1.Set(point.X, point.Y, newPosition);
                        }
                        break;
                    case direction.X:
                    default:
                        if (Math.Abs(point.X - oldPosition) < this.Tolerance)
                        {
                            robotGeoSegment.P1.Set(newPosition, point.Y, point.Z);
                        }
                        break;
                }
            }
            // The object is initialized and updated once for the whole contour, after all points
            // are checked, even when no point matched.
            InitializeObject(robotObjObject);
            UpdateObject(robotObjObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveNode(double oldPosition, double newPosition, int nodeNumber)
        {
            // The node changes only when its coordinate along the current direction is within
            // tolerance of oldPosition. Otherwise it stays as it is.
            RobotOM.RobotNode robotNode = (RobotOM.RobotNode)this.nodeServer.Get(nodeNumber);
            // Any other direction is handled as X, as in the other methods.
            switch (this.Direction)
            {
                case direction.X:
                    {
                        if (Math.Abs(robotNode.X - oldPosition) < this.Tolerance)
                        {
                            robotNode.X = newPosition;
                        }
                        break;
                    }
                case direction.Y:
                    {
                        if (Math.Abs(robotNode.Y - oldPosition) < this.Tolerance)
                        {
                            robotNode.Y = newPosition;
                        }
                        break;
                    }
                case direction.Z:
                    {
                        if (Math.Abs(robotNode.Z - oldPosition) < this.Tolerance)
                        {
                            robotNode.Z = newPosition;
                        }
                        break;
                    }
                default:
                    {
                        if (Math.Abs(robotNode.X - oldPosition) < this.Tolerance)
                        {
                            robotNode.X = newPosition;
                        }
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetContourPoints(int objectNumber, List<SNode> points)
        {
            // Each SNode gets its own copy of the coordinates, so later changes to points do not
            // write back to the object.
            RobotOM.RobotObjObject robotObjObject = (RobotOM.RobotObjObject)this.structure.Objects.Get(objectNumber);
            RobotOM.RobotGeoPoint3D robotGeoPoint3D = new RobotOM.RobotGeoPoint3D();
            int count = robotObjObject.Main.DefPoints.Count;
            RobotOM.RobotGeoPoint3DCollection pointCollection = robotObjObject.Main.DefPoints;
            // Definition points are numbered from 1. Results are appended, so anything already in
            // points is kept.
            for (int i = 1; i <= count; i++)
            {
                robotGeoPoint3D = (RobotOM.RobotGeoPoint3D)pointCollection.Get(i);
                SNode item = new SNode
                {
                    X = robotGeoPoint3D.X,
                    Y = robotGeoPoint3D.Y,
                    Z = robotGeoPoint3D.Z
                };
                points.Add(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateHoleContour(List<SNode> holePoints)
        {
            RobotOM.RobotPointsArray robotPointsArray = (RobotOM.RobotPointsArray)this.RobotApp.CmpntFactory.Create(RobotOM.IRobotComponentType.I_CT_POINTS_ARRAY);
            // The array is sized to the list first and then filled from index 1, in list order.
            robotPointsArray.SetSize(holePoints.Count());
            int num = 1;
            foreach (SNode sNode in holePoints)
            {
                robotPointsArray.Set(num, sNode.X, sNode.Y, sNode.Z);
                num++;
            }
            // The contour takes the next free object number, and the same number is used to fetch
            // the new object.
            int freeNumber = this.structure.Objects.FreeNumber;
            this.structure.Objects.CreateContour(freeNumber, robotPointsArray);
            RobotOM.RobotObjObject robotObjObject = (RobotOM.RobotObjObject)this.structure.Objects.Get(freeNumber);
            // The meshing attribute is set to 0 before Initialize is called on the object.
            robotObjObject.Main.Attribs.Meshed = 0;
            robotObjObject.Initialize();
        }
    }
}
