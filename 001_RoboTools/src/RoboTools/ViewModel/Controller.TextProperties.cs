namespace RoboTools.ViewModel {
	using System.Windows.Forms;

	/// <summary>
	/// Class that controls the tabs and accordion presentation and UI
	/// </summary>
	public partial class Controller : ObservableObject {

		/// <summary>
		/// Text for the density-unit label; notifies the window only when the text actually
		/// changes.
		/// </summary>
		public string DensityUnitsLabel {
			get {
				return CFBJJFACCDGLGPMBJIOCJHPBEICJMPAGDDHI;
			}
			set {
				// String == compares by value, so an equal string (including null to null) returns
				// early and raises no event; this avoids redundant binding updates.
				if (CFBJJFACCDGLGPMBJIOCJHPBEICJMPAGDDHI == value)
					return;
				CFBJJFACCDGLGPMBJIOCJHPBEICJMPAGDDHI = value;
				// The name passed must match the property name exactly, or WPF bindings on this
				// property will not refresh.
				RaisePropertyChangedEvent("DensityUnitsLabel");
			}
		}

		/// <summary>
		/// Unlike the other properties here, the setter has no equality check, so assigning the
		/// same text still raises a change notification; bound views refresh every time.
		/// </summary>
		public string HelpText {
			get {
				return IGIAPPBGOKKFIMNBDIINMIPNFDOBKMGFMHJB;
			}
			set {
				IGIAPPBGOKKFIMNBDIINMIPNFDOBKMGFMHJB = value;
				RaisePropertyChangedEvent("HelpText");
			}
		}

		/// <summary>
		/// Each text property below follows the same rule: store, then notify with the matching
		/// property name, skipping unchanged values.
		/// </summary>
		public string WallWindowsNodes {
			get {
				return DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC;
			}
			set {
				if (DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC == value)
					return;
				DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC = value;
				RaisePropertyChangedEvent("WallWindowsNodes");
			}
		}
		/// <summary>
		/// The field is assigned before the event is raised, so handlers reading InfoNodes see the
		/// new value.
		/// </summary>
		public string InfoNodes {
			get {
				return JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL;
			}
			set {
				if (JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL == value)
					return;
				JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL = value;
				RaisePropertyChangedEvent("InfoNodes");
			}
		}

		public string WallDoorsNodes {
			get {
				return GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH;
			}
			set {
				if (GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH == value)
					return;
				GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH = value;
				RaisePropertyChangedEvent("WallDoorsNodes");
			}
		}

		public string DropCapsNodes {
			get {
				return GJDFGLHHFHKFNDHAPFDBJBPOHMPJEDGIHEHE;
			}
			set {
				if (GJDFGLHHFHKFNDHAPFDBJBPOHMPJEDGIHEHE == value)
					return;
				GJDFGLHHFHKFNDHAPFDBJBPOHMPJEDGIHEHE = value;
				RaisePropertyChangedEvent("DropCapsNodes");
			}
		}
		public string SurfNodes {
			get {
				return FKFADGCALGPDNJKNEEOGBHKBBJJFBNNKMIGB;
			}
			set {
				if (FKFADGCALGPDNJKNEEOGBHKBBJJFBNNKMIGB == value)
					return;
				FKFADGCALGPDNJKNEEOGBHKBBJJFBNNKMIGB = value;
				RaisePropertyChangedEvent("SurfNodes");
			}
		}

		public string CoordNodes {
			get {
				return HMHPNEOKJCONBFENDKKMAMKOCFFFNPLLDFIG;
			}
			set {
				if (HMHPNEOKJCONBFENDKKMAMKOCFFFNPLLDFIG == value)
					return;
				HMHPNEOKJCONBFENDKKMAMKOCFFFNPLLDFIG = value;
				RaisePropertyChangedEvent("CoordNodes");
			}
		}

		public string DropCapsPanel {
			get {
				return KMLCKFMACLAOIGBNEFMHJNPEMLNBEIKPMLIA;
			}
			set {
				if (KMLCKFMACLAOIGBNEFMHJNPEMLNBEIKPMLIA == value)
					return;
				KMLCKFMACLAOIGBNEFMHJNPEMLNBEIKPMLIA = value;
				RaisePropertyChangedEvent("DropCapsPanel");
			}
		}

		public string InfoPanels {
			get {
				return BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP;
			}
			set {
				if (BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP == value)
					return;
				BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP = value;
				RaisePropertyChangedEvent("InfoPanels");
			}
		}

		public string WallsToLoad {
			get {
				return KELLFDJLPPJLICJNDLHAGAEKBOIMLFFPBCJK;
			}
			set {
				if (KELLFDJLPPJLICJNDLHAGAEKBOIMLFFPBCJK == value)
					return;
				KELLFDJLPPJLICJNDLHAGAEKBOIMLFFPBCJK = value;
				RaisePropertyChangedEvent("WallsToLoad");
			}
		}

		public string FloorWallsToLoad {
			get {
				return KFHJMIOCIBLLEOHKEIIJMOMGPJBKLAJCFKCD;
			}
			set {
				if (KFHJMIOCIBLLEOHKEIIJMOMGPJBKLAJCFKCD == value)
					return;
				KFHJMIOCIBLLEOHKEIIJMOMGPJBKLAJCFKCD = value;
				RaisePropertyChangedEvent("FloorWallsToLoad");
			}
		}

		public string FloorColumnsToLoad {
			get {
				return PEAHCNCEJKBGIEHOJOJPHGIHKPIKPANABJPD;
			}
			set {
				if (PEAHCNCEJKBGIEHOJOJPHGIHKPIKPANABJPD == value)
					return;
				PEAHCNCEJKBGIEHOJOJPHGIHKPIKPANABJPD = value;
				RaisePropertyChangedEvent("FloorColumnsToLoad");
			}
		}

		/// <summary>
		/// Notification string must stay in step with this property name if it is renamed.
		/// </summary>
		public string LevelsToLoadsLoadCases {
			get {
				return LNGGHLJBCDPNDJMGPAFBINKNDBJNIMAMAIJN;
			}
			set {
				if (LNGGHLJBCDPNDJMGPAFBINKNDBJNIMAMAIJN == value)
					return;
				LNGGHLJBCDPNDJMGPAFBINKNDBJNIMAMAIJN = value;
				RaisePropertyChangedEvent("LevelsToLoadsLoadCases");
			}
		}

		public string CoordPanels {
			get {
				return EDLKLIFFEJBGINOKGEPOPHDGHHKNKOLIONPA;
			}
			set {
				if (EDLKLIFFEJBGINOKGEPOPHDGHHKNKOLIONPA == value)
					return;
				EDLKLIFFEJBGINOKGEPOPHDGHHKNKOLIONPA = value;
				RaisePropertyChangedEvent("CoordPanels");
			}
		}

		public string PanelDivideNode {
			get {
				return DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF;
			}
			set {
				if (DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF == value)
					return;
				DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF = value;
				RaisePropertyChangedEvent("PanelDivideNode");
			}
		}

		/// <summary>
		/// Copy-destination entry; an unchanged value raises no event, so listeners should not rely
		/// on one event per assignment.
		/// </summary>
		public string CopyDest {
			get {
				return PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO;
			}
			set {
				if (PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO == value)
					return;
				PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO = value;
				RaisePropertyChangedEvent("CopyDest");
			}
		}
	}
}
