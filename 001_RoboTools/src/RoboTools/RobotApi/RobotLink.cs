using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using RobotOM;
using RoboTools;
using RoboTools.Model;
using System.Runtime.CompilerServices;

namespace RoboTools.RobotApi
{
    partial class RobotLink
    {
        RobotOM.IRobotApplication robApp;
        RobotOM.RobotStructure rs;
        RobotOM.RobotNodeServer RobNodes;
        RobotOM.IRobotBarServer RobBars;
        private RobotOM.IRobotBar bar;
        private RobotOM.IRobotLabel label;
        private RobotOM.RobotSelection selection;

        public double Total;
        public ArrayList Nodes;
        private ArrayList bars;
        public double Scale;
        private bool initialized;
        private int counter;
        private IRobotSimpleCase simpleCase;
        private RobotOM.IRobotSimpleCase secondCase;
        private double factor;
        public direction Direction;
        public int FirstCase;
        public int SecondCase;
        public bool Option1;
        public bool Option2;
        public bool Option3;
        public bool Option4;
        public bool Option5;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearData()
        {
            // Resets the collected nodes, bars and the running total together so that a new run
            // starts from zero.
            Nodes.Clear();
            bars.Clear();
            Total = 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect()
        {
            // Creates the Robot application COM object from its class id. Every other member works
            // through robApp.
            robApp = (RobotOM.RobotApplication)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("{BE696100-A718-11D1-97DE-00C04F363D01}")));
            // With no active project, interactive mode is switched back on and false is returned.
            // rs, RobNodes and RobBars then stay unset, so the selection and coordinate methods
            // must only follow a true result.
            if (robApp.Project.IsActive == 0)
            {
                SetInteractive(1);
                return false;
            }
            rs = robApp.Project.Structure;
            RobNodes = rs.Nodes;
            RobBars = rs.Bars;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsReady()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLengthUnit()
        {
            IRobotUnitMngr r = robApp.Project.Preferences.Units;
            RobotUnitData unit = r.Get(RobotOM.IRobotUnitType.I_UT_STRUCTURE_DIMENSION);
            return unit.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMassPerLengthUnit()
        {
            IRobotUnitMngr r = robApp.Project.Preferences.Units;

            RobotUnitData unitMass = r.Get(RobotOM.IRobotUnitType.I_UT_MASS);

            RobotUnitData unitLength = r.Get(RobotOM.IRobotUnitType.I_UT_STRUCTURE_DIMENSION);

            // Builds the unit as mass, a backslash, then length, taken from the project
            // preferences.
            return unitMass.Name + @"\" + unitLength.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshView()
        {
            robApp.Project.ViewMngr.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowApplication()
        {
            robApp.Interactive = 1;
            robApp.Window.Activate();
            robApp.UserControl = true;
            robApp.Visible = 1;
            RefreshView();
            // Drops the application reference after handing control to the user. Any later call
            // needs Connect again, or it throws on the null reference.
            robApp = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInteractive(int a)
        {
            robApp.Interactive = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDescription()
        {
            // Returns an empty string when no project is open, so callers can tell that case apart
            // from a described project.
            if (robApp.Project.IsActive == 0)
            {
                return "";
            }
            string r = " Version " + robApp.ProgramVersion;
            r = r + "File" + robApp.Project.FileName;
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetSelection(ref string wybranesufix, RoboTools.Model.roboSelectionMode selectionMode)
        {
            if (selectionMode == RoboTools.Model.roboSelectionMode.kontury)
            {
                // Contour mode joins the panel selection text and the geometry selection text
                // before trimming, so the trimmed part covers both.
                selection = rs.Selections.Get(IRobotObjectType.I_OT_PANEL);
                string geometria = selection.ToText();
                selection = rs.Selections.Get(IRobotObjectType.I_OT_GEOMETRY);
                geometria = geometria + selection.ToText();
                if (geometria.Length == 0)
                {
                    return false;
                }
                // Drops the first character and the last two of the selection text. An empty text
                // returns false first, but a text of one or two characters makes Substring throw.
                wybranesufix = geometria.Substring(1, geometria.Length - 3);
                return true;
            }

            if (selectionMode == RoboTools.Model.roboSelectionMode.wezly)
            {
                selection = rs.Selections.Get(IRobotObjectType.I_OT_NODE);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.prety)
            {
                selection = rs.Selections.Get(IRobotObjectType.I_OT_BAR);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.panele)
            {
                selection = rs.Selections.Get(IRobotObjectType.I_OT_PANEL);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.geometria)
            {
                selection = rs.Selections.Get(IRobotObjectType.I_OT_GEOMETRY);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.obiekty)
            {
                selection = rs.Selections.Get(IRobotObjectType.I_OT_OBJECT);
            }

            // If the mode matches none of the branches above, the selection from the previous call
            // is reused, or it is null on the first call.
            string objekt = selection.ToText();
            if (objekt.Length == 0)
            {
                return false;
            }
            // Same trimming as the contour branch: drops the first character and the last two, so
            // a text shorter than three characters makes Substring throw.
            wybranesufix = objekt.Substring(1, objekt.Length - 3);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNodes(ref List<int> n)
        {
            // Replaces any earlier nodes. Duplicate numbers in n are kept as separate entries, in
            // list order.
            Nodes.Clear();
            foreach (var nalt in n)
            {
                var node = new SNode {nr = nalt};
                Nodes.Add(node);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadNodeCoordinates()
        {
            foreach (SNode node in Nodes)
            {
                // Each node reads its own coordinates through the shared node server, which is
                // only set once Connect has succeeded.
                node.GetCoords(ref RobNodes);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFirstNodeText()
        {
            // Requires at least one node in Nodes, otherwise the indexer throws. Only the first
            // node is used.
            SNode n = (SNode)Nodes[0];
            string[] NURBSLINE = new string[6];
            NURBSLINE[0] = @"\V1 x1=";
            NURBSLINE[1] = n.X.ToString(" y1=");
            NURBSLINE[2] = " z1=";
            NURBSLINE[3] = n.Y.ToString(" Id=");
            NURBSLINE[4] = " RIDX=";
            NURBSLINE[5] = n.Z.ToString(" Dane \r\n");
            return string.Concat(NURBSLINE);
        }
    }
}
