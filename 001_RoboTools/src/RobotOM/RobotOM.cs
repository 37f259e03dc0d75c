namespace RobotOM {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;
	
	
	/// <summary>
	/// This interface is matched to the application's interface by this GUID,
	/// so the GUID and every DispId must stay as the type library defines them.
	/// </summary>
	[ComImport()]
	[Guid("2D556A42-CD92-11D2-986B-0080C86BE4DF")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotSimpleCase : IRobotCase {
		
		// Id
		int Number {
			// The getter and setter share one dispatch id. COM tells them apart by invoke kind
			// (get or put), not by the id.
			[DispId(0x60020000)]
			get;
			[DispId(0x60020000)]
			[param: In()]
			set;
		}
		/// <summary>
		/// Strings cross the boundary as BSTR in both directions.
		/// </summary>
		string Name {
			[DispId(0x60020003)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x60020003)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

        RobotLoadRecordMngr Records {
            // 1610809344 is 0x60030000 written in decimal, the same range the derived grid
            // interface uses. The value must stay equal to the type library's dispatch id, or the
            // call reaches a different member.
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

	[ComImport()]
	[Guid("28862C54-A723-45E0-AAB7-C97876FBD619")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotStructuralAxisGrid {
		
		// Label
		string Name {
			[DispId(0x60020000)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x60020000)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Changes made through Name may not take effect in the application until this is called.
		/// </summary>
		[DispId(0x60020003)]
		void Save();
	}

    [ComImport()]
    [Guid("85FFB964-BA73-43A9-9063-47318C0CC06B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRobotStructuralAxisGridCartesian : IRobotStructuralAxisGrid {
        
        // Sequence représentant la grille selon l'axe X
        RobotStructuralAxisSequenceList X {
            // The returned list is a live COM object and is not a copy.
            [DispId(0x60030000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        // Sequence représentant la grille selon l'axe Y
        RobotStructuralAxisSequenceList Y {
            [DispId(0x60030001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        // Sequence représentant la grille selon l'axe Z
        RobotStructuralAxisSequenceList Z {
            [DispId(0x60030002)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
	
	[ComImport()]
	[Guid("F2893C2A-7E5E-4DAF-A9AA-766A907D99DA")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotStructuralAxisGridMngr {
		
		// Nombre d'éléments dans la collection
		int Count {
			[DispId(0x60020000)]
			get;
		}
		
		/// <summary>
		/// The index is passed unchanged to the application, which decides which index values are
		/// valid.
		/// </summary>
		[DispId(0x60020006)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotStructuralAxisGrid Get(
					// Indice
					[In()] int _idx);
	}

    [ComImport()]
    [Guid("064F321D-11E5-4EFA-985A-D30BF84480E9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRobotStructuralAxisSequenceList {
        
        // Nombre d'axes
        int AxisCount {
            [DispId(0x60020001)]
            get;
        }

        // Position du premier axe
        double StartPosition {
            [DispId(0x60020002)]
            get;
            [DispId(0x60020002)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Both arguments are sent in only. Nothing is returned, so this call gives no sign of
        /// success or failure.
        /// </summary>
        [DispId(0x60020004)]
        void AddSequence(
                    // Distance
                    [In()] double _distance,
                    // Nombre de répétitions
                    [In()] int _repeat_number);

        /// <summary>
        /// The bool result and the three out values come back together. The label is returned as a
        /// BSTR that the marshaler turns into a managed string.
        /// </summary>
        [DispId(0x60020006)]
        bool GetAxis(
                    // Indice
                    [In()] int _idx,
                    // Label
                    [Out()] [MarshalAs(UnmanagedType.BStr)] out string _label,
                    // Position
                    out double _position,
                    // Single out
                    out bool _singleout);

        [DispId(0x60020008)]
        void SetAxisLabel(
            // Indice
            [In()] int _idx,
            // Label
            [In()] [MarshalAs(UnmanagedType.BStr)] string _label);

        [DispId(0x6002000B)]
        void Clear();

        // Called as sequence.Count; the same number as AxisCount.
        int Count { get; }
    }
	
	[ComImport()]
	[Guid("2502E052-2B28-11D4-B80B-0050DA76755E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotThicknessData {
		
		// Type thickness
		IRobotThicknessType ThicknessType {
			[DispId(0x60020000)]
			get;
			[DispId(0x60020000)]
			[param: In()]
			set;
		}
		
		// Data
		object Data {
			// The object is passed as IDispatch and has no fixed .NET type here. It must be cast
			// to a specific data interface before its members can be used.
			[DispId(0x60020006)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		
		// Material
		string MaterialName {
			[DispId(0x60020007)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0x60020007)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
	
	[ComImport()]
	[Guid("21C4B122-2B3C-11D4-B80B-0050DA76755E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotThicknessHomoData {
		
		// thickness constant
		double ThickConst {
			[DispId(0x60020008)]
			get;
			[DispId(0x60020008)]
			[param: In()]
			set;
		}
	}
	
	[ComImport()]
	[Guid("AD8D51E4-2CA8-11D4-B80E-0050DA76755E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotThicknessOrthoData {
		
		// thickness in Z
		double H {
			[DispId(0x60020004)]
			get;
			[DispId(0x60020004)]
			[param: In()]
			set;
		}
	}
	
	/// <summary>
	/// Its numeric values are passed to the application as is, so they must not be renumbered.
	/// </summary>
	public enum IRobotThicknessType : int {
		
		// Homogeneous
		I_TT_HOMOGENEOUS = 0,
		
		// Orthotropic
		I_TT_ORTHOTROPIC = 1,
	}
	
	[ComImport()]
	[Guid("7E151B9A-FFB8-40AE-9A09-20EFDC3D0596")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotUnitMngr {
		
		/// <summary>
		/// The unit kind is passed as its int value.
		/// </summary>
		[DispId(0x60020003)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotUnitData Get(
					// Unit
					[In()] IRobotUnitType _type);
	}
	
	/// <summary>
	/// The values start at 1 and there is no zero member. A default(IRobotUnitType) therefore names
	/// no unit kind.
	/// </summary>
	public enum IRobotUnitType : int {
		
		// Structure dimension
		I_UT_STRUCTURE_DIMENSION = 1,
		
		// Section dimensions
		I_UT_SECTION_DIMENSION = 2,
		
		// Section properties
		I_UT_SECTION_PROPERTIES = 3,
		
		// Steel connections
		I_UT_STEEL_CONECTIONS = 4,
		
		// Diameter for RC base
		I_UT_DIAMETER_RC_BASE = 5,
		
		// Reinforcement areas
		I_UT_REINFORCEMENT_AREAS = 6,
		
		// Force data
		I_UT_FORCE = 7,
		
		// Moment data
		I_UT_MOMENT = 8,
		
		// Stress data
		I_UT_STRESS = 9,
		
		// Displacement data
		I_UT_DISPLACEMENT = 10,
		
		// Angle rotation data
		I_UT_ANGLE_ROTATION_DATA = 11,
		
		// ANGLE_ROTATION_RESULT
		I_UT_ANGLE_ROTATION_RESULT = 12,
		
		// Temperature
		I_UT_TEMPERATURE = 13,
		
		// Weight
		I_UT_WEIGHT = 14,
		
		// Mass
		I_UT_MASS = 15,
		
		// Dimensionless quality
		I_UT_DIMENSIONLESS_QUALITY = 16,
		
		// Ruler
		I_UT_RULER = 17,
	}

    [ComImport()]
    [Guid("0478BD22-063F-11D4-B7EE-0050DA76755E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRobotWindow {
        
        // ACTIVATE
        [DispId(0x60020003)]
        void Activate();
    }
	
	[ComImport()]
	[Guid("95582DE3-004C-11D2-9795-0080C86BE4DF")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotViewMngr {
		
		[DispId(0x60020002)]
		void Refresh();
	}
}
