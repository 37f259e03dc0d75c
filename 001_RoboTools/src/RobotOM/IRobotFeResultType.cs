using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// Result ids of panel results for IRobotResultQueryParams.ResultIds: the membrane force, the
    /// moment and the transverse shear in the panel's local y direction, per unit length. Only the
    /// ids the program asks for are declared; their numbers are local to this declaration.
    /// </summary>
    public enum IRobotFeResultType
    {
        I_FRT_DETAILED_NYY = 1,
        I_FRT_DETAILED_MYY,
        I_FRT_DETAILED_QYY
    }
}
