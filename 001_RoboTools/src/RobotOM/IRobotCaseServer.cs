/*
 * Declares the COM interface for load cases. It creates a simple case from a number, name, nature
 * and analysis kind. It gets one case by number, several by selection or all as a collection, and
 * reads a free number and the count.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("2D556A41-CD92-11D2-986B-0080C86BE4DF")]
    public interface IRobotCaseServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSimpleCase CreateSimple([In] int num, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In] IRobotCaseNature Nature, [In] IRobotCaseAnalizeType analize);

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCase Get([In] int num);

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotCaseCollection GetMany([In][MarshalAs(UnmanagedType.Interface)] RobotSelection case_sel);

        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotCaseCollection GetAll();

        [DispId(1610743816)]
        int FreeNumber { get; }

        int Count { get; }
    }
}
