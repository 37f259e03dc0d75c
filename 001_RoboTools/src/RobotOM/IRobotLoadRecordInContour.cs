using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// A load record in a contour (I_LRT_IN_CONTOUR): the contour's points, numbered from 1. Only
    /// the member the program calls is declared; the GUID and DispId are local to this declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5E0B7C41-9A2D-4F63-8E15-3B7D2A6C9F08")]
    public interface IRobotLoadRecordInContour : IRobotLoadRecord2
    {
        [System.Runtime.InteropServices.DispId(1610809344)]
        void SetContourPoint([In()] int idx, [In()] double x, [In()] double y, [In()] double z);
    }
}
