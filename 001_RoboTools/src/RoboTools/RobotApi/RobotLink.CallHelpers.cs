/*
 * Reads load-case data from the Robot object model and wraps single calls on RobotOM, ArrayList,
 * List<int>, string, Math and RoboTools.Model objects in small static helpers. GetSimpleCasesText
 * builds a text list of simple case numbers, and AreSimpleCases checks that a case selection text
 * matches only simple cases; both read through this.structure.Cases. Most helpers take their
 * target as object and cast it, so passing the wrong type throws InvalidCastException and passing
 * null throws NullReferenceException. Robot collections are indexed from 1, while the ArrayList
 * helpers are indexed from 0.
 */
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
		/// <summary>
		/// Walks every case, from 1 to Count, and keeps only those of type I_CT_SIMPLE. For each
		/// one it appends the string-table entry and then the case number, so that entry also leads
		/// the result. With no simple cases the result is an empty string. For example, simple
		/// cases 1 and 3 around a combination 2 give entry+"1"+entry+"3".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSimpleCasesText()
		{
			RobotOM.IRobotCaseServer caseServer = this.structure.Cases;
			RobotOM.IRobotCaseCollection cases = caseServer.GetAll();
			string result = "";
			int count = cases.Count;
			for (int i = 1; i <= count; i++)
			{
				// Index i is 1-based, so the loop bound is inclusive of Count.
				RobotOM.IRobotCase robotCase = (RobotOM.IRobotCase)cases.Get(i);
				if (robotCase.Type == RobotOM.IRobotCaseType.I_CT_SIMPLE)
				{
					// The same index is fetched again with a narrower cast, which is reached only
					// after the type check has confirmed a simple case.
					RobotOM.IRobotSimpleCase simpleCase = (RobotOM.IRobotSimpleCase)cases.Get(i);
					// ConcatValues goes through string.Concat(object, object, object), which turns
					// the int Number into text, so the result has to be cast back to string.
					result = (string)ConcatValues(result, Obfuscator.StringTable.GetString(50642), simpleCase.Number);
				}
			}
			return result;
		}

		/// <summary>
		/// Resolves the selection text to cases and returns true only if at least one case matched
		/// and every matched case is simple. For example, a selection of "1 2" with both simple
		/// gives true, while "1to3" where 3 is a combination stops at 3 and gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AreSimpleCases(string caseSelection)
		{
			RobotOM.IRobotCaseServer caseServer = this.structure.Cases;
			// Each call creates a fresh case selection, so text added by earlier calls does not
			// carry over.
			RobotOM.RobotSelection selection = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_CASE);
			selection.AddText(caseSelection);
			RobotOM.IRobotCaseCollection cases = caseServer.GetMany(selection);
			// Without this guard, an empty or unmatched selection would skip the loop and report
			// true.
			if (cases.Count < 1)
			{
				return false;
			}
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

		/// <summary>
		/// Runs BeforeInit, then sets the fields, then passes the finished object to AfterInit.
		/// Nodes and windows start as empty ArrayLists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RobotLink()
		{
			BeforeInit();
			this.Nodes = new ArrayList();
			this.windows = new ArrayList();
			// Default tolerance of 0.02 used by the rest of the class.
			this.Tolerance = 0.02;
			this.CHJBFNMJAPCECBFKJNDLFPFCMBMNEAKOJNKD = true;
			this.CopyPanelLoads = true;
			AfterInit(this);
		}

		/// <summary>
		/// Hooks run by the constructor before and after the fields are set; they do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeforeInit() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AfterInit(RobotLink obj) { }

		/// <summary>
		/// Empties the ArrayList in place, so other holders of the same list see it empty too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object obj)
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

		/// <summary>
		/// Needs a public parameterless constructor; a Type from GetTypeFromClsid can be passed
		/// here to create the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateInstance(Type obj)
		{
			return Activator.CreateInstance(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetIsActive(object obj)
		{
			return ((RobotOM.IRobotProject)obj).IsActive;
		}

		/// <summary>
		/// A null argument is cast to a null string, and string concatenation treats it as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object obj, object obj2, object obj3)
		{
			return (string)obj + (string)obj2 + (string)obj3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshViewManager(object obj)
		{
			((RobotOM.IRobotViewMngr)obj).Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ActivateWindow(object obj)
		{
			((RobotOM.IRobotWindow)obj).Activate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object obj, object obj1)
		{
			return (string)obj + (string)obj1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object obj)
		{
			return ((string)obj).Length;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException if startIndex plus length passes the end; "abcdef"
		/// with 2 and 3 gives "cde".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Substring(object obj, int startIndex, int length)
		{
			return ((string)obj).Substring(startIndex, length);
		}

		/// <summary>
		/// Returns the zero-based index at which the value was stored, which equals the old Count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToList(object obj, object value)
		{
			return ((ArrayList)obj).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEnumerator(object obj)
		{
			return ((ArrayList)obj).GetEnumerator();
		}

		/// <summary>
		/// Valid only after MoveEnumeratorNext has returned true; before the first move or after
		/// the end, Current throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object obj)
		{
			return ((IEnumerator)obj).Current;
		}

		/// <summary>
		/// Returns false once the items are exhausted. An ArrayList enumerator throws
		/// InvalidOperationException here if the list was changed after it was created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumeratorNext(object obj)
		{
			return ((IEnumerator)obj).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object obj)
		{
			((IDisposable)obj).Dispose();
		}

		/// <summary>
		/// Zero-based, unlike the 1-based Robot collection Get calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItem(object obj, int value)
		{
			return ((ArrayList)obj)[value];
		}

		/// <summary>
		/// Null elements of the array are treated as empty strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object obj)
		{
			return string.Concat((string[])obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object obj)
		{
			return ((RobotOM.IRobotCollection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromClsid(Guid guid)
		{
			return Type.GetTypeFromCLSID(guid);
		}

		/// <summary>
		/// Resolves an int token through RuntimeTokens.TokenResolver; GetTypeFromHandle then turns
		/// the handle into a Type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return RuntimeTokens.TokenResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Creates a dynamic-conversion binder from Microsoft.CSharp. The context type decides
		/// which members are accessible when the binder resolves the conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateConvertBinder(CSharpBinderFlags flags, Type type, Type context)
		{
			return Binder.Convert(flags, type, context);
		}

		/// <summary>
		/// The three point getters read an IRobotGeoPoint3D, while the node getters below read an
		/// IRobotNode; the objects are not interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPointX(object obj)
		{
			return ((RobotOM.IRobotGeoPoint3D)obj).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPointY(object obj)
		{
			return ((RobotOM.IRobotGeoPoint3D)obj).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPointZ(object obj)
		{
			return ((RobotOM.IRobotGeoPoint3D)obj).Z;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetNodeX(object obj)
		{
			return ((RobotOM.IRobotNode)obj).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetNodeY(object obj)
		{
			return ((RobotOM.IRobotNode)obj).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetNodeZ(object obj)
		{
			return ((RobotOM.IRobotNode)obj).Z;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double CalcTriangleSurface(object obj, double X1, double Y1, double Z1)
		{
			return ((RoboTools.Model.GTriangle)obj).CalcSurface(X1, Y1, Z1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object obj)
		{
			return ((ArrayList)obj).Count;
		}

		/// <summary>
		/// TextBoxBase is a WPF control, so this must run on the thread that owns it, or WPF throws
		/// InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendText(object obj, object strMessage)
		{
			((TextBoxBase)obj).AppendText((string)strMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFreeCaseNumber(object obj)
		{
			return ((RobotOM.IRobotCaseServer)obj).FreeNumber;
		}

		/// <summary>
		/// Uses the object overload of string.Concat, so null becomes empty and other values are
		/// turned into text with ToString; ("", "a", 3) gives "a3".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatValues(object obj, object obj1, object obj2)
		{
			return string.Concat(obj, obj1, obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetForceFX(object obj)
		{
			return ((RobotOM.IRobotBarForceData)obj).FX;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalcBarAB(object obj)
		{
			((RoboTools.Model.GBar)obj).CalcAB();
		}

		/// <summary>
		/// FreeNumber is read from the node server; the bar, object and case servers have their own
		/// helpers, and their numbers are separate from one another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFreeNodeNumber(object obj)
		{
			return ((RobotOM.IRobotNodeServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFreeBarNumber(object obj)
		{
			return ((RobotOM.IRobotBarServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeObject(object obj)
		{
			((RobotOM.IRobotObjObject)obj).Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFreeObjectNumber(object obj)
		{
			return ((RobotOM.IRobotObjObjectServer)obj).FreeNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetDistanceFromSurface(object obj, object obj2)
		{
			return ((RoboTools.Model.GSurface)obj).DlPointFromSurface((RoboTools.SNode)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSurfaceParallel(object obj, object obj2)
		{
			return ((RoboTools.Model.GSurface)obj).IsSurfaceParallel((RoboTools.Model.GSurface)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Abs(double d)
		{
			return Math.Abs(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNodeInsideBar(object obj, object obj2)
		{
			return ((RoboTools.Model.GBar)obj).IsNodeInsideBar((RoboTools.SNode)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Pow(double d, double y)
		{
			return Math.Pow(d, y);
		}

		/// <summary>
		/// A negative input gives NaN rather than an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Sqrt(double d)
		{
			return Math.Sqrt(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotObjectStructuralType GetStructuralType(object obj)
		{
			return ((RobotOM.IRobotObjObject)obj).StructuralType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPointOnSurface(object obj, object obj2)
		{
			return ((RoboTools.Model.GSurface)obj).ParallelPointOnSurface((RoboTools.SNode)obj2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNamesCount(object obj)
		{
			return ((RobotOM.IRobotNamesArray)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCaseCount(object obj)
		{
			return ((RobotOM.IRobotCaseCollection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotCaseType GetCaseType(object obj)
		{
			return ((RobotOM.IRobotCase)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSimpleCaseNumber(object obj)
		{
			return ((RobotOM.IRobotSimpleCase)obj).Number;
		}

		/// <summary>
		/// This and SetLoadCaseName write into a RoboTools.Model.LoadCase, copying values read from
		/// Robot cases into the tool's own model.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoadCaseNumber(object obj, int value)
		{
			((RoboTools.Model.LoadCase)obj).Nr = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoadCaseName(object obj, object name)
		{
			((RoboTools.Model.LoadCase)obj).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCombinationNumber(object obj)
		{
			return ((RobotOM.IRobotCaseCombination)obj).Number;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotGeoSegmentType GetSegmentType(object obj)
		{
			return ((RobotOM.IRobotGeoSegment)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanCalcArc(object obj)
		{
			return ((RoboTools.Model.GArc)obj).CanCalcArc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double CalcBarY(object obj, double K)
		{
			return ((RoboTools.Model.GBar)obj).CalcY(K);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double CalcBarZ(object obj, double K)
		{
			return ((RoboTools.Model.GBar)obj).CalcZ(K);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetArcY(object obj, double x)
		{
			return ((RoboTools.Model.GArc)obj).Y(x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double CalcBarX2p(object obj, double K)
		{
			return ((RoboTools.Model.GBar)obj).CalcX2p(K);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetArcX(object obj, double y)
		{
			return ((RoboTools.Model.GArc)obj).X(y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeContour(object obj)
		{
			((RobotOM.IRobotGeoContour)obj).Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDirZ(object obj)
		{
			return ((RobotOM.IRobotObjAttributes)obj).DirZ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMeshed(object obj)
		{
			return ((RobotOM.IRobotObjAttributes)obj).Meshed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateObject(object obj)
		{
			((RobotOM.IRobotObjObject)obj).Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNumberOfCase(object obj)
		{
			return ((RobotOM.IRobotCase)obj).Number;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRecordCount(object obj)
		{
			return ((RobotOM.IRobotLoadRecordMngr)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearNumbers(object obj)
		{
			((List<int>)obj).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotLoadRecordType GetRecordType(object obj)
		{
			return ((RobotOM.IRobotLoadRecord)obj).Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectionCount(object obj)
		{
			return ((RobotOM.IRobotSelection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSurfaceZ(object obj, double X, double Y)
		{
			return ((RoboTools.Model.GSurface)obj).ZCoordsPointOnSurface(X, Y);
		}

		/// <summary>
		/// Sorts the List&lt;int&gt; ascending in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SortNumbers(object obj)
		{
			((List<int>)obj).Sort();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNumberCount(object obj)
		{
			return ((List<int>)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RobotOM.IRobotGeoObjectType GetGeometryType(object obj)
		{
			return ((RobotOM.IRobotGeoObject)obj).Type;
		}

		/// <summary>
		/// Math.Round with a digit count rounds midpoints to even, so 2.5 with 0 digits gives 2. A
		/// position outside 0 to 15 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Round(double d, int position)
		{
			return Math.Round(d, position);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetObjectNumber(object obj)
		{
			return ((RobotOM.IRobotObjObject)obj).Number;
		}
	}
}
