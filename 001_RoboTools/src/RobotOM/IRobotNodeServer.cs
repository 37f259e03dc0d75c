/*
 * The node collection on the server: fetch one node, a selection or all nodes, delete one or a
 * selection, and create a node from its number and three coordinates.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("BC4268D1-B46D-11D2-984A-0080C86BE4DF")]
    public interface IRobotNodeServer : IRobotDataObjectServer
    {
        
        /// <summary>
        /// Base members are declared again with new because COM interop lays out only the members
        /// declared on an interface; Get returns IRobotDataObject, which must be cast to IRobotNode
        /// to reach the coordinates.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IRobotDataObject Get([In()] int obj_num);
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IRobotCollection GetMany([In(), MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IRobotCollection GetAll();
        
        [System.Runtime.InteropServices.DispId(1610743812)]
        new void Delete([In()] int obj_num);
        
        [System.Runtime.InteropServices.DispId(1610743813)]
        new void DeleteMany([In(), MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        
        /// <summary>
        /// Create takes the node number explicitly and returns nothing, so to work with the new
        /// node, fetch it through Get with that same number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        void Create([In()] int num, [In()] double _x, [In()] double _y, [In()] double _z);

        int FreeNumber
        {
            [System.Runtime.InteropServices.DispId(1610809345)]
            get;

        }

    }
}
