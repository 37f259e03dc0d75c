// Robot host stand-in: a plain in-memory model in place of the Robot application that the
// program reaches over COM through RobotOM. This file: application, project, views, units,
// component factory and axis grids. Only the members the program calls do work.
using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;

namespace RobotHost
{
    public class RobotApplicationClass : RobotApplication
    {
        public int Visible { get; set; }
        public int Interactive { get; set; }
        public RobotProject Project { get; } = new RobotProjectClass();
        public RobotWindow Window { get; } = new RobotViewClass();
        public RobotComponentFactory CmpntFactory { get; } = new RobotComponentFactoryClass();
        public string ProgramVersion { get; set; } = "";
        public bool UserControl { get; set; }
    }

    public class RobotProjectClass : RobotProject
    {
        public RobotViewMngr ViewMngr { get; } = new RobotViewClass();
        public RobotStructure Structure { get; } = new RobotStructureClass();
        public string FileName { get; set; } = "";
        // 0 = no project open.
        public int IsActive { get; set; } = 1;
        public RobotProjectPreferences Preferences { get; } = new RobotPreferencesClass();
        public RobotStructuralAxisGridMngr AxisMngr { get; } = new RobotAxisGridMngrClass();
        public void Refresh() { }
    }

    // Views and the main window: nothing to draw here.
    public class RobotViewClass : RobotViewMngr, RobotWindow
    {
        public void Refresh() { }
        public void Activate() { }
    }

    public class RobotPreferencesClass : RobotProjectPreferences, IRobotUnitMngr
    {
        public readonly Dictionary<IRobotUnitType, string> Names = new Dictionary<IRobotUnitType, string>
        { { IRobotUnitType.I_UT_STRUCTURE_DIMENSION, "m" }, { IRobotUnitType.I_UT_MASS, "kg" } };
        public IRobotUnitMngr Units => this;
        /// <summary>
        /// Any unit type other than dimension and mass throws here, while Robot gives data for
        /// every unit type.
        /// </summary>
        public RobotUnitData Get(IRobotUnitType type) => new RobotUnitDataClass { Name = Names[type] };
    }

    public class RobotUnitDataClass : RobotUnitData { public string Name { get; set; } }

    public class RobotComponentFactoryClass : RobotComponentFactory
    {
        public object Create(IRobotComponentType type) => type switch
        {
            IRobotComponentType.I_CT_POINTS_ARRAY => new RobotPointsArrayClass(),
            IRobotComponentType.I_CT_GEO_POINT_3D => new RobotGeoPoint3DClass(),
            IRobotComponentType.I_CT_GEO_SEGMENT => new RobotGeoSegmentLineClass(),
            IRobotComponentType.I_CT_GEO_SEGMENT_ARC => new RobotGeoSegmentArcClass(),
            IRobotComponentType.I_CT_RESULT_QUERY_PARAMS => new RobotResultQueryParamsClass(),
            _ => throw new NotSupportedException(type.ToString())
        };
    }

    // A test adds grids to Grids; Get is 1-based.
    public class RobotAxisGridMngrClass : RobotStructuralAxisGridMngr
    {
        public readonly List<IRobotStructuralAxisGrid> Grids = new List<IRobotStructuralAxisGrid>();
        public int Count => Grids.Count;
        public IRobotStructuralAxisGrid Get(int idx) => Grids[idx - 1];
    }

    public class RobotAxisGridClass : IRobotStructuralAxisGridCartesian
    {
        public string Name { get; set; }
        public void Save() { }
        public RobotStructuralAxisSequenceList X { get; } = new RobotAxisSequenceClass();
        public RobotStructuralAxisSequenceList Y { get; } = new RobotAxisSequenceClass();
        public RobotStructuralAxisSequenceList Z { get; } = new RobotAxisSequenceClass();
    }

    // Axis 1 stands at StartPosition; each further axis lies its spacing after the one before.
    public class RobotAxisSequenceClass : RobotStructuralAxisSequenceList
    {
        readonly List<double> spacing = new List<double>();
        readonly List<string> labels = new List<string> { "1" };
        public int AxisCount => spacing.Count + 1;
        public int Count => AxisCount;
        public double StartPosition { get; set; }

        public void AddSequence(double distance, int repeat)
        {
            for (int i = 0; i < repeat; i++) { spacing.Add(distance); labels.Add((spacing.Count + 1).ToString()); }
        }

        public bool GetAxis(int idx, out string label, out double position, out bool singleout)
        {
            bool found = idx >= 1 && idx <= AxisCount;
            label = found ? labels[idx - 1] : "";
            position = StartPosition + spacing.Take(found ? idx - 1 : 0).Sum();
            singleout = false;
            return found;
        }

        public void SetAxisLabel(int idx, string label) => labels[idx - 1] = label;

        public void Clear() { spacing.Clear(); labels.RemoveRange(1, labels.Count - 1); }
    }
}
