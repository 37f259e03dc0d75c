/*
 * Declares the host application's object model as COM interop types. Coclass interfaces tie a
 * plain name to the GUID of a default interface. With a CoClass attribute, C# lets `new` on the
 * interface build the named class; without one, the type is reachable only as a value that another
 * member returns. The plain interfaces list only the members the program calls. The usual path
 * runs from RobotStructure to one of its servers, then to a result query whose rows are read
 * through RobotResultRow.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    // Coclass interfaces: each names an object the application hands out and carries the GUID of
    // its default interface. The creatable ones name the Robot host stand-in class
    // (stubs/RobotHost) as CoClass, so `new` on them gives a stand-in object; the link's own start
    // by CLSID (RobotLink.Connect) still reaches the real application.
    [ComImport, Guid("F787078F-CDE5-11D1-8FF1-00A02447BAAE"), CoClass(typeof(RobotHost.RobotApplicationClass))]
    public interface RobotApplication : IRobotApplication { }

    /// <summary>
    /// There is no CoClass here, so C# rejects `new RobotProject()`; a project is obtained as a
    /// value returned from another member, never constructed.
    /// </summary>
    [ComImport, Guid("6D348833-EFBF-11D1-9783-0080C86BE4DF")]
    public interface RobotProject : IRobotProject { }

    [ComImport, Guid("0478BD22-063F-11D4-B7EE-0050DA76755E")]
    public interface RobotWindow : IRobotWindow { }

    [ComImport, Guid("95582DE3-004C-11D2-9795-0080C86BE4DF")]
    public interface RobotViewMngr : IRobotViewMngr { }

    [ComImport, Guid("BC4268D0-B46D-11D2-984A-0080C86BE4DF")]
    public interface RobotNode : IRobotNode { }

    [ComImport, Guid("BC4268D1-B46D-11D2-984A-0080C86BE4DF")]
    public interface RobotNodeServer : IRobotNodeServer { }

    [ComImport, Guid("B9E29FE3-AB0D-11D2-9845-0080C86BE4DF")]
    public interface RobotSelection : IRobotSelection { }

    [ComImport, Guid("2D556A42-CD92-11D2-986B-0080C86BE4DF")]
    public interface RobotSimpleCase : IRobotSimpleCase { }

    [ComImport, Guid("2D556A44-CD92-11D2-986B-0080C86BE4DF")]
    public interface RobotCaseCollection : IRobotCaseCollection { }

    [ComImport, Guid("2D556A4B-CD92-11D2-986B-0080C86BE4DF")]
    public interface RobotLoadRecordMngr : IRobotLoadRecordMngr { }

    // Records.Create's result is used both as RobotLoadRecord and as IRobotLoadRecord2 (SetValue).
    [ComImport, Guid("2D556A4A-CD92-11D2-986B-0080C86BE4DF")]
    public interface RobotLoadRecord : IRobotLoadRecord2 { }

    [ComImport, Guid("8BCE3162-C81D-11D3-B7B9-0050DA76755E")]
    public interface RobotObjObject : IRobotObjObject { }

    [ComImport, Guid("3E306734-C804-11D3-B7B9-0050DA76755E")]
    public interface RobotGeoObject : IRobotGeoObject { }

    [ComImport, Guid("3E306736-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotHost.RobotGeoContourClass))]
    public interface RobotGeoContour : IRobotGeoContour { }

    [ComImport, Guid("3E306731-C804-11D3-B7B9-0050DA76755E")]
    public interface RobotGeoSegment : IRobotGeoSegment { }

    [ComImport, Guid("5A3594B2-B23D-11D3-9975-0080C86BE4DF"), CoClass(typeof(RobotHost.RobotGeoPoint3DClass))]
    public interface RobotGeoPoint3D : IRobotGeoPoint3D { }

    [ComImport, Guid("5BCE6340-F7F8-11D2-98AB-0080C86BE4DF")]
    public interface RobotMaterialData : IRobotMaterialData { }

    [ComImport, Guid("6728D546-E5C1-4020-878A-C8610F67205D")]
    public interface RobotMaterialQuantitySurvey : IRobotMaterialQuantitySurvey { }

    [ComImport, Guid("2502E052-2B28-11D4-B80B-0050DA76755E")]
    public interface RobotThicknessData : IRobotThicknessData { }

    [ComImport, Guid("21C4B122-2B3C-11D4-B80B-0050DA76755E")]
    public interface RobotThicknessHomoData : IRobotThicknessHomoData { }

    [ComImport, Guid("AD8D51E4-2CA8-11D4-B80E-0050DA76755E")]
    public interface RobotThicknessOrthoData : IRobotThicknessOrthoData { }

    [ComImport, Guid("F2893C2A-7E5E-4DAF-A9AA-766A907D99DA")]
    public interface RobotStructuralAxisGridMngr : IRobotStructuralAxisGridMngr { }

    [ComImport, Guid("064F321D-11E5-4EFA-985A-D30BF84480E9")]
    public interface RobotStructuralAxisSequenceList : IRobotStructuralAxisSequenceList { }

    // The interfaces below have no GUID in this repository, so they are declared as plain
    // interfaces with only the members the program calls. The four creatable ones need a GUID
    // for `new`; theirs is local to this declaration, not the application's.
    [ComImport, Guid("46687B83-8AB9-4428-B48D-AC9218724A7D"), CoClass(typeof(RobotHost.RobotPointsArrayClass))]
    public interface RobotPointsArray
    {
        /// <summary>
        /// Members of a ComImport interface bind by their declared order, not by name, so SetSize
        /// and Set must keep this order; reordering them sends each call to the other slot.
        /// </summary>
        void SetSize(int size);
        void Set(int idx, double x, double y, double z);
    }

    /// <summary>
    /// This adds no members to RobotGeoSegment, so a line segment is used only through segment
    /// members; `new` on it builds the class named in its CoClass.
    /// </summary>
    [ComImport, Guid("29A297E9-5FCA-40A2-9436-284627669A11"), CoClass(typeof(RobotHost.RobotGeoSegmentLineClass))]
    public interface RobotGeoSegmentLine : RobotGeoSegment { }

    [ComImport, Guid("59864388-40AB-459D-A9BE-0EDD35A3CBD2"), CoClass(typeof(RobotHost.RobotGeoSegmentArcClass))]
    public interface RobotGeoSegmentArc : RobotGeoSegment
    {
        /// <summary>
        /// P2 is read-only here, so the arc's points are changed only through Set.
        /// </summary>
        RobotGeoPoint3D P2 { get; }
        void Set(RobotGeoPoint3D _pt1, RobotGeoPoint3D _pt2);
    }

    [ComImport, Guid("8C0D5A2E-3F4B-4E61-9B7A-2D6E1C9F0A54"), CoClass(typeof(RobotHost.RobotResultRowSetClass))]
    public interface RobotResultRowSet : IRobotResultRowSet { }

    /// <summary>
    /// This interface is empty, so a value returned by a server's Get is usable only after a cast
    /// to a more specific interface.
    /// </summary>
    public interface IRobotDataObject { }

    public interface IRobotDataObjectServer
    {
        /// <summary>
        /// Objects come back by number (Get), by a selection (GetMany) or all at once (GetAll), and
        /// the last two return a collection rather than single objects.
        /// </summary>
        IRobotDataObject Get(int obj_num);
        IRobotCollection GetMany(RobotSelection obj_sel);
        IRobotCollection GetAll();
        void Delete(int obj_num);
        void DeleteMany(RobotSelection obj_sel);
    }

    /// <summary>
    /// Each property hands out the server for one kind of data. Code reaches nodes, bars, objects,
    /// cases, selections, labels, results and quantity data by first getting the matching server
    /// here.
    /// </summary>
    public interface RobotStructure
    {
        RobotNodeServer Nodes { get; }
        IRobotBarServer Bars { get; }
        IRobotObjObjectServer Objects { get; }
        IRobotCaseServer Cases { get; }
        RobotSelectionFactory Selections { get; }
        IRobotLabelServer Labels { get; }
        IRobotResultServer Results { get; }
        IRobotStructureQuantitySurvey QuantitySurvey { get; }
    }

    public interface RobotSelectionFactory
    {
        /// <summary>
        /// All three members take the object type of the selection they return, so a selection is
        /// always tied to a single kind of object.
        /// </summary>
        RobotSelection Get(IRobotObjectType type);
        RobotSelection Create(IRobotObjectType type);
        RobotSelection CreateFull(IRobotObjectType type);
    }

    public interface IRobotLabelServer
    {
        IRobotNamesArray GetAvailableNames(IRobotLabelType type);
        IRobotLabel Get(IRobotLabelType type, string name);
    }

    public interface IRobotResultServer
    {
        IRobotBarResultServer Bars { get; }
        /// <summary>
        /// The query takes its parameters and a row set, and returns an IRobotResultQueryReturnType
        /// status rather than the rows themselves.
        /// </summary>
        IRobotResultQueryReturnType Query(IRobotResultQueryParams query_params, IRobotResultRowSet row_set);
    }

    public interface IRobotBarResultServer { IRobotBarForceServer Forces { get; } }

    public interface IRobotBarForceServer
    {
        /// <summary>
        /// Forces are read one point at a time, keyed by a bar number, a load case number and a
        /// position.
        /// </summary>
        IRobotBarForceData Value(int bar, int load_case, double position);
    }

    public interface IRobotStructureQuantitySurvey { RobotMaterialQuantitySurvey Materials { get; } }

    public interface RobotComponentFactory
    {
        object Create(IRobotComponentType type);
    }

    public interface RobotProjectPreferences { IRobotUnitMngr Units { get; } }

    public interface RobotUnitData { string Name { get; } }

    public interface RobotObjPartMain
    {
        RobotGeoPoint3DCollection DefPoints { get; }
        /// <summary>
        /// Geometry can be read through both GetGeometry and the Geometry getter, and only the
        /// property can also be assigned.
        /// </summary>
        RobotGeoObject GetGeometry();
        RobotGeoObject Geometry { get; set; }
        IRobotObjAttributes Attribs { get; }
    }

    public interface RobotGeoPoint3DCollection : IRobotCollection { }

    public interface RobotGeoSegmentCollection : IRobotCollection { }

    public interface RobotGeoCircle : RobotGeoObject
    {
        RobotGeoPoint3D P1 { get; }
        RobotGeoPoint3D P2 { get; }
        RobotGeoPoint3D P3 { get; }
    }

    // The objects of each kind that a result query covers.
    public interface RobotMultiSelection
    {
        /// <summary>
        /// Set is called once per object type, so a query can cover nodes and panels through
        /// separate selections.
        /// </summary>
        void Set(IRobotObjectType obj_type, RobotSelection obj_sel);
    }

    // One row of a result query: its keys (node, case...) and the values of the result ids asked.
    public interface RobotResultRow
    {
        /// <summary>
        /// GetParam returns object, so the caller must cast each key to its actual type.
        /// </summary>
        object GetParam(IRobotResultParamType param_id);
        /// <summary>
        /// The id is an int, so enum ids are passed with a cast; for example,
        /// (int)IRobotFeResultType.I_FRT_DETAILED_MYY passes 2 in this declaration.
        /// </summary>
        double GetValue(int result_id);
    }

    // Named only in declared signatures that nothing calls.
    public interface RobotNumbersCollection { }
}
