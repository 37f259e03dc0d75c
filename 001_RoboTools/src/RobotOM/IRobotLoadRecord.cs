/*
 * A single load record on the server: Type says which IRobotLoadRecordType it is, and Objects
 * returns the RobotSelection attached to it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2D556A4A-CD92-11D2-986B-0080C86BE4DF")]
    public interface IRobotLoadRecord
    {
        
        IRobotLoadRecordType Type
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }

        RobotSelection Objects
        {
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

    }
}
