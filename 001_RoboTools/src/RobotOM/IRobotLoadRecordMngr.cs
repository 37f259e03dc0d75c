/*
 * An indexed collection of load records: Count gives their number, Get fetches one by index, and
 * Create adds a record of the given type and returns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2D556A4B-CD92-11D2-986B-0080C86BE4DF")]
    public interface IRobotLoadRecordMngr
    {
        
        int Count
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLoadRecord Get([In()] int record_index);
        
        /// <summary>
        /// Create returns the base IRobotLoadRecord; casting it to IRobotLoadRecord2 to reach
        /// SetValue runs a QueryInterface, which throws InvalidCastException if the server object
        /// lacks that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLoadRecord Create([In()] IRobotLoadRecordType _load_type);
    }
}
