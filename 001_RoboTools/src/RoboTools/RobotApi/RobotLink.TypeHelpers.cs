/*
 * Static wrappers that each take their receiver as object, cast it to one concrete Robot API,
 * model or framework type, and make a single call or property read on it. NoInlining keeps every
 * wrapper a separate call frame, so the JIT does not merge it into its callers. A receiver of the
 * wrong type makes the cast throw InvalidCastException before any member is touched.
 */
using System.Runtime.CompilerServices;
namespace RoboTools.RobotApi;

using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using RobotOM;
using RoboTools.Model;

    internal partial class RobotLink
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAxisGridCount(object a) { return ((IRobotStructuralAxisGridMngr)a).Count; }
        /// <summary>
        /// Casts a to the format string and fills its {0} placeholder with b. A null format makes
        /// string.Format throw ArgumentNullException, and a placeholder index above 0 throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object a, object b) { return string.Format((string)a, b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAxisCount(object a) { return ((IRobotStructuralAxisSequenceList)a).AxisCount; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStartPosition(object a) { return ((IRobotStructuralAxisSequenceList)a).StartPosition; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearAxisSequence(object a) { ((IRobotStructuralAxisSequenceList)a).Clear(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAxisListCount(object a) { return ((List<axis>)a).Count; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveAxisGrid(object a) { ((IRobotStructuralAxisGrid)a).Save(); }
        /// <summary>
        /// String == compares contents ordinally, not references, so two nulls are equal and null
        /// against any non-null string is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object a, object b) { return (string)a == (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcPanel(object a) { ((GPanel)a).Calc(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHomoThickness(object a) { return ((IRobotThicknessHomoData)a).ThickConst; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetOrthoThickness(object a) { return ((IRobotThicknessOrthoData)a).H; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialDensity(object a) { return ((IRobotMaterialData)a).RO; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetQuantitySurveyCount(object a) { return ((IRobotMaterialQuantitySurvey)a).Count; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeNumber(object a) { return ((IRobotNode)a).Number; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object a, object b) { return (string)a != (string)b; }
        /// <summary>
        /// BackgroundWorker.ReportProgress throws InvalidOperationException unless the worker's
        /// WorkerReportsProgress is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportProgress(object a, int b) { ((System.ComponentModel.BackgroundWorker)a).ReportProgress(b); }
        /// <summary>
        /// Returns the row set's own MoveFirst result unchanged; nothing here checks that a row
        /// exists before or after the move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveFirst(object a) { return ((IRobotResultRowSet)a).MoveFirst(); }
        /// <summary>
        /// Casts the name argument to string, so a null b passes a null name through to
        /// CSharpArgumentInfo.Create.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateArgumentInfo(CSharpArgumentInfoFlags a, object b) { return CSharpArgumentInfo.Create(a, (string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object a) { return ((IRobotResultRowSet)a).MoveNext(); }
        /// <summary>
        /// List.Sort uses the element type's default comparer and is not stable, so nodes that
        /// compare equal may change order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortNodes(object a) { ((List<GNode>)a).Sort(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetQueryParams(object a) { ((IRobotResultQueryParams)a).Reset(); }
        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4, unlike a cast,
        /// which truncates. NaN, or a value beyond int range, throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(double a) { return Convert.ToInt32(a); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRowSet(object a) { ((IRobotResultRowSet)a).Clear(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSelection(object a) { ((IRobotSelection)a).Clear(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStartNode(object a) { return ((IRobotBar)a).StartNode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEndNode(object a) { return ((IRobotBar)a).EndNode; }
        /// <summary>
        /// Passes barNr straight to the construction's BarIndex lookup, so the result for an
        /// unknown bar is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarIndex(object a,int barNr) { return ((GConstruction)a).BarIndex(barNr); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortNodeForces(object a) { ((List<GNodeForce>)a).Sort(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortNodesEx(object a) { ((List<GNodeEx>)a).Sort(); }
        /// <summary>
        /// Unlike the other wrappers, this one takes no receiver and only forwards to the runtime
        /// setup's Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() { RuntimeHooks.RuntimeSetup.Initialize(); }
    }
