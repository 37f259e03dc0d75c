// Robot host stand-in: a plain in-memory model in place of the Robot application that the
// program reaches over COM through RobotOM. This file: the structure with its nodes, bars,
// objects (panels and geometry), cases and load records, labels, selections, bar and panel results.
using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;

namespace RobotHost
{
    public class RobotStructureClass : RobotStructure, RobotSelectionFactory, IRobotStructureQuantitySurvey
    {
        readonly Dictionary<IRobotObjectType, RobotSelection> current = new Dictionary<IRobotObjectType, RobotSelection>();

        public RobotStructureClass()
        {
            var labels = new RobotLabelServerClass();
            Labels = labels;
            var bars = new RobotBarServerClass { LabelServer = labels };
            var objects = new RobotObjServerClass { LabelServer = labels, BarServer = bars, SharedNumbers = () => bars.Items.Keys };
            bars.SharedNumbers = () => objects.Items.Keys;
            Bars = bars;
            Objects = objects;
        }

        public RobotNodeServer Nodes { get; } = new RobotNodeServerClass();
        public IRobotBarServer Bars { get; }
        public IRobotObjObjectServer Objects { get; }
        public IRobotCaseServer Cases { get; } = new RobotCaseServerClass();
        public RobotSelectionFactory Selections => this;
        public IRobotLabelServer Labels { get; }
        public IRobotResultServer Results { get; } = new RobotResultsClass();
        public IRobotStructureQuantitySurvey QuantitySurvey => this;

        // The materials of the survey are the defined material labels.
        public RobotMaterialQuantitySurvey Materials => (RobotNamesClass)Labels.GetAvailableNames(IRobotLabelType.I_LT_BAR_MATERIAL);

        // The current (user's) selection of a kind; it is live, AddText on it selects more.
        public RobotSelection Get(IRobotObjectType type) => current.TryGetValue(type, out var s) ? s : current[type] = new RobotSelectionClass();

        public RobotSelection Create(IRobotObjectType type) => new RobotSelectionClass();

        // Panels are the meshed objects, geometry the others.
        public RobotSelection CreateFull(IRobotObjectType type)
        {
            var objects = ((RobotObjServerClass)Objects).Items;
            IEnumerable<int> all = type == IRobotObjectType.I_OT_NODE ? ((RobotNodeServerClass)Nodes).Items.Keys
                : type == IRobotObjectType.I_OT_BAR ? ((RobotBarServerClass)Bars).Items.Keys
                : type == IRobotObjectType.I_OT_CASE ? ((RobotCaseServerClass)Cases).Items.Keys
                : objects.Keys.Where(n => type == IRobotObjectType.I_OT_OBJECT
                    || type == (objects[n].Meshed == 1 ? IRobotObjectType.I_OT_PANEL : IRobotObjectType.I_OT_GEOMETRY));
            var selection = new RobotSelectionClass();
            foreach (int n in all) selection.AddOne(n);
            return selection;
        }
    }

    // Items by number; collections come back in number order; FreeNumber is the next number
    // unused here and in the server that shares the numbering (bars and objects).
    public class RobotServerBase<T> where T : class
    {
        public readonly SortedDictionary<int, T> Items = new SortedDictionary<int, T>();
        internal Func<IEnumerable<int>> SharedNumbers = Enumerable.Empty<int>;
        public int FreeNumber => Items.Keys.Concat(SharedNumbers()).DefaultIfEmpty().Max() + 1;
        public int Count => Items.Count;
        protected T Find(int num) => Items.TryGetValue(num, out T item) ? item : null;
        protected RobotCollectionClass Many(RobotSelection sel) => new RobotCollectionClass(Items.Where(kv => sel.Contains(kv.Key)).Select(kv => (object)kv.Value));
        protected RobotCollectionClass All() => new RobotCollectionClass(Items.Values);
        public void Delete(int num) => Items.Remove(num);
        public void DeleteMany(RobotSelection sel) { foreach (int num in Items.Keys.Where(sel.Contains).ToList()) Items.Remove(num); }
    }

    public class RobotDataServer<T> : RobotServerBase<T>, IRobotDataObjectServer where T : class, IRobotDataObject
    {
        internal RobotLabelServerClass LabelServer;
        public IRobotDataObject Get(int num) => Find(num);
        public IRobotCollection GetMany(RobotSelection sel) => Many(sel);
        public IRobotCollection GetAll() => All();
    }

    public class RobotNodeServerClass : RobotDataServer<RobotNodeClass>, RobotNodeServer
    {
        public void Create(int num, double x, double y, double z) => Items[num] = new RobotNodeClass { Number = num, X = x, Y = y, Z = z };
    }

    public class RobotNodeClass : RobotNode
    {
        public int Number { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public class RobotBarServerClass : RobotDataServer<RobotBarClass>, IRobotBarServer
    {
        public void Create(int num, int start_node, int end_node) => Items[num] = new RobotBarClass { StartNode = start_node, EndNode = end_node, LabelServer = LabelServer };

        public void SetLabel(RobotSelection sel, IRobotLabelType type, string name)
        {
            foreach (var bar in Items) if (sel.Contains(bar.Key)) bar.Value.SetLabel(type, name);
        }
    }

    // Labels refer to labels defined in the label server; an undefined name leaves no label.
    public class RobotLabelled
    {
        internal RobotLabelServerClass LabelServer;
        readonly Dictionary<IRobotLabelType, IRobotLabel> labels = new Dictionary<IRobotLabelType, IRobotLabel>();
        public void SetLabel(IRobotLabelType type, string name) => labels[type] = LabelServer.Get(type, name);
        public IRobotLabel GetLabel(IRobotLabelType type) => labels.TryGetValue(type, out var label) ? label : null;
    }

    public class RobotBarClass : RobotLabelled, IRobotBar
    {
        public int StartNode { get; set; }
        public int EndNode { get; set; }
        /// <summary>
        /// Throws in this stub, where Robot returns the bar's local axis matrix.
        /// </summary>
        public void GetLocalMtx(out double m00, out double m01, out double m02, out double m10, out double m11, out double m12, out double m20, out double m21, out double m22) => throw new NotSupportedException();
    }

    public class RobotObjServerClass : RobotDataServer<RobotObjObjectClass>, IRobotObjObjectServer
    {
        internal RobotBarServerClass BarServer;

        // Bars and objects share one numbering: a selection of objects also gives the bars in it,
        // each as an object that carries the bar's number.
        public new IRobotCollection GetMany(RobotSelection sel) => new RobotCollectionClass(Items.Keys.Union(BarServer.Items.Keys).OrderBy(n => n).Where(sel.Contains)
            .Select(n => (object)(Find(n) ?? new RobotObjObjectClass { Number = n, LabelServer = LabelServer })));
        public RobotObjObject Create(int num) => Items[num] = new RobotObjObjectClass { Number = num, LabelServer = LabelServer };
        public void CreatePolyline(int num, RobotPointsArray points) => Create(num, points, IRobotGeoObjectType.I_GOT_POLYLINE);
        public void CreateContour(int num, RobotPointsArray points) => Create(num, points, IRobotGeoObjectType.I_GOT_CONTOUR);

        void Create(int num, RobotPointsArray points, IRobotGeoObjectType type)
        {
            var geometry = new RobotGeoContourClass { Type = type };
            foreach (var p in ((RobotPointsArrayClass)points).Points)
            {
                var start = new RobotGeoPoint3DClass();
                start.Set(p.X, p.Y, p.Z);
                geometry.Add(new RobotGeoSegmentLineClass { P1 = start });
            }
            Create(num).Main.Geometry = geometry;
        }
    }

    // The object is its own main part and attributes; its geometry is live, so Initialize and
    // Update have nothing left to apply.
    public class RobotObjObjectClass : RobotLabelled, RobotObjObject, RobotObjPartMain, IRobotObjAttributes
    {
        public int Number { get; set; }
        public RobotObjPartMain Main => this;
        public void Initialize() { }
        public void Update() { }
        /// <summary>
        /// Throws in this stub, where Robot returns the object's finite elements as text.
        /// </summary>
        public string FiniteElems => throw new NotSupportedException();
        public IRobotObjectStructuralType StructuralType { get; set; }
        public RobotGeoObject Geometry { get; set; } = new RobotGeoContourClass();
        public RobotGeoObject GetGeometry() => Geometry;
        public IRobotObjAttributes Attribs => this;
        public int Meshed { get; set; }
        public int DirZ { get; set; }
        /// <summary>
        /// Both local X direction members throw in this stub, where Robot sets and returns the
        /// direction.
        /// </summary>
        public void SetDirX(IRobotObjLocalXDirDefinitionType def_type, double x, double y, double z) => throw new NotSupportedException();
        public IRobotObjLocalXDirDefinitionType GetDirX(out double x, out double y, out double z) => throw new NotSupportedException();

        public RobotGeoPoint3DCollection DefPoints => new RobotCollectionClass(Geometry is RobotGeoCircle circle
            ? new List<object> { circle.P1, circle.P2, circle.P3 }
            : ((RobotGeoContourClass)Geometry).Segs.ConvertAll(s => (object)((IRobotGeoSegment)s).P1));
    }

    public class RobotCaseServerClass : RobotServerBase<IRobotCase>, IRobotCaseServer
    {
        public RobotSimpleCase CreateSimple(int num, string name, IRobotCaseNature nature, IRobotCaseAnalizeType analize)
        {
            var simple = new RobotSimpleCaseClass { Number = num, Name = name };
            Items[num] = simple;
            return simple;
        }

        public IRobotCaseCombination CreateCombination(int num, string name)
        {
            var combination = new RobotCombinationClass { Number = num, Name = name };
            Items[num] = combination;
            return combination;
        }

        public IRobotCase Get(int num) => Find(num);
        public RobotCaseCollection GetMany(RobotSelection case_sel) => Many(case_sel);
        public RobotCaseCollection GetAll() => All();
    }

    public class RobotCombinationClass : IRobotCaseCombination
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public IRobotCaseType Type => IRobotCaseType.I_CT_COMBINATION;
    }

    // A simple case is its own record manager; records are 1-based.
    public class RobotSimpleCaseClass : RobotSimpleCase, RobotLoadRecordMngr
    {
        readonly List<IRobotLoadRecord> records = new List<IRobotLoadRecord>();
        public int Number { get; set; }
        public string Name { get; set; }
        public IRobotCaseType Type => IRobotCaseType.I_CT_SIMPLE;
        public RobotLoadRecordMngr Records => this;
        public int Count => records.Count;
        public IRobotLoadRecord Get(int record_index) => records[record_index - 1];

        public IRobotLoadRecord Create(IRobotLoadRecordType type)
        {
            var record = new RobotLoadRecordClass { Type = type };
            records.Add(record);
            return record;
        }
    }

    // A record in a contour also keeps the contour's points (1-based; a gap stays at the origin).
    public class RobotLoadRecordClass : RobotLoadRecord, IRobotLoadRecordInContour
    {
        public readonly Dictionary<short, double> Values = new Dictionary<short, double>();
        public readonly List<RobotGeoPoint3DClass> Points = new List<RobotGeoPoint3DClass>();
        public IRobotLoadRecordType Type { get; set; }
        public RobotSelection Objects { get; } = new RobotSelectionClass();
        public void SetValue(short val_id, double val) => Values[val_id] = val;
        public double GetValue(short val_id) => Values.TryGetValue(val_id, out double val) ? val : 0.0;

        public void SetContourPoint(int idx, double x, double y, double z)
        {
            while (Points.Count < idx) Points.Add(new RobotGeoPoint3DClass());
            Points[idx - 1].Set(x, y, z);
        }
    }

    // A test defines labels with Create and fills their Data.
    public class RobotLabelServerClass : IRobotLabelServer
    {
        public readonly List<RobotLabelClass> All = new List<RobotLabelClass>();
        public IRobotNamesArray GetAvailableNames(IRobotLabelType type) => new RobotNamesClass(All.Where(l => l.Type == type).Select(l => l.Name));
        public IRobotLabel Get(IRobotLabelType type, string name) => All.Find(l => l.Type == type && l.Name == name);

        public RobotLabelClass Create(IRobotLabelType type, string name)
        {
            All.RemoveAll(l => l.Type == type && l.Name == name);
            var label = new RobotLabelClass { Type = type, Name = name };
            label.Data = type == IRobotLabelType.I_LT_PANEL_THICKNESS ? new RobotThicknessClass()
                : type == IRobotLabelType.I_LT_BAR_MATERIAL ? new RobotMaterialClass() : null;
            All.Add(label);
            return label;
        }
    }

    public class RobotLabelClass : IRobotLabel
    {
        public IRobotLabelType Type;
        public string Name { get; set; }
        public object Data { get; set; }
    }

    // Thickness label data; the homogeneous or orthotropic part is the same object.
    public class RobotThicknessClass : RobotThicknessData, RobotThicknessHomoData, RobotThicknessOrthoData
    {
        public IRobotThicknessType ThicknessType { get; set; }
        public object Data => this;
        public string MaterialName { get; set; }
        public double ThickConst { get; set; }
        public double H { get; set; }
    }

    public class RobotMaterialClass : RobotMaterialData { public double RO { get; set; } }

    // Bar force results and panel results at nodes: a test stores them with Set. Asking for a bar
    // force not stored throws; a query gives the stored panel rows of the panels and cases it
    // selects, each with the values of the ids it asks for.
    public class RobotResultsClass : IRobotResultServer, IRobotBarResultServer, IRobotBarForceServer
    {
        readonly Dictionary<(int, int, double), RobotBarForceClass> forces = new Dictionary<(int, int, double), RobotBarForceClass>();
        readonly List<RobotResultRowClass> rows = new List<RobotResultRowClass>();
        public IRobotBarResultServer Bars => this;
        public IRobotBarForceServer Forces => this;
        public void Set(int bar, int load_case, double position, double FX) => Set(bar, load_case, position, new RobotBarForceClass { FX = FX });
        public void Set(int bar, int load_case, double position, RobotBarForceClass force) => forces[(bar, load_case, position)] = force;
        public IRobotBarForceData Value(int bar, int load_case, double position) => forces[(bar, load_case, position)];

        public void Set(int panel, int node, int load_case, IRobotFeResultType id, double value)
        {
            var row = rows.Find(r => r.Panel == panel && r.Node == node && r.Case == load_case);
            if (row == null) rows.Add(row = new RobotResultRowClass { Panel = panel, Node = node, Case = load_case });
            row.Values[(int)id] = value;
        }

        public IRobotResultQueryReturnType Query(IRobotResultQueryParams query_params, IRobotResultRowSet row_set)
        {
            var query = (RobotResultQueryParamsClass)query_params;
            foreach (var row in rows.Where(r => query.Selects(IRobotObjectType.I_OT_PANEL, r.Panel) && query.Selects(IRobotObjectType.I_OT_CASE, r.Case)))
                ((RobotResultRowSetClass)row_set).Rows.Add(new RobotResultRowClass { Panel = row.Panel, Node = row.Node, Case = row.Case,
                    Values = query.Ids.Where(row.Values.ContainsKey).ToDictionary(id => id, id => row.Values[id]) });
            return IRobotResultQueryReturnType.I_RQRT_DONE;
        }
    }

    public class RobotBarForceClass : IRobotBarForceData
    {
        public double FX { get; set; }
        public double FY { get; set; }
        public double FZ { get; set; }
        public double MX { get; set; }
        public double MY { get; set; }
        public double MZ { get; set; }
    }

    // The query's parameters are their own multiple selection and result id array; other
    // parameters (smoothing...) are kept, the stored results being what they are.
    public class RobotResultQueryParamsClass : IRobotResultQueryParams, RobotMultiSelection, IRobotNumbersArray
    {
        readonly Dictionary<IRobotObjectType, RobotSelection> selections = new Dictionary<IRobotObjectType, RobotSelection>();
        readonly Dictionary<IRobotResultParamType, object> parameters = new Dictionary<IRobotResultParamType, object>();
        public int[] Ids = new int[0];
        public RobotMultiSelection Selection => this;
        public IRobotNumbersArray ResultIds => this;
        public void Set(IRobotObjectType obj_type, RobotSelection obj_sel) => selections[obj_type] = obj_sel;
        public bool Selects(IRobotObjectType type, int num) => selections.TryGetValue(type, out var sel) && sel.Contains(num);
        public void SetSize(int Count) => Ids = new int[Count];
        public void Set(int idx, int val) => Ids[idx - 1] = val;
        public void SetParam(IRobotResultParamType _param_id, object _param_value) => parameters[_param_id] = _param_value;
        public void Reset() { selections.Clear(); parameters.Clear(); Ids = new int[0]; }
    }

    public class RobotResultRowSetClass : RobotResultRowSet
    {
        public readonly List<RobotResultRowClass> Rows = new List<RobotResultRowClass>();
        int current = -1;
        public RobotResultRow CurrentRow => Rows[current];
        /// <summary>
        /// Throws in this stub, where Robot returns the result ids of the row set.
        /// </summary>
        public RobotNumbersCollection ResultIds => throw new NotSupportedException();
        public bool MoveFirst() => (current = 0) < Rows.Count;
        public bool MoveNext() => ++current < Rows.Count;
        public void Clear() { Rows.Clear(); current = -1; }
    }

    // A row of panel results at one node for one case; values by result id.
    public class RobotResultRowClass : RobotResultRow
    {
        public int Panel, Node, Case;
        public Dictionary<int, double> Values = new Dictionary<int, double>();
        public object GetParam(IRobotResultParamType param_id) => param_id == IRobotResultParamType.I_RPT_PANEL ? Panel
            : param_id == IRobotResultParamType.I_RPT_NODE ? Node : param_id == IRobotResultParamType.I_RPT_LOAD_CASE ? (object)Case : throw new NotSupportedException(param_id.ToString());
        public double GetValue(int result_id) => Values[result_id];
    }
}
