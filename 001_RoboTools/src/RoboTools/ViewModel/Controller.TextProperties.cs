/*
 * Stores text values on the Controller as plain string properties, each kept in its own backing
 * field. Each setter writes the new value and then calls RaisePropertyChangedEvent with the
 * property's name, so listeners can read the update. No property reads or changes another, and the
 * calls need no particular order.
 */
namespace RoboTools.ViewModel {
	using System.Windows.Forms;

	/// <summary>
	/// Class that controls the tabs and accordion presentation and UI
	/// </summary>
	public partial class Controller : ObservableObject {

		public string DensityUnitsLabel {
			get {
				return _DensityUnitsLabel;
			}
			set {
				// Strings compare by value here, so setting the same text, or null over null,
				// returns before the store and raises no event. For example, setting "kg/m3" twice
				// raises the event only once.
				if (_DensityUnitsLabel == value)
					return;
				_DensityUnitsLabel = value;
				// The name is a plain string literal that must match the property name exactly.
				// The compiler does not check it, so renaming the property without changing this
				// text leaves listeners watching a name that no longer changes.
				RaisePropertyChangedEvent("DensityUnitsLabel");
			}
		}

		public string HelpText {
			get {
				return _HelpText;
			}
			// There is no equality guard here. Every assignment, including one with the same text,
			// stores the value and raises the event.
			set {
				_HelpText = value;
				RaisePropertyChangedEvent("HelpText");
			}
		}

		public string WallWindowsNodes {
			get {
				return _WallWindowsNodes;
			}
			set {
				if (_WallWindowsNodes == value)
					return;
				_WallWindowsNodes = value;
				RaisePropertyChangedEvent("WallWindowsNodes");
			}
		}
		public string InfoNodes {
			get {
				return _InfoNodes;
			}
			set {
				if (_InfoNodes == value)
					return;
				_InfoNodes = value;
				RaisePropertyChangedEvent("InfoNodes");
			}
		}

		public string WallDoorsNodes {
			get {
				return _WallDoorsNodes;
			}
			set {
				if (_WallDoorsNodes == value)
					return;
				_WallDoorsNodes = value;
				RaisePropertyChangedEvent("WallDoorsNodes");
			}
		}

		public string DropCapsNodes {
			get {
				return _DropCapsNodes;
			}
			set {
				if (_DropCapsNodes == value)
					return;
				_DropCapsNodes = value;
				RaisePropertyChangedEvent("DropCapsNodes");
			}
		}
		public string SurfNodes {
			get {
				return _SurfNodes;
			}
			set {
				if (_SurfNodes == value)
					return;
				_SurfNodes = value;
				RaisePropertyChangedEvent("SurfNodes");
			}
		}

		public string CoordNodes {
			get {
				return _CoordNodes;
			}
			set {
				if (_CoordNodes == value)
					return;
				_CoordNodes = value;
				RaisePropertyChangedEvent("CoordNodes");
			}
		}

		public string DropCapsPanel {
			get {
				return _DropCapsPanel;
			}
			set {
				if (_DropCapsPanel == value)
					return;
				_DropCapsPanel = value;
				RaisePropertyChangedEvent("DropCapsPanel");
			}
		}

		public string InfoPanels {
			get {
				return _InfoPanels;
			}
			set {
				if (_InfoPanels == value)
					return;
				_InfoPanels = value;
				RaisePropertyChangedEvent("InfoPanels");
			}
		}

		public string WallsToLoad {
			get {
				return _WallsToLoad;
			}
			set {
				if (_WallsToLoad == value)
					return;
				_WallsToLoad = value;
				RaisePropertyChangedEvent("WallsToLoad");
			}
		}

		public string FloorWallsToLoad {
			get {
				return _FloorWallsToLoad;
			}
			set {
				if (_FloorWallsToLoad == value)
					return;
				_FloorWallsToLoad = value;
				RaisePropertyChangedEvent("FloorWallsToLoad");
			}
		}

		public string FloorColumnsToLoad {
			get {
				return _FloorColumnsToLoad;
			}
			set {
				if (_FloorColumnsToLoad == value)
					return;
				_FloorColumnsToLoad = value;
				RaisePropertyChangedEvent("FloorColumnsToLoad");
			}
		}

		/// <summary>
		/// Follows the same guarded pattern as the properties above. Only a value that differs by
		/// string comparison is stored and announced.
		/// </summary>
		public string LevelsToLoadsLoadCases {
			get {
				return _LevelsToLoadsLoadCases;
			}
			set {
				if (_LevelsToLoadsLoadCases == value)
					return;
				_LevelsToLoadsLoadCases = value;
				RaisePropertyChangedEvent("LevelsToLoadsLoadCases");
			}
		}

		public string CoordPanels {
			get {
				return _CoordPanels;
			}
			set {
				if (_CoordPanels == value)
					return;
				_CoordPanels = value;
				RaisePropertyChangedEvent("CoordPanels");
			}
		}

		public string PanelDivideNode {
			get {
				return _PanelDivideNode;
			}
			set {
				if (_PanelDivideNode == value)
					return;
				_PanelDivideNode = value;
				RaisePropertyChangedEvent("PanelDivideNode");
			}
		}

		/// <summary>
		/// Same pattern again. An unchanged CopyDest returns early without notifying.
		/// </summary>
		public string CopyDest {
			get {
				return _CopyDest;
			}
			set {
				if (_CopyDest == value)
					return;
				_CopyDest = value;
				RaisePropertyChangedEvent("CopyDest");
			}
		}
	}
}
