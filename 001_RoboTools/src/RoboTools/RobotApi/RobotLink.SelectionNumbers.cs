/*
 * Turns selection text into lists of object, node or load-case numbers, deletes objects and nodes
 * by selection text, and builds node force loads and load bars in the structure. The three number
 * methods share one path: create a selection of one type, add the text, fetch the matching
 * collection, then walk it from index 1 and append each number to the caller's list.
 * CreateNodeLoads writes records into load cases that already exist. CreateLoadBars creates one
 * two-point polyline per load, writes the new bar number back onto that load, and finally adds all
 * the new bars to the geometry selection.
 */
using RoboTools.Model;
using System.Collections.Generic;

namespace RoboTools.RobotApi {
    internal partial class RobotLink
    {
        /// <summary>
        /// Returns false when the text is empty, the list is null or nothing matches. Numbers are
        /// appended, so earlier list contents stay. A null selectionText throws at Length.
        /// </summary>
        public bool GetObjectNumbers(string selectionText, ref List<int> numbers)
		{
			RobotOM.IRobotCollection specific;
			RobotOM.RobotSelection selection;

		    int j;
			if (selectionText.Length >= 1)
			{
				if (numbers != null)
				{
					selection = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_OBJECT); 
					selection.AddText(selectionText);
					specific = this.structure.Objects.GetMany(selection);
					if (specific.Count >= 1)
					{
						// The collection is indexed from 1 to Count inclusive, so with Count 3 the
						// loop reads items 1, 2 and 3.
						for (j = 1; j <= specific.Count; j++)
						{
							RobotOM.RobotObjObject theobj = (RobotOM.RobotObjObject)specific.Get(j);
							numbers.Add(GetObjectNumber(theobj));
						}
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same path as GetObjectNumbers, but it selects nodes and reads them from the node server.
		/// </summary>
		public bool GetNodeNumbers(string selectionText, ref List<int> numbers)
		{
            RobotOM.IRobotCollection specific;
			RobotOM.RobotSelection selection;

			int i;
			if (selectionText.Length >= 1)
			{
				if (numbers != null)
				{
					selection = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_NODE);
					selection.AddText(selectionText);
                    specific = this.structure.Nodes.GetMany(selection);
					if (specific.Count >= 1)
					{
		                for (i = 1; i <= specific.Count; i++)
						{
                            RobotOM.RobotNode theobj = (RobotOM.RobotNode)specific.Get(i);
							numbers.Add(GetNodeNumber(theobj));
						}
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same path again, for load cases, with each number read through GetNumberOfCase.
		/// </summary>
		public bool GetCaseNumbers(string selectionText, ref List<int> numbers)
        {
            RobotOM.IRobotCaseCollection specific;
			RobotOM.RobotSelection selection;
			int i;
			if (selectionText.Length >= 1)
			{
				if (numbers != null)
				{
					selection = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_CASE);
					selection.AddText(selectionText);
					specific = this.structure.Cases.GetMany(selection);
					if (specific.Count >= 1)
					{
						for (i = 1; i <= specific.Count; i++)
						{
							RobotOM.IRobotCase robobj = (RobotOM.IRobotCase)specific.Get(i);
							numbers.Add(GetNumberOfCase(robobj));
						}
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Every point load in every group becomes one node force record on the group's NodeNr,
		/// placed in the case whose number is lcnr.
		/// </summary>
		public void CreateNodeLoads(ref List<GCLoad> groupLoads)
		{
			RobotOM.IRobotCaseServer objRobotCases;

			foreach (GCLoad groupLoad in groupLoads)
			{
				objRobotCases = RobotApp.Project.Structure.Cases;
				foreach (PointLoads pointLoad in groupLoad.Loads)
				{
					// The cast requires case lcnr to be a simple case. Any other case type throws
					// InvalidCastException.
					RobotOM.IRobotSimpleCase simpleCase = (RobotOM.IRobotSimpleCase)objRobotCases.Get(pointLoad.lcnr);
					RobotOM.RobotLoadRecord record = (RobotOM.RobotLoadRecord)simpleCase.Records.Create(RobotOM.IRobotLoadRecordType.I_LRT_NODE_FORCE);
					record.Objects.AddOne(groupLoad.NodeNr);
					// Only the Z component is always written. When OnlyVerticalLoads is true,
					// the record keeps just this value and the other five components are left unset.
					record.SetValue(2, pointLoad.fz * -1000);
					if (OnlyVerticalLoads)
					{
						continue;
					}
					// Components 0 to 5 hold fx, fy, fz, mx, my and mz, in the order set here.
					record.SetValue(0, pointLoad.fx * -1000);
					record.SetValue(1, pointLoad.fy * -1000);
					record.SetValue(3, pointLoad.mx * -1000);
					record.SetValue(4, pointLoad.my * -1000);
					record.SetValue(5, pointLoad.mz * -1000);
				}
			}
		}

		/// <summary>
		/// The old text is deleted as generic objects and the new text as bars. Each part runs only
		/// when StringNotEquals reports the text differs from "".
		/// </summary>
		public void DeleteMembers(string oldMember, string newMember)
		{
            RobotOM.RobotSelection selectionMembers;
            RobotOM.RobotSelection selectionNewMembers;

			if (StringNotEquals(oldMember, ""))
			{
				selectionMembers = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_OBJECT);
				selectionMembers.AddText(oldMember);
				this.structure.Objects.DeleteMany(selectionMembers);
			}
            if (StringNotEquals(newMember, ""))
            {
                selectionNewMembers = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
                selectionNewMembers.AddText(newMember);
                this.structure.Objects.DeleteMany(selectionNewMembers);
            }
		}
		
		/// <summary>
		/// Nothing is deleted when oldNode equals "", as tested by StringNotEquals.
		/// </summary>
		public void DeleteNodes(string oldNode)
		{
			RobotOM.RobotSelection Selectiontodelete;
			if (StringNotEquals(oldNode, ""))
			{
				Selectiontodelete = this.structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_NODE);

				Selectiontodelete.AddText(oldNode);
				this.structure.Nodes.DeleteMany(Selectiontodelete);
			}
		}

		public void CreateLoadBars(ref List<GWLoad> groupLoads)
        {
            string text = "";

			foreach (GWLoad groupLoad in groupLoads)
			{
                // Each load gets its own two-point array, from Start at index 1 to End at index 2.
                RobotOM.RobotPointsArray polyPoints = (RobotOM.RobotPointsArray)this.RobotApp.CmpntFactory.Create(RobotOM.IRobotComponentType.I_CT_POINTS_ARRAY);
				polyPoints.SetSize(2);
				polyPoints.Set(1, groupLoad.Start.X, groupLoad.Start.Y, groupLoad.Start.Z);
				polyPoints.Set(2, groupLoad.End.X, groupLoad.End.Y, groupLoad.End.Z);
                // The bar number is the free object number read before the bar is created, and the
                // same number is stored back on the load in elementNr.
                int barNumber = GetFreeObjectNumber(this.structure.Objects);
				this.structure.Objects.CreatePolyline(barNumber, polyPoints);
				groupLoad.elementNr = barNumber;
                // Text builds up across the loop: each pass appends a string from the string table
                // and the new bar number.
                text = (string)ConcatValues(text, Obfuscator.StringTable.GetString(50194), barNumber);
			}
			
			// The existing geometry selection is extended once, after all bars exist. With no
			// loads, text stays "" when it is added.
			RobotOM.RobotSelection s = this.structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_GEOMETRY);
			s.AddText(text);
		}
	}
}
