/*
 * Declares a COM case collection that repeats the base Count and Get, with Get returning each item
 * as an IDispatch object.
 */
using System.Runtime.InteropServices;

namespace RobotOM
{
    [ComImport, Guid("2D556A44-CD92-11D2-986B-0080C86BE4DF")]
    public interface IRobotCaseCollection : IRobotCollection
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Get([In] int idx);
    }
}
