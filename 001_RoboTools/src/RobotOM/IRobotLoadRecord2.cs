/*
 * Extends the load record with SetValue, which writes one double under a short value id.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("DDA889F0-FF33-11D3-B7E6-0050DA76755E")]
    public interface IRobotLoadRecord2 : IRobotLoadRecord
    {
        
        /// <summary>
        /// Objects is declared again with new because COM interop doesn't carry base-interface
        /// members into the derived interface's layout; it keeps the base DispId.
        /// </summary>
        new RobotSelection Objects
        {
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }
        
        [System.Runtime.InteropServices.DispId(1610743815)]
        void SetValue([In()] System.Int16 val_id, [In()] double val);
    }
}
