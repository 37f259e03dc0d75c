/*
 * Declares the COM interface for stored bars. It can fetch or delete a bar by number, label a
 * selection, create a bar between two node numbers and read a free number.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("97185C21-BC4A-11D2-9854-0080C86BE4DF")]
    public interface IRobotBarServer : IRobotDataObjectServer
    {
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDataObject Get([In] int obj_num);

        [DispId(1610743812)]
        void Delete([In] int obj_num);

        [DispId(1610743814)]
        void SetLabel([In][MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

        [DispId(1610809344)]
        void Create([In] int num, [In] int start_node, [In] int end_node);

        [DispId(1610809345)]
        int FreeNumber { get; }
    }
}
