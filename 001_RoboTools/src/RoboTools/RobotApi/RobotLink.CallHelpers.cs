using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Controls.Primitives;
using Microsoft.CSharp.RuntimeBinder;

namespace RoboTools.RobotApi
{
	internal partial class RobotLink
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSimpleCasesText()
		{
			RobotOM.IRobotCaseServer caseServer = this.structure.Cases;
			RobotOM.IRobotCaseCollection cases = caseServer.GetAll();
			// With no simple cases in the model the result stays an empty string.
			string result = "";
			int count = cases.Count;
			// Robot collections are indexed from 1 to Count inclusive, not from 0; starting at 0
			// or stopping before Count would miss or fail on a case.
			for (int i = 1; i <= count; i++)
			{
				RobotOM.IRobotCase robotCase = (RobotOM.IRobotCase)cases.Get(i);
				if (robotCase.Type == RobotOM.IRobotCaseType.I_CT_SIMPLE)
				{
					// The case is fetched a second time and cast to the simple-case interface only
					// after its type has been checked, so the cast to IRobotSimpleCase is never
					// tried on combinations or other case kinds.
					RobotOM.IRobotSimpleCase simpleCase = (RobotOM.IRobotSimpleCase)cases.Get(i);
					// Each simple case appends a separator fetched by index, then its number, so
					// the text starts with the separator and has no trailing one; the exact
					// separator text comes from the lookup, not from this method.
					result = (string)adi(result, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(50642), simpleCase.Number);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AreSimpleCases(string caseSelection)
		{
			RobotOM.IRobotCaseServer caseServer = this.structure.Cases;
			RobotOM.RobotSelection selection = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_CASE);
			// The selection text is parsed by Robot; numbers that match no case add nothing, so a
			// selection of only unknown numbers ends up with zero cases.
			selection.AddText(caseSelection);
			RobotOM.IRobotCaseCollection cases = caseServer.GetMany(selection);
			// An empty result counts as not valid, so a blank or unmatched selection is rejected
			// rather than passing the all-simple check.
			if (cases.Count < 1)
			{
				return false;
			}
			// Stops at the first case that is not simple; later cases are not inspected.
			for (int i = 1; i <= cases.Count; i++)
			{
				RobotOM.IRobotCase robotCase = (RobotOM.IRobotCase)cases.Get(i);
				if (robotCase.Type != RobotOM.IRobotCaseType.I_CT_SIMPLE)
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RobotLink()
		{
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
			this.Nodes = new ArrayList();
			this.windows = new ArrayList();
			// Default numeric setting of 0.02 used by the rest of the class.
			this.Tolerance = 0.02;
			this.CHJBFNMJAPCECBFKJNDLFPFCMBMNEAKOJNKD = true;
			this.CopyPanelLoads = true;
			// Runs last, after every field above has been assigned.
			adh(this);
		}

		/// <summary>
		/// The obfuscator's hooks, run by the constructor before and after the fields are set; they do
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void adh(RobotLink obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj)
		{
			((ArrayList)obj).Clear();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(Type obj)
		{
			return Activator.CreateInstance(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int aar(object obj)
		{
			return ((RobotOM.IRobotProject)obj).IsActive;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, object obj2, object result)
		{
			// Joins three strings; a null part counts as empty, and an argument that is not a
			// string throws on the cast.
			return (string)obj + (string)obj2 + (string)result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void aas(object obj)
		{
			((RobotOM.IRobotViewMngr)obj).Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void aat(object obj)
		{
			((RobotOM.IRobotWindow)obj).Activate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, object obj1)
		{
			return (string)obj + (string)obj1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int aau(object obj)
		{
			return ((string)obj).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, int startIndex, int length)
		{
			// Throws if startIndex plus length runs past the end of the string.
			return ((string)obj).Substring(startIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int adj(object obj, object value)
		{
			// Returns the index at which the value was placed.
			return ((ArrayList)obj).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aav(object obj)
		{
			// The single helpers below let callers walk an ArrayList: MoveNext before each
			// Current, and Dispose at the end when the enumerator supports it.
			return ((ArrayList)obj).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aaw(object obj)
		{
			return ((IEnumerator)obj).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool aax(object obj)
		{
			return ((IEnumerator)obj).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void aay(object obj)
		{
			((IDisposable)obj).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, int value)
		{
			// Zero-based index into the ArrayList, unlike the 1-based Robot collections.
			return ((ArrayList)obj)[value];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aaz(object obj)
		{
			return string.Concat((string[])obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int aba(object obj)
		{
			return ((RobotOM.IRobotCollection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(Guid guid)
		{
			// Looks up a COM type by class id; it is used with the Activator helper to start a COM
			// object.
			return Type.GetTypeFromCLSID(guid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int token)
		{
			return RuntimeTokens.TokenResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(CSharpBinderFlags flags, Type type, Type context)
		{
			// Builds a runtime binder for a dynamic conversion to the given type.
			return Binder.Convert(flags, type, context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abb(object obj)
		{
			return ((RobotOM.IRobotGeoPoint3D)obj).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abc(object obj)
		{
			return ((RobotOM.IRobotGeoPoint3D)obj).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abd(object obj)
		{
			return ((RobotOM.IRobotGeoPoint3D)obj).Z;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abe(object obj)
		{
			return ((RobotOM.IRobotNode)obj).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abf(object obj)
		{
			return ((RobotOM.IRobotNode)obj).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abg(object obj)
		{
			return ((RobotOM.IRobotNode)obj).Z;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, double X1, double Y1, double Z1)
		{
			return ((RoboTools.Model.GTriangle)obj).CalcSurface(X1, Y1, Z1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abh(object obj)
		{
			return ((ArrayList)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void adk(object obj, object strMessage)
		{
			((TextBoxBase)obj).AppendText((string)strMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abi(object obj)
		{
			// Asks the server for the next unused number, so a new object does not take an
			// existing number.
			return ((RobotOM.IRobotCaseServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object adi(object obj, object obj1, object obj2)
		{
			// Unlike the three-string join, string.Concat on objects accepts any value and uses
			// its text form, which is how a case number can be appended directly.
			return string.Concat(obj, obj1, obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double abj(object obj)
		{
			return ((RobotOM.IRobotBarForceData)obj).FX;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void abk(object obj)
		{
			((RoboTools.Model.GBar)obj).CalcAB();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abl(object obj)
		{
			return ((RobotOM.IRobotNodeServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abm(object obj)
		{
			return ((RobotOM.IRobotBarServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void abn(object obj)
		{
			((RobotOM.IRobotObjObject)obj).Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abo(object obj)
		{
			return ((RobotOM.IRobotObjObjectServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double adl(object obj, object obj2)
		{
			return ((RoboTools.Model.GSurface)obj).DlPointFromSurface((RoboTools.SNode)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool adm(object obj, object obj2)
		{
			return ((RoboTools.Model.GSurface)obj).IsSurfaceParallel((RoboTools.Model.GSurface)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double d)
		{
			return Math.Abs(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool adn(object obj, object obj2)
		{
			return ((RoboTools.Model.GBar)obj).IsNodeInsideBar((RoboTools.SNode)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double d, double y)
		{
			// Math.Pow returns NaN for a negative base with a non-whole exponent.
			return Math.Pow(d, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double adw(double d)
		{
			// Math.Sqrt returns NaN for negative input, for example from a rounding error just
			// below zero.
			return Math.Sqrt(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotObjectStructuralType abp(object obj)
		{
			return ((RobotOM.IRobotObjObject)obj).StructuralType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ado(object obj, object obj2)
		{
			return ((RoboTools.Model.GSurface)obj).ParallelPointOnSurface((RoboTools.SNode)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abq(object obj)
		{
			return ((RobotOM.IRobotNamesArray)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abr(object obj)
		{
			return ((RobotOM.IRobotCaseCollection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotCaseType abs(object obj)
		{
			return ((RobotOM.IRobotCase)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abt(object obj)
		{
			// Reads the number through the simple-case interface; the object must already be known
			// to be a simple case.
			return ((RobotOM.IRobotSimpleCase)obj).Number;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void adt(object obj, int value)
		{
			((RoboTools.Model.LoadCase)obj).Nr = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void adp(object obj, object name)
		{
			((RoboTools.Model.LoadCase)obj).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abu(object obj)
		{
			// The number of a combination, read through the combination interface.
			return ((RobotOM.IRobotCaseCombination)obj).Number;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotGeoSegmentType abv(object obj)
		{
			return ((RobotOM.IRobotGeoSegment)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool abw(object obj)
		{
			return ((RoboTools.Model.GArc)obj).CanCalcArc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, double K)
		{
			return ((RoboTools.Model.GBar)obj).CalcY(K);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ady(object obj, double K)
		{
			return ((RoboTools.Model.GBar)obj).CalcZ(K);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double adz(object obj, double x)
		{
			return ((RoboTools.Model.GArc)obj).Y(x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double aea(object obj, double K)
		{
			return ((RoboTools.Model.GBar)obj).CalcX2p(K);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double aeb(object obj, double y)
		{
			return ((RoboTools.Model.GArc)obj).X(y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void abx(object obj)
		{
			((RobotOM.IRobotGeoContour)obj).Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int aby(object obj)
		{
			return ((RobotOM.IRobotObjAttributes)obj).DirZ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int abz(object obj)
		{
			return ((RobotOM.IRobotObjAttributes)obj).Meshed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void aca(object obj)
		{
			((RobotOM.IRobotObjObject)obj).Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int acb(object obj)
		{
			return ((RobotOM.IRobotCase)obj).Number;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int acc(object obj)
		{
			return ((RobotOM.IRobotLoadRecordMngr)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void acd(object obj)
		{
			((List<int>)obj).Clear();
		}

		/// <summary>
		/// Gives the type of one load record, which lets callers tell records apart before casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotLoadRecordType ace(object obj)
		{
			return ((RobotOM.IRobotLoadRecord)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int acf(object obj)
		{
			return ((RobotOM.IRobotSelection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object obj, double X, double Y)
		{
			return ((RoboTools.Model.GSurface)obj).ZCoordsPointOnSurface(X, Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void acg(object obj)
		{
			((List<int>)obj).Sort();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ach(object obj)
		{
			return ((List<int>)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotGeoObjectType aci(object obj)
		{
			return ((RobotOM.IRobotGeoObject)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double d, int position)
		{
			// Math.Round uses banker's rounding by default, so 2.125 to two places gives 2.12.
			return Math.Round(d, position);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int acj(object obj)
		{
			return ((RobotOM.IRobotObjObject)obj).Number;
		}
	}
}
