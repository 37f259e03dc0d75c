/*
 * Wraps a session with the Robot structural application through its COM object model. Connect gets
 * or creates the application and caches the structure and its node and bar servers, which the
 * selection and coordinate methods then use. Selection texts are read from the active project by
 * object type. Node numbers become a list of SNode objects whose coordinates come from the node
 * server, and the first node is formatted into a text line. ShowApplication hands the window back
 * to the user and drops the application reference, so Connect must run again before any further
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections;
using RobotOM;
using RoboTools;
using RoboTools.Model;
using System.Runtime.CompilerServices;

namespace RoboTools.RobotApi
{
    partial class RobotLink
    {
        /// <summary>
        /// Can be set before Connect so that an existing application object is reused instead of a
        /// new one being created.
        /// </summary>
        internal RobotOM.IRobotApplication RobotApp;
        RobotOM.RobotStructure structure;
        RobotOM.RobotNodeServer nodeServer;
        RobotOM.IRobotBarServer barServer;
        private RobotOM.IRobotBar sourceBar;
        private RobotOM.IRobotLabel sourceLabel;
        private RobotOM.RobotSelection selection;

        public double TotalForce;
        /// <summary>
        /// Holds SNode objects, as filled by SetNodes and cast back in ReadNodeCoordinates and
        /// GetFirstNodeText.
        /// </summary>
        public ArrayList Nodes;
        private ArrayList windows;
        public double Tolerance;
        private bool initialized;
        private int counter;
        private IRobotSimpleCase firstStabilityCase;
        private RobotOM.IRobotSimpleCase secondStabilityCase;
        private double stabilityFactor;
        public direction Direction;
        public int FirstCase;
        public int SecondCase;
        public bool CopyNodeLoads;
        public bool CopyBarLoads;
        public bool CopyPanelLoads;
        public bool OnlyVerticalLoads;
        public bool OnlyCompressiveLoads;
        public bool CHJBFNMJAPCECBFKJNDLFPFCMBMNEAKOJNKD;
        private int stabilitySourceCase;
        private int selectedGridIndex;
        public int AxisIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearData()
        {
            // Nodes and windows must already exist as lists, otherwise clearing throws.
            Nodes.Clear();
            windows.Clear();
            TotalForce = 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect()
        {
            // Creates the Robot application COM object from its class id, unless one was handed in
            // through RobotApp. Every other member works through it.
            if (RobotApp == null) RobotApp = (RobotOM.RobotApplication)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("{BE696100-A718-11D1-97DE-00C04F363D01}")));
            // With no active project, interactive mode is switched back on and false is returned.
            // The structure and the node and bar servers then stay unset, so the selection and coordinate methods
            // must only follow a true result.
            if (RobotApp.Project.IsActive == 0)
            {
                SetInteractive(1);
                return false;
            }
            structure = RobotApp.Project.Structure;
            nodeServer = structure.Nodes;
            barServer = structure.Bars;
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
            // Both unit methods read the names live from the project preferences, so they follow
            // any unit change made in Robot.
            IRobotUnitMngr units = RobotApp.Project.Preferences.Units;
            RobotUnitData unit = units.Get(RobotOM.IRobotUnitType.I_UT_STRUCTURE_DIMENSION);
            return unit.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMassPerLengthUnit()
        {
            IRobotUnitMngr units = RobotApp.Project.Preferences.Units;

            RobotUnitData unitMass = units.Get(RobotOM.IRobotUnitType.I_UT_MASS);

            RobotUnitData unitLength = units.Get(RobotOM.IRobotUnitType.I_UT_STRUCTURE_DIMENSION);

            // The verbatim string is a single backslash, so mass "kg" and length "m" give "kg\m".
            return unitMass.Name + @"\" + unitLength.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshView()
        {
            RobotApp.Project.ViewMngr.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowApplication()
        {
            // The user gets control and a visible window back before the view is refreshed.
            RobotApp.Interactive = 1;
            RobotApp.Window.Activate();
            RobotApp.UserControl = true;
            RobotApp.Visible = 1;
            RefreshView();
            // Dropping the reference makes the next Connect create the application object again.
            // Until then, any method that uses RobotApp throws.
            RobotApp = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInteractive(int interactive)
        {
            RobotApp.Interactive = interactive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDescription()
        {
            // Unlike the other project methods, this one returns an empty string when no project
            // is open, instead of reading the project.
            if (RobotApp.Project.IsActive == 0)
            {
                return "";
            }
            string description = " Version " + RobotApp.ProgramVersion;
            // No blank is added after "File", so version 19 and file "a.rtd" give " Version
            // 19Filea.rtd".
            description = description + "File" + RobotApp.Project.FileName;
            return description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetSelection(ref string wybranesufix, RoboTools.Model.roboSelectionMode selectionMode)
        {
            if (selectionMode == RoboTools.Model.roboSelectionMode.kontury)
            {
                // Contour mode joins the panel selection text and the geometry selection text,
                // with a space between them.
                selection = structure.Selections.Get(IRobotObjectType.I_OT_PANEL);
                string geometria = selection.ToText();
                selection = structure.Selections.Get(IRobotObjectType.I_OT_GEOMETRY);
                geometria = (geometria + " " + selection.ToText()).Trim();
                if (geometria.Length == 0)
                {
                    return false;
                }
                wybranesufix = geometria;
                return true;
            }

            // A mode not listed here leaves the selection field as the last call set it. If no
            // call has set it yet, ToText below throws.
            if (selectionMode == RoboTools.Model.roboSelectionMode.wezly)
            {
                selection = structure.Selections.Get(IRobotObjectType.I_OT_NODE);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.prety)
            {
                selection = structure.Selections.Get(IRobotObjectType.I_OT_BAR);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.panele)
            {
                selection = structure.Selections.Get(IRobotObjectType.I_OT_PANEL);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.geometria)
            {
                selection = structure.Selections.Get(IRobotObjectType.I_OT_GEOMETRY);
            }
            else if (selectionMode == RoboTools.Model.roboSelectionMode.obiekty)
            {
                selection = structure.Selections.Get(IRobotObjectType.I_OT_OBJECT);
            }

            string objekt = selection.ToText();
            // On an empty selection, wybranesufix keeps the value the caller passed in.
            if (objekt.Length == 0)
            {
                return false;
            }
            // The selection text ("1 2 5to8") is handed on as it is, without surrounding blanks.
            wybranesufix = objekt.Trim();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNodes(ref List<int> numbers)
        {
            // Replaces any earlier nodes. Duplicate numbers in the list are kept as separate
            // entries, in list order.
            Nodes.Clear();
            foreach (var number in numbers)
            {
                var node = new SNode {nr = number};
                Nodes.Add(node);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadNodeCoordinates()
        {
            // Needs a prior successful Connect, because nodeServer is only set there.
            foreach (SNode node in Nodes)
            {
                // The field is passed by reference, so GetCoords works on the cached server
                // itself.
                node.GetCoords(ref nodeServer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFirstNodeText()
        {
            // Requires at least one node in the node list, otherwise the indexer throws. Only the first
            // node is used.
            SNode n = (SNode)Nodes[0];
            string[] parts = new string[6];
            // Coordinates are turned to text by plain concatenation, so the current culture
            // decides the decimal separator.
            parts[0] = @"\V1 x1=";
            parts[1] = n.X + " y1=";
            parts[2] = n.Y + " z1=";
            parts[3] = n.Z + " Id=";
            parts[4] = " RIDX=";
            parts[5] = " Dane \r\n";
            return string.Concat(parts);
        }

        /// <summary>
        /// True only when the protection checks out a licence for this program; the operations
        /// behind it stop otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckLicence()
        {
            Assembly program = Assembly.GetExecutingAssembly();
            return RoboTools.Protection.ProtectionService.CheckOut(program.GetName().Name, program.Location);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GiveLicence()
        {
            Assembly program = Assembly.GetExecutingAssembly();
            // Same check-out as CheckLicence, but with the extra flag set to true.
            return RoboTools.Protection.ProtectionService.CheckOut(program.GetName().Name, program.Location, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WithdrawLicence()
        {
            // Closes the protection session that CheckLicence and GiveLicence work through.
            RoboTools.Protection.ProtectionService.CloseProtection();
        }
    }
}
