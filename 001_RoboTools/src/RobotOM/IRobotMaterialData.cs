/*
 * Material data on the server with one read-write double, RO, whose getter and setter share a
 * single DispId as one dispatch property.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5BCE6340-F7F8-11D2-98AB-0080C86BE4DF")]
    public interface IRobotMaterialData
    {
        
        double RO
        {
            [System.Runtime.InteropServices.DispId(1610743832)]
            get;
            [System.Runtime.InteropServices.DispId(1610743832)]
            [param: In()]
            set;

        }

    }
}
