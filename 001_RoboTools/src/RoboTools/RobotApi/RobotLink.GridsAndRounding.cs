/*
 * Reads and edits a Robot structural model through the shared structure and RobotApp handles. It
 * collects panel, geometry and node numbers, rounds the defining points of panel or geometry
 * objects to a set number of decimals, and reads axis grids. Grid reading takes two steps:
 * SelectGrid stores a zero-based index, and GetGridAxes later uses it to pick the grid. The
 * position of a name in the list from GetGridNames is the index to pass in. Robot collections are
 * indexed from 1, so every loop runs from 1 to Count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RobotOM;
using RoboTools.Model;
namespace RoboTools.RobotApi
{
 internal partial class RobotLink
 {
  /// <summary>
  /// Appends panel numbers and then geometry object numbers to the same objectNumbers list,
  /// followed by every node number to nodeNumbers. It does not clear the lists, and both must
  /// already exist. An empty panel or geometry selection is skipped, so GetMany is never called on
  /// it.
  /// </summary>
  public void GetAllPanelsAndNodes(ref List<int> objectNumbers, ref List<int> nodeNumbers)
  {
   RobotSelection selection;
   IRobotCollection collection;
   selection = structure.Selections.CreateFull(IRobotObjectType.I_OT_PANEL);
   if (selection.Count > 0)
   {
    collection = structure.Objects.GetMany(selection);
    for (int i = 1; i <= collection.Count; i++)
    {
     RobotObjObject panel = (RobotObjObject)collection.Get(i);
     objectNumbers.Add(panel.Number);
    }
   }
   selection = structure.Selections.CreateFull(IRobotObjectType.I_OT_GEOMETRY);
   if (selection.Count > 0)
   {
    collection = structure.Objects.GetMany(selection);
    for (int i = 1; i <= collection.Count; i++)
    {
     RobotObjObject geometry = (RobotObjObject)collection.Get(i);
     objectNumbers.Add(geometry.Number);
    }
   }
   collection = structure.Nodes.GetAll();
   for (int i = 1; i <= collection.Count; i++)
   {
    RobotNode node = (RobotNode)collection.Get(i);
    nodeNumbers.Add(node.Number);
   }
  }

  /// <summary>
  /// Works on every panel or geometry object, or only on the current user selection of that type,
  /// and returns false when that set is empty. For contours it rounds each segment's P1, plus P2
  /// for arcs; for circles it rounds all three points. Math.Round uses banker's rounding, so with
  /// decimals 2, 3.14159 becomes 3.14 and 2.125 becomes 2.12.
  /// </summary>
  public bool RoundObjects(bool allObjects, int decimals, bool geometryObjects)
  {
   RobotSelection selection;
   IRobotCollection collection;
   double x;
   double y;
   double z;
   if (geometryObjects)
   {
    if (allObjects)
    {
     selection = structure.Selections.CreateFull(IRobotObjectType.I_OT_GEOMETRY);
    }
    else
    {
     selection = structure.Selections.Get(IRobotObjectType.I_OT_GEOMETRY);
    }
   }
   else
   {
    if (allObjects)
    {
     selection = structure.Selections.CreateFull(IRobotObjectType.I_OT_PANEL);
    }
    else
    {
     selection = structure.Selections.Get(IRobotObjectType.I_OT_PANEL);
    }
   }
   if (selection.Count == 0)
   {
    return false;
   }
   collection = structure.Objects.GetMany(selection);
   for (int i = 1; i <= collection.Count; i++)
   {
    RobotObjObject selected = (RobotObjObject)collection.Get(i);
    // Fetches the object again by number so that its geometry edits can be written back by Update.
    RobotObjObject obj = (RobotObjObject)structure.Objects.Get(selected.Number);
    if (obj.Main.GetGeometry().Type == IRobotGeoObjectType.I_GOT_CONTOUR)
    {
     RobotGeoContour contour = (RobotGeoContour)obj.Main.GetGeometry();
     RobotGeoSegmentCollection segments = (RobotGeoSegmentCollection)contour.Segments;
     for (int j = 1; j <= segments.Count; j++)
     {
      RobotGeoSegment segment = (RobotGeoSegment)segments.Get(j);
      x = Math.Round(segment.P1.X, decimals);
      y = Math.Round(segment.P1.Y, decimals);
      z = Math.Round(segment.P1.Z, decimals);
      segment.P1.Set(x, y, z);
      if (segment.Type == IRobotGeoSegmentType.I_GST_ARC)
      {
       RobotGeoSegmentArc arc = (RobotGeoSegmentArc)segments.Get(j);
       x = Math.Round(arc.P2.X, decimals);
       y = Math.Round(arc.P2.Y, decimals);
       z = Math.Round(arc.P2.Z, decimals);
       arc.P2.Set(x, y, z);
      }
     }
    }
    if (obj.Main.Geometry.Type == IRobotGeoObjectType.I_GOT_CIRCLE)
    {
     RobotGeoCircle circle = (RobotGeoCircle)obj.Main.GetGeometry();
     x = Math.Round(circle.P1.X, decimals);
     y = Math.Round(circle.P1.Y, decimals);
     z = Math.Round(circle.P1.Z, decimals);
     circle.P1.Set(x, y, z);
     x = Math.Round(circle.P2.X, decimals);
     y = Math.Round(circle.P2.Y, decimals);
     z = Math.Round(circle.P2.Z, decimals);
     circle.P2.Set(x, y, z);
     x = Math.Round(circle.P3.X, decimals);
     y = Math.Round(circle.P3.Y, decimals);
     z = Math.Round(circle.P3.Z, decimals);
     circle.P3.Set(x, y, z);
    }
    // Point changes stay on the geometry object until Update applies them to the model.
    obj.Update();
   }
   return true;
  }

  /// <summary>
  /// Appends grid names in manager order, so position n in the list maps to grid n+1.
  /// </summary>
  public void GetGridNames(ref ObservableCollection<string> gridNames)
  {
   IRobotStructuralAxisGridMngr gridManager;
   int index;
   IRobotStructuralAxisGrid grid;
   gridManager = RobotApp.Project.AxisMngr;
   for (index = 1; index <= gridManager.Count; index++)
   {
    grid = gridManager.Get(index);
    gridNames.Add(grid.Name);
   }
  }

  public void SelectGrid(int gridIndex)
  {
   selectedGridIndex = gridIndex;
  }

  public bool GetGridAxes(ref ObservableCollection<string> xAxes, ref ObservableCollection<string> yAxes, ref ObservableCollection<string> zAxes)
  {
   IRobotStructuralAxisGridMngr gridManager = RobotApp.Project.AxisMngr;
   // The stored index is zero-based while the manager counts from 1. A grid that is not Cartesian
   // makes the cast throw.
   IRobotStructuralAxisGrid grid = gridManager.Get(selectedGridIndex + 1);
   IRobotStructuralAxisGridCartesian cartesianGrid = (IRobotStructuralAxisGridCartesian)grid;
   IRobotStructuralAxisSequenceList sequence = cartesianGrid.X;
   AddAxisLabels(ref xAxes, ref sequence);
   sequence = cartesianGrid.Y;
   AddAxisLabels(ref yAxes, ref sequence);
   sequence = cartesianGrid.Z;
   AddAxisLabels(ref zAxes, ref sequence);
   // Resets the axis direction to X and the axis index to 0 after each load.
   Direction = direction.X;
   AxisIndex = 0;
   return true;
  }

  private void AddAxisLabels(ref ObservableCollection<string> axes, ref IRobotStructuralAxisSequenceList sequence)
  {
   string label = "";
   bool flag = false;
   double position = 0d;
   for (int index = 1; index <= sequence.AxisCount; index++)
   {
    if (sequence.GetAxis(index, out label, out position, out flag))
    {
     // Each entry joins the label, a separator string from the table and the position formatted
     // with a table format string. Axes whose GetAxis call returns false are left out.
     axes.Add(label + Obfuscator.StringTable.GetString(50016) + string.Format(Obfuscator.StringTable.GetString(50026), position));
    }
   }
  }
 }
}
