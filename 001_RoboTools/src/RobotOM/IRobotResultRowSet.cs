/*
 * A set of result rows: position with MoveFirst, advance with MoveNext, read CurrentRow at each
 * stop, and empty it with Clear, while ResultIds lists the result id numbers.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0EA557D8-86C1-4827-B0F4-84300FDF9A8F")]
    public interface IRobotResultRowSet
    {
        
        RobotResultRow CurrentRow
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

        RobotNumbersCollection ResultIds
        {
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        bool MoveFirst();
        
        /// <summary>
        /// In COM interop a bool return marshals as VARIANT_BOOL by default, so the server's answer
        /// maps to true or false without a MarshalAs attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        bool MoveNext();
        
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Clear();
    }
}
