/*
 * A named label on the server: Name returns its text, and Data returns its content typed only as
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9E29FE1-AB0D-11D2-9845-0080C86BE4DF")]
    public interface IRobotLabel
    {
        
        string Name
        {
            [System.Runtime.InteropServices.DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

        }

        object Data
        {
            // Data is marshalled as IDispatch, so it must be cast to a concrete interface before
            // any typed member can be used.
            [System.Runtime.InteropServices.DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;

        }

    }
}
