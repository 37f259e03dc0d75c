using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using RobotOM;
using System.Windows.Controls;
using RoboTools;
using RoboTools.Model;
using Microsoft.CSharp;
namespace RoboTools.RobotApi
{
	internal partial class RobotLink
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReportSelectedNodes(ref RichTextBox output)
		{
			// The number of selected items picks the report: one node, two nodes, three nodes, or
			// a message for any other count, including zero.
			if (Nodes.Count == 1)
			{
				// Selected items must be SNode, or the cast throws.
				SNode node = (SNode)Nodes[0];
				output.AppendText(Obfuscator.StringTable.GetString(44828));
				output.AppendText(node.X.ToString(Obfuscator.StringTable.GetString(44836)));
				output.AppendText(Obfuscator.StringTable.GetString(44858));
				output.AppendText(node.Y.ToString(Obfuscator.StringTable.GetString(44870)));
				output.AppendText(Obfuscator.StringTable.GetString(44892));
				output.AppendText(node.Z.ToString(Obfuscator.StringTable.GetString(44904)));
			}
			else if (Nodes.Count == 2)
			{
				SNode startNode = (SNode)Nodes[0];
				SNode endNode = (SNode)Nodes[1];
				// The distance object gives per-axis components and the total length between the
				// two nodes in the order selected.
				oDL distance = new oDL(startNode, endNode);
				output.AppendText(Obfuscator.StringTable.GetString(44926));
				output.AppendText(distance.dLx.ToString(Obfuscator.StringTable.GetString(44936)));
				output.AppendText(Obfuscator.StringTable.GetString(44958));
				output.AppendText(distance.dLy.ToString(Obfuscator.StringTable.GetString(44972)));
				output.AppendText(Obfuscator.StringTable.GetString(44994));
				output.AppendText(distance.dLz.ToString(Obfuscator.StringTable.GetString(45008)));
				output.AppendText(Obfuscator.StringTable.GetString(45030));
				output.AppendText(distance.dL.ToString(Obfuscator.StringTable.GetString(45054)));
			}
			else if (Nodes.Count == 3)
			{
				SNode firstNode = (SNode)Nodes[0];
				SNode secondNode = (SNode)Nodes[1];
				SNode thirdNode = (SNode)Nodes[2];
				// The sides are first-second, second-third and first-third, and they are passed to
				// VecAng in that order.
				double firstSide = new oDL(firstNode, secondNode).dL;
				double secondSide = new oDL(secondNode, thirdNode).dL;
				double thirdSide = new oDL(firstNode, thirdNode).dL;
				// For a 3-4-5 triangle, the perimeter is 12.
				double perimeter = firstSide + secondSide + thirdSide;
				GTriangle triangle = new GTriangle();
				double angle = triangle.VecAng(firstSide, secondSide, thirdSide);
				output.AppendText(Obfuscator.StringTable.GetString(45078));
				output.AppendText(perimeter.ToString(Obfuscator.StringTable.GetString(45090)));
				output.AppendText(Obfuscator.StringTable.GetString(45112));
				output.AppendText(angle.ToString(Obfuscator.StringTable.GetString(45128)));
			}
			else
			{
				output.AppendText(Obfuscator.StringTable.GetString(45150));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddStabilityLoads(ref ArrayList bars, int caseNumber, double factor)
		{
			IRobotCaseServer iRobotCaseServer = RobotApp.Project.Structure.Cases;
			int firstNumber = iRobotCaseServer.FreeNumber;
			// The new case number is the free number read just before creation. It is read again
			// after the first case exists, so the second case gets the next number. With cases 1
			// to 5, the pair is numbered 6 and 7.
			IRobotSimpleCase firstCase = iRobotCaseServer.CreateSimple(firstNumber, Obfuscator.StringTable.GetString(45204) + caseNumber + Obfuscator.StringTable.GetString(45222), RobotOM.IRobotCaseNature.I_CN_EXPLOATATION, RobotOM.IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR);
			int secondNumber = iRobotCaseServer.FreeNumber;
			IRobotSimpleCase secondCase = iRobotCaseServer.CreateSimple(secondNumber, Obfuscator.StringTable.GetString(45228) + caseNumber + Obfuscator.StringTable.GetString(45246), RobotOM.IRobotCaseNature.I_CN_EXPLOATATION, RobotOM.IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR);
			double endPosition = 1.0;
			double startPosition = 0.0;
			double force = 0.0;
			// The running total is reset so it covers only the bars of this call.
			TotalForce = 0.0;
			// Each element is cast to int, so the list must hold boxed ints.
			foreach (int bar in bars)
			{
				// The axial force is read at relative position 1.0 of the given source case, not
				// one of the two new cases.
				IRobotBarForceData iRobotBarForceData = structure.Results.Bars.Forces.Value(bar, caseNumber, endPosition);
				force = iRobotBarForceData.FX;
				// Each bar gets factor*FX at its end and the negated value at its start, so each
				// pair of forces on a bar sums to zero. For FX = 10 and factor 0.5, that is +5 at
				// position 1.0 and -5 at position 0.0.
				AddConcentratedForce(firstCase, endPosition, factor * force, bar, true);
				// The second case gets the same values as the first, but alongX is false, so the
				// value is written to the other slot.
				AddConcentratedForce(secondCase, endPosition, factor * force, bar, false);
				AddConcentratedForce(firstCase, startPosition, -1.0 * factor * force, bar, true);
				AddConcentratedForce(secondCase, startPosition, -1.0 * factor * force, bar, false);
				// The total adds the unscaled FX, not factor*FX.
				TotalForce += force;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateStabilityCases(int caseNumber, double factor)
		{
			// Stores the factor, source case number and both new cases so the single-bar overload
			// can add loads later. This must run before that overload, which reads these fields.
			stabilityFactor = factor;
			stabilitySourceCase = caseNumber;
			IRobotCaseServer iRobotCaseServer = RobotApp.Project.Structure.Cases;
			int firstNumber = iRobotCaseServer.FreeNumber;
			firstStabilityCase = iRobotCaseServer.CreateSimple(firstNumber, Obfuscator.StringTable.GetString(45252) + caseNumber + Obfuscator.StringTable.GetString(45270), RobotOM.IRobotCaseNature.I_CN_EXPLOATATION, RobotOM.IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR);
			int secondNumber = iRobotCaseServer.FreeNumber;
			secondStabilityCase = iRobotCaseServer.CreateSimple(secondNumber, Obfuscator.StringTable.GetString(45276) + caseNumber + Obfuscator.StringTable.GetString(45294), RobotOM.IRobotCaseNature.I_CN_EXPLOATATION, RobotOM.IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double AddStabilityLoads(int bar)
		{
			double endPosition = 1.0;
			double startPosition = 0.0;
			double force = 0.0;
			// This uses the source case number stored by the method that created the pair.
			IRobotBarForceData iRobotBarForceData = structure.Results.Bars.Forces.Value(bar, stabilitySourceCase, endPosition);
			force = iRobotBarForceData.FX;
			AddConcentratedForce(firstStabilityCase, endPosition, stabilityFactor * force, bar, true);
			AddConcentratedForce(secondStabilityCase, endPosition, stabilityFactor * force, bar, false);
			AddConcentratedForce(firstStabilityCase, startPosition, -1.0 * stabilityFactor * force, bar, true);
			AddConcentratedForce(secondStabilityCase, startPosition, -1.0 * stabilityFactor * force, bar, false);
			// This returns the unscaled FX so the caller can keep its own total.
			return force;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddConcentratedForce(IRobotSimpleCase loadCase, double position, double value, int bar, bool alongX)
		{
			// The record is created in the given case and cast to IRobotLoadRecord2 to reach
			// SetValue.
			IRobotLoadRecord2 iRobotLoadRecord = (IRobotLoadRecord2)loadCase.Records.Create(RobotOM.IRobotLoadRecordType.I_LRT_BAR_FORCE_CONCENTRATED);
			iRobotLoadRecord.SetValue(13, 1.0);
			iRobotLoadRecord.SetValue(6, position);
			// alongX selects which of the two value slots gets the force. Everything else about
			// the record is the same.
			if (alongX)
			{
				iRobotLoadRecord.SetValue(0, value);
			}
			else
			{
				iRobotLoadRecord.SetValue(1, value);
			}
			// The load applies only to this one bar.
			iRobotLoadRecord.Objects.AddOne(bar);
		}

		/// <summary>
		/// Adds a load line for each edge of the wall that lies on one of the levels (both ends
		/// within the tolerance): its plan normal, and per case the mean of the wall's results at
		/// the nodes on that edge. A panel lying flat (a slab on the level) is no wall and adds none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadWallLoads(int panel, List<double> levels, List<int> cases, List<GWLoad> loads)
		{
			List<SNode> points = new List<SNode>();
			GetContourPoints(panel, points);
			if (points.TrueForAll(p => Math.Abs(p.Z - points[0].Z) <= Tolerance))
			{
				return;
			}
			List<GNodeEx> nodes = ReadPanelNodeForces(panel, cases);
			List<SNode> at = nodes.ConvertAll(x => new SNode { nr = x.node_num });
			at.ForEach(n => n.GetCoords(ref nodeServer));
			for (int i = 0; i < points.Count; i++)
			{
				SNode a = points[i];
				SNode b = points[(i + 1) % points.Count];
				double length = Sqrt(Pow(b.X - a.X, 2.0) + Pow(b.Y - a.Y, 2.0));
				if (!IsOnLevel(levels, a.Z) || !IsOnLevel(levels, b.Z) || length <= Tolerance)
				{
					continue;
				}
				// A node is on the edge when it stands at the edge's height within its plan extent.
				GBar edge = new GBar(a, b);
				for (int j = 0; j < nodes.Count; j++)
				{
					nodes[j].IsOnEdge = Math.Abs(at[j].Z - a.Z) <= Tolerance && edge.IsNodeInsideBar(at[j]);
				}
				GWLoad load = new GWLoad { Start = a, End = b };
				load.normal.X = (a.Y - b.Y) / length;
				load.normal.Y = (b.X - a.X) / length;
				foreach (int caseNumber in cases)
				{
					List<GNodeForce> forces = nodes.FindAll(x => x.IsOnEdge).SelectMany(x => x.Forces).Where(f => f.case_num == caseNumber).ToList();
					if (forces.Count > 0)
					{
						// Results come in N per metre; the writers take kN, as they multiply by 1000.
						load.Loads.Add(new LineLoads { lcnr = caseNumber, nyy = forces.Average(f => f.syy) / 1000.0, myy = forces.Average(f => f.myy) / 1000.0, vzz = forces.Average(f => f.tyy) / 1000.0 });
					}
				}
				loads.Add(load);
			}
		}

		/// <summary>
		/// Adds a nodal load at the column's end that lies on one of the levels, when its other end
		/// does not: per case the bar's forces at that end in kN. The axial force (compression
		/// positive) goes to fz, the local y and z parts to X and Y as they lie for a column in its
		/// default local axes, the torsion to mz. When only compressive loads are asked for, the
		/// cases that pull the column are left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadColumnLoads(int bar, List<double> levels, List<int> cases, List<GCLoad> loads)
		{
			IRobotBar robotBar = (IRobotBar)barServer.Get(bar);
			SNode start = new SNode { nr = robotBar.StartNode };
			SNode end = new SNode { nr = robotBar.EndNode };
			start.GetCoords(ref nodeServer);
			end.GetCoords(ref nodeServer);
			if (IsOnLevel(levels, start.Z) == IsOnLevel(levels, end.Z))
			{
				return;
			}
			SNode node = IsOnLevel(levels, start.Z) ? start : end;
			GCLoad load = new GCLoad { NodeNr = node.nr, Start = new Point3D(node.X, node.Y, node.Z) };
			foreach (int caseNumber in cases)
			{
				IRobotBarForceData force = structure.Results.Bars.Forces.Value(bar, caseNumber, node == start ? 0.0 : 1.0);
				if (OnlyCompressiveLoads && force.FX <= 0.0)
				{
					continue;
				}
				load.Loads.Add(new PointLoads { lcnr = caseNumber, fx = force.FY / 1000.0, fy = force.FZ / 1000.0, fz = force.FX / 1000.0, mx = force.MY / 1000.0, my = force.MZ / 1000.0, mz = force.MX / 1000.0 });
			}
			loads.Add(load);
		}

		private bool IsOnLevel(List<double> levels, double z)
		{
			return levels.Exists(level => Math.Abs(z - level) <= Tolerance);
		}

		/// <summary>
		/// The panel's results at its nodes for the cases, smoothed within the panel: per node its
		/// membrane force, moment and shear across the panel's local y direction, per case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<GNodeEx> ReadPanelNodeForces(int panel, List<int> cases)
		{
			IRobotResultQueryParams query = (IRobotResultQueryParams)RobotApp.CmpntFactory.Create(IRobotComponentType.I_CT_RESULT_QUERY_PARAMS);
			RobotSelection panels = structure.Selections.Create(IRobotObjectType.I_OT_PANEL);
			panels.AddOne(panel);
			RobotSelection caseSelection = structure.Selections.Create(IRobotObjectType.I_OT_CASE);
			cases.ForEach(caseSelection.AddOne);
			query.Selection.Set(IRobotObjectType.I_OT_PANEL, panels);
			query.Selection.Set(IRobotObjectType.I_OT_CASE, caseSelection);
			query.SetParam(IRobotResultParamType.I_RPT_SMOOTHING, IRobotFeResultSmoothing.I_FRS_SMOOTHING_WITHIN_A_PANEL);
			query.ResultIds.SetSize(3);
			query.ResultIds.Set(1, (int)IRobotFeResultType.I_FRT_DETAILED_NYY);
			query.ResultIds.Set(2, (int)IRobotFeResultType.I_FRT_DETAILED_MYY);
			query.ResultIds.Set(3, (int)IRobotFeResultType.I_FRT_DETAILED_QYY);
			List<GNodeEx> nodes = new List<GNodeEx>();
			RobotResultRowSet rows = new RobotResultRowSet();
			IRobotResultQueryReturnType state;
			// A large result comes in parts: the query is repeated until it is done.
			do
			{
				state = structure.Results.Query(query, rows);
				for (bool more = MoveFirst(rows); more; more = MoveNext(rows))
				{
					RobotResultRow row = rows.CurrentRow;
					int nodeNumber = (int)row.GetParam(IRobotResultParamType.I_RPT_NODE);
					GNodeEx node = nodes.Find(x => x.node_num == nodeNumber);
					if (node == null)
					{
						node = new GNodeEx { node_num = nodeNumber, PanelNumber = panel };
						nodes.Add(node);
					}
					node.Forces.Add(new GNodeForce { case_num = (int)row.GetParam(IRobotResultParamType.I_RPT_LOAD_CASE), syy = row.GetValue((int)IRobotFeResultType.I_FRT_DETAILED_NYY), myy = row.GetValue((int)IRobotFeResultType.I_FRT_DETAILED_MYY), tyy = row.GetValue((int)IRobotFeResultType.I_FRT_DETAILED_QYY) });
				}
				ClearRowSet(rows);
			}
			while (state == IRobotResultQueryReturnType.I_RQRT_MORE_AVAILABLE);
			return nodes;
		}
	}
}
