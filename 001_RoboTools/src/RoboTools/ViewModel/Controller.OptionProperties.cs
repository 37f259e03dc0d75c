using System.Windows;

namespace RoboTools.ViewModel
{
	public partial class Controller : ObservableObject
	{
		/// <summary>
		/// Exposes a numeric setting as text so it can be bound to a text box.
		/// </summary>
		public string Dyl
		{
			
			get
			{
				// The text is built with the format argument held in the class, so what the user
				// sees can differ from what they typed.
				return FPGIAOKHOCIBAAICDALDOFCCMOCPBIGOOMKI.ToString(KEIIHHBEFIOJGHMBFEHGGANBFBGNEPBABAKH);
			}
			set
			{
				// A failed parse leaves the field at zero, because TryParse always assigns its out
				// argument. The change notice is still raised, so the bound text shows the zero.
				double.TryParse(value, out FPGIAOKHOCIBAAICDALDOFCCMOCPBIGOOMKI);
				RaisePropertyChangedEvent("Dyl");
			}
		}

		public bool bAxeSelectedElements
		{
			
			get
			{
				return HGGHCGFMOGEBPOMEHFIPKCMKLIKAFLIAODAC;
			}
			set
			{
				HGGHCGFMOGEBPOMEHFIPKCMKLIKAFLIAODAC = value;
				RaisePropertyChangedEvent("bAxeSelectedElements");
			}
		}
		
		public bool bAxeAllElements
		{
			
			get
			{
				return OLJHIALAKBGLKGPKNKAJFBJCEKANBIHCPLNL;
			}
			set
			{
				OLJHIALAKBGLKGPKNKAJFBJCEKANBIHCPLNL = value;
				RaisePropertyChangedEvent("bAxeAllElements");
			}
		}
		
		public bool bDeleteNodes
		{
			
			get
			{
				return ENDENHILHHDBJPMLBBEDGCHBJHKAPKGPEHLK;
			}
			set
			{
				ENDENHILHHDBJPMLBBEDGCHBJHKAPKGPEHLK = value;
				RaisePropertyChangedEvent("bDeleteNodes");
			}
		}
		
		public bool bDivideNode
		{
			
			get
			{
				return HGJNLFJFCIGEBLOOPKIBCIAINIIIAAMGPODO;
			}
			set
			{
				HGJNLFJFCIGEBLOOPKIBCIAINIIIAAMGPODO = value;
				RaisePropertyChangedEvent("bDivideNode");
			}
		}
		
		public bool bSurfNodes
		{
			
			get
			{
				return OLGBPCFGOEEKJPFEIDMILAAFDKJENICIHGLA;
			}
			set
			{
				OLGBPCFGOEEKJPFEIDMILAAFDKJENICIHGLA = value;
				RaisePropertyChangedEvent("bSurfNodes");
			}
		}
		
		public bool bCreateSurfBars
		{
			
			get
			{
				return NBOJDAPJLFIHGIPCBNCCJJLEFJOFCDFOLNHL;
			}
			set
			{
				NBOJDAPJLFIHGIPCBNCCJJLEFJOFCDFOLNHL = value;
				RaisePropertyChangedEvent("bCreateSurfBars");
			}
		}
		
		public bool bSurfPanel
		{
			
			get
			{
				return FHKIMHKJMOLCIEECIFFJGJGLLLEDDHGPEKBG;
			}
			set
			{
				FHKIMHKJMOLCIEECIFFJGJGLLLEDDHGPEKBG = value;
				RaisePropertyChangedEvent("bSurfPanel");
			}
		}
		
		public bool bDivideCoord
		{
			
			get
			{
				// This property and bDivideNode share one field with opposite meaning. Setting
				// either one changes both, but only the property that was set raises a notice, so
				// a binding to the other is not refreshed.
				return !HGJNLFJFCIGEBLOOPKIBCIAINIIIAAMGPODO;
			}
			set
			{
				HGJNLFJFCIGEBLOOPKIBCIAINIIIAAMGPODO = !value;
				RaisePropertyChangedEvent("bDivideCoord");
			}
		}
		
		public bool bFit
		{
			
			get
			{
				return KAMJGOEFJDHCKKIMKJBKAAEBHMHAHANGNDNK;
			}
			set
			{
				KAMJGOEFJDHCKKIMKJBKAAEBHMHAHANGNDNK = value;
				RaisePropertyChangedEvent("bFit");
			}
		}
		
		public bool bJoin
		{
			
			get
			{
				return JOIFKMMDPKGCOKIGGBLAJNKLJPCOACJFKAJH;
			}
			set
			{
				JOIFKMMDPKGCOKIGGBLAJNKLJPCOACJFKAJH = value;
				RaisePropertyChangedEvent("bJoin");
			}
		}
		
		public bool bAlign
		{
			
			get
			{
				return DMFMLCJCBDBMLNCNKPDOHKECKMLAEPFCDFNM;
			}
			set
			{
				DMFMLCJCBDBMLNCNKPDOHKECKMLAEPFCDFNM = value;
				RaisePropertyChangedEvent("bAlign");
			}
		}

		public bool bCopyLoadsNode
		{
			
			get
			{
				// The load-copy options live on a separate object rather than in this class. That
				// object must exist before any of these properties is read or bound.
				return PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.BMFJDPCHDPDPBPEEBOLPCMIENHMCNOEELFBN;
			}
			set
			{
				PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.BMFJDPCHDPDPBPEEBOLPCMIENHMCNOEELFBN = value;
				RaisePropertyChangedEvent("bCopyLoadsNode");
			}
		}
		public bool bCopyLoadsBar
		{
			
			get
			{
				return PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HDADHECLICKAELOKAHMIKPGPPEOMABAAJNMA;
			}
			set
			{
				PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HDADHECLICKAELOKAHMIKPGPPEOMABAAJNMA = value;
				RaisePropertyChangedEvent("bCopyLoadsBar");
			}
		}
		public bool bCopyLoadsPanel
		{
			
			get
			{
				return PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.CHHFBDLBEMNKFNKDPONMDOJLGCHEGDBDGHHJ;
			}
			set
			{
				PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.CHHFBDLBEMNKFNKDPONMDOJLGCHEGDBDGHHJ = value;
				RaisePropertyChangedEvent("bCopyLoadsPanel");
			}
		}
		public bool bOnlyVertLoads
		{
			
			get
			{
				return PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MMEKIEPJPFCIALJBIJIKPBGLNAPMOKIEKFPM;
			}
			set
			{
				PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.MMEKIEPJPFCIALJBIJIKPBGLNAPMOKIEKFPM = value;
				RaisePropertyChangedEvent("bOnlyVertLoads");
			}
		}
		
		public bool bPoly
		{
			
			get
			{
				return HDDAAENENFGDCOMGIGEDLDALHJPFCCAMMJBN;
			}
			set
			{
				HDDAAENENFGDCOMGIGEDLDALHJPFCCAMMJBN = value;
				RaisePropertyChangedEvent("bPoly");
			}
		}
		public bool bOnlyCompLoads
		{
			
			get
			{
				return PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KJJNFMBMCDBMBNICFNJJDKCCLNHEFINEGOAP;
			}
			set
			{
				PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.KJJNFMBMCDBMBNICFNJJDKCCLNHEFINEGOAP = value;
				RaisePropertyChangedEvent("bOnlyCompLoads");
			}
		}
		
		public bool bCorrectFlatness
		{
			
			get
			{
				return DMDPMBNHIAMGNIAJMIKDJEHAICHMLNOOCOAB;
			}
			set
			{
				DMDPMBNHIAMGNIAJMIKDJEHAICHMLNOOCOAB = value;
				RaisePropertyChangedEvent("bCorrectFlatness");
			}
		}

		
		public bool bMoveAxe
		{
			
			get
			{
				return INPLFFKCMFDJAJONGHMOPGMDNCCAGCHCNGFE;
			}
			set
			{
				INPLFFKCMFDJAJONGHMOPGMDNCCAGCHCNGFE = value;
				RaisePropertyChangedEvent("bMoveAxe");
			}
		}
		
		public bool bDivideX
		{
			
			get
			{
				// bDivideX, bDivideY and bDivideZ act as a radio group over one direction field.
				// Exactly one of them reads true at a time.
				if (NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD == RoboTools.Model.direction.X)
					return true;
				else
					return false;
			}
			set
			{
				// A false assignment is ignored, since clearing one radio choice must not clear
				// the direction. The direction changes only when another choice is set to true.
				if (value)
				{
					NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD = RoboTools.Model.direction.X;
					// All three notices are raised because changing the direction changes the
					// value of every property in the group. For example, moving from Y to X turns
					// bDivideY false.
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
				if (NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD == RoboTools.Model.direction.Y)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD = RoboTools.Model.direction.Y;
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
				if (NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD == RoboTools.Model.direction.Z)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD = RoboTools.Model.direction.Z;
					RaisePropertyChangedEvent("bDivideX");
					RaisePropertyChangedEvent("bDivideY");
					RaisePropertyChangedEvent("bDivideZ");
				}
			}
		}
		
		public bool bDirX
		{
			
			get
			{
				// The bDir properties read and write the same direction field as the bDivide
				// properties. Their setters notify only the bDir names, so bDivide bindings are
				// not refreshed when a bDir property is set, and the reverse holds too.
				if (NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD == RoboTools.Model.direction.X)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD = RoboTools.Model.direction.X;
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
				if (NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD == RoboTools.Model.direction.Y)
					return true;
				else
					return false;
			}
			set
			{
				if (value)
				{
					NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD = RoboTools.Model.direction.Y;
					RaisePropertyChangedEvent("bDirX");
					RaisePropertyChangedEvent("bDirY");
					RaisePropertyChangedEvent("bDirZ");
				}
			}
		}
	}
}
