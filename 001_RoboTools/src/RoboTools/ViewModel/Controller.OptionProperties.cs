/*
 * Exposes the controller's option flags and one numeric text value as bindable properties for a
 * WPF view. Each setter stores the new value and raises a change notification by name so that
 * bound controls refresh. Most flags live in private fields of the controller, while the
 * load-copying flags are forwarded to the robotLink object. Several direction properties map onto
 * the single _Direction field as radio-style groups. The name strings passed to
 * RaisePropertyChangedEvent must match the property names exactly, or bindings will not update.
 */
using System.Windows;

namespace RoboTools.ViewModel
{
	public partial class Controller : ObservableObject
	{
		/// <summary>
		/// Text view of the number held in _Dyl, so a text box can bind to it directly.
		/// </summary>
		public string Dyl
		{
			
			get
			{
				// Formatting goes through numberFormat, so the text the view shows depends on that
				// shared format setting.
				return _Dyl.ToString(numberFormat);
			}
			set
			{
				// On unparsable text, TryParse stores 0 in _Dyl (for example, "abc" gives 0), and
				// the notification below still fires, so the box then shows 0.
				double.TryParse(value, out _Dyl);
				RaisePropertyChangedEvent("Dyl");
			}
		}

		/// <summary>
		/// Each plain flag below follows the same pattern: store the value in its private field,
		/// then notify under its own name.
		/// </summary>
		public bool bAxeSelectedElements
		{
			
			get
			{
				return _BAxeSelectedElements;
			}
			set
			{
				_BAxeSelectedElements = value;
				RaisePropertyChangedEvent("bAxeSelectedElements");
			}
		}
		
		public bool bAxeAllElements
		{
			
			get
			{
				return _BAxeAllElements;
			}
			set
			{
				_BAxeAllElements = value;
				RaisePropertyChangedEvent("bAxeAllElements");
			}
		}
		
		public bool bDeleteNodes
		{
			
			get
			{
				return _BDeleteNodes;
			}
			set
			{
				_BDeleteNodes = value;
				RaisePropertyChangedEvent("bDeleteNodes");
			}
		}
		
		public bool bDivideNode
		{
			
			get
			{
				return _BDivideNode;
			}
			set
			{
				_BDivideNode = value;
				RaisePropertyChangedEvent("bDivideNode");
			}
		}
		
		public bool bSurfNodes
		{
			
			get
			{
				return _BSurfNodes;
			}
			set
			{
				_BSurfNodes = value;
				RaisePropertyChangedEvent("bSurfNodes");
			}
		}
		
		public bool bCreateSurfBars
		{
			
			get
			{
				return _BCreateSurfBars;
			}
			set
			{
				_BCreateSurfBars = value;
				RaisePropertyChangedEvent("bCreateSurfBars");
			}
		}
		
		public bool bSurfPanel
		{
			
			get
			{
				return _BSurfPanel;
			}
			set
			{
				_BSurfPanel = value;
				RaisePropertyChangedEvent("bSurfPanel");
			}
		}
		
		/// <summary>
		/// This flag is the inverse of bDivideNode, and both share _BDivideNode, so setting
		/// bDivideCoord to true sets bDivideNode to false. Only "bDivideCoord" is raised here.
		/// </summary>
		public bool bDivideCoord
		{
			
			get
			{
				return !_BDivideNode;
			}
			set
			{
				_BDivideNode = !value;
				RaisePropertyChangedEvent("bDivideCoord");
			}
		}
		
		public bool bFit
		{
			
			get
			{
				return _BFit;
			}
			set
			{
				_BFit = value;
				RaisePropertyChangedEvent("bFit");
			}
		}
		
		public bool bJoin
		{
			
			get
			{
				return _BJoin;
			}
			set
			{
				_BJoin = value;
				RaisePropertyChangedEvent("bJoin");
			}
		}
		
		public bool bAlign
		{
			
			get
			{
				return _BAlign;
			}
			set
			{
				_BAlign = value;
				RaisePropertyChangedEvent("bAlign");
			}
		}

		/// <summary>
		/// These load options keep no copy in the controller; they read and write robotLink
		/// directly, so their state lives with that object.
		/// </summary>
		public bool bCopyLoadsNode
		{
			
			get
			{
				return robotLink.CopyNodeLoads;
			}
			set
			{
				robotLink.CopyNodeLoads = value;
				RaisePropertyChangedEvent("bCopyLoadsNode");
			}
		}
		public bool bCopyLoadsBar
		{
			
			get
			{
				return robotLink.CopyBarLoads;
			}
			set
			{
				robotLink.CopyBarLoads = value;
				RaisePropertyChangedEvent("bCopyLoadsBar");
			}
		}
		public bool bCopyLoadsPanel
		{
			
			get
			{
				return robotLink.CopyPanelLoads;
			}
			set
			{
				robotLink.CopyPanelLoads = value;
				RaisePropertyChangedEvent("bCopyLoadsPanel");
			}
		}
		public bool bOnlyVertLoads
		{
			
			get
			{
				return robotLink.OnlyVerticalLoads;
			}
			set
			{
				robotLink.OnlyVerticalLoads = value;
				RaisePropertyChangedEvent("bOnlyVertLoads");
			}
		}
		
		public bool bPoly
		{
			
			get
			{
				return _BPoly;
			}
			set
			{
				_BPoly = value;
				RaisePropertyChangedEvent("bPoly");
			}
		}
		public bool bOnlyCompLoads
		{
			
			get
			{
				return robotLink.OnlyCompressiveLoads;
			}
			set
			{
				robotLink.OnlyCompressiveLoads = value;
				RaisePropertyChangedEvent("bOnlyCompLoads");
			}
		}
		
		public bool bCorrectFlatness
		{
			
			get
			{
				return _BCorrectFlatness;
			}
			set
			{
				_BCorrectFlatness = value;
				RaisePropertyChangedEvent("bCorrectFlatness");
			}
		}

		
		public bool bMoveAxe
		{
			
			get
			{
				return _BMoveAxe;
			}
			set
			{
				_BMoveAxe = value;
				RaisePropertyChangedEvent("bMoveAxe");
			}
		}
		
		/// <summary>
		/// bDivideX, bDivideY and bDivideZ act as one radio group over _Direction, and a getter
		/// returns true only when _Direction holds its axis.
		/// </summary>
		public bool bDivideX
		{
			
			get
			{
				if (_Direction == RoboTools.Model.direction.X)
					return true;
				else
					return false;
			}
			set
			{
				// Setting false is ignored, so a group member is cleared only when another member
				// is chosen.
				if (value)
				{
					_Direction = RoboTools.Model.direction.X;
					// All three names are raised because changing _Direction can flip the other
					// two getters as well.
					RaisePropertyChangedEvent("bDivideX");
					RaisePropertyChangedEvent("bDivideY");
					RaisePropertyChangedEvent("bDivideZ");
				}
			}
		}
		
		public bool bDivideY
		{
            
			get
			{
				if (_Direction == RoboTools.Model.direction.Y)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					_Direction = RoboTools.Model.direction.Y;
					RaisePropertyChangedEvent("bDivideX");
					RaisePropertyChangedEvent("bDivideY");
					RaisePropertyChangedEvent("bDivideZ");
				}
			}
		}
		
		public bool bDivideZ
		{
			
			get
			{
				if (_Direction == RoboTools.Model.direction.Z)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					_Direction = RoboTools.Model.direction.Z;
					RaisePropertyChangedEvent("bDivideX");
					RaisePropertyChangedEvent("bDivideY");
					RaisePropertyChangedEvent("bDivideZ");
				}
			}
		}
		
		/// <summary>
		/// bDirX and bDirY read and write the same _Direction field as the bDivide group, but they
		/// raise only the bDir names.
		/// </summary>
		public bool bDirX
		{
			
			get
			{
				if (_Direction == RoboTools.Model.direction.X)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					_Direction = RoboTools.Model.direction.X;
					RaisePropertyChangedEvent("bDirX");
					RaisePropertyChangedEvent("bDirY");
					RaisePropertyChangedEvent("bDirZ");
				}
			}
		}
		
		public bool bDirY
		{
			
			get
			{
				if (_Direction == RoboTools.Model.direction.Y)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					_Direction = RoboTools.Model.direction.Y;
					RaisePropertyChangedEvent("bDirX");
					RaisePropertyChangedEvent("bDirY");
					RaisePropertyChangedEvent("bDirZ");
				}
			}
		}
	}
}
