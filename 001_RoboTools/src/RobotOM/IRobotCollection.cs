/*
 * Declares a COM collection of Count items, each fetched by index through Get as an IDispatch
 * object.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("93ED3020-A634-11D2-9840-0080C86BE4DF")]
    public interface IRobotCollection
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Get([In] int idx);
    }
}
