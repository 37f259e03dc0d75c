using RoboTools;
using RobotOM;

namespace PIGHGDOKPMPPMAHDJHKMGNANADKBKIOACLMO
{
    internal partial class MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA
    {
        // The stair loads on the picked contour from the six stair dimensions (job R8) come in a later issue.
        public bool CreateLoads(int contour, double d1, double d2, double d3, double d4, double d5, double d6) { return false; }

        /// <summary>
        /// a and b are opposite corners. The first edge runs along X at a's Y and Z, and the far
        /// edge sits at b's Y and Z. For example, a=(0,0,0) and b=(5,0,3) give (0,0,0), (5,0,0),
        /// (5,0,3), (0,0,3), a vertical wall.
        /// </summary>
        private int CreatePanelAlongX(SNode a, SNode b, string c)
        {
            RobotPointsArray robotPointsArray = (RobotPointsArray)this.OEPDOHLCBAHLGBPDFJOLNAFEMDGIFBPNIEFO.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            robotPointsArray.SetSize(4);
            robotPointsArray.Set(1, a.X, a.Y, a.Z);
            robotPointsArray.Set(2, b.X, a.Y, a.Z);
            robotPointsArray.Set(3, b.X, b.Y, b.Z);
            robotPointsArray.Set(4, a.X, b.Y, b.Z);
            // The free number is read before the contour is created, so the same number can fetch
            // the object and be returned.
            int num = this.KEFGGBJBEIMJJGIBLHPDBHOKMDAIEBABOPDB.Objects.FreeNumber;
            this.KEFGGBJBEIMJJGIBLHPDBHOKMDAIEBABOPDB.Objects.CreateContour(num, robotPointsArray);
            RobotObjObject robotObjObject = (RobotObjObject)this.KEFGGBJBEIMJJGIBLHPDBHOKMDAIEBABOPDB.Objects.Get(num);
            robotObjObject.Main.Attribs.Meshed = 1;
            robotObjObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, c);
            // Runs after the meshing flag and thickness label are set.
            robotObjObject.Initialize();
            return num;
        }

        private int CreatePanelAlongY(SNode a, SNode b, string c)
        {
            RobotPointsArray robotPointsArray = (RobotPointsArray)this.OEPDOHLCBAHLGBPDFJOLNAFEMDGIFBPNIEFO.CmpntFactory.Create(IRobotComponentType.I_CT_POINTS_ARRAY);
            robotPointsArray.SetSize(4);
            robotPointsArray.Set(1, a.X, a.Y, a.Z);
            // The first edge runs along Y here, so the corners wind the opposite way to
            // CreatePanelAlongX.
            robotPointsArray.Set(2, a.X, b.Y, a.Z);
            robotPointsArray.Set(3, b.X, b.Y, b.Z);
            robotPointsArray.Set(4, b.X, a.Y, b.Z);
            int num = this.KEFGGBJBEIMJJGIBLHPDBHOKMDAIEBABOPDB.Objects.FreeNumber;
            this.KEFGGBJBEIMJJGIBLHPDBHOKMDAIEBABOPDB.Objects.CreateContour(num, robotPointsArray);
            RobotObjObject robotObjObject = (RobotObjObject)this.KEFGGBJBEIMJJGIBLHPDBHOKMDAIEBABOPDB.Objects.Get(num);
            robotObjObject.Main.Attribs.Meshed = 1;
            robotObjObject.SetLabel(IRobotLabelType.I_LT_PANEL_THICKNESS, c);
            robotObjObject.Initialize();
            return num;
        }
    }
}
