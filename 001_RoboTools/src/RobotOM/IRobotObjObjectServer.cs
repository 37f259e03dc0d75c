/*
 * The object collection on the server: look objects up by number or selection, delete them, create
 * an empty object by number, or build one from a RobotPointsArray as a polyline or a contour;
 * FreeNumber and Count are read-only integers.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("EE241050-CA62-11D3-B7BC-0050DA76755E")]
    public interface IRobotObjObjectServer : IRobotDataObjectServer
    {
        
        /// <summary>
        /// Get returns the base IRobotDataObject; cast the result to IRobotObjObject to reach
        /// labels, Main and StructuralType.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IRobotDataObject Get([In()] int obj_num);
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IRobotCollection GetMany([In(), MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        
        [System.Runtime.InteropServices.DispId(1610743812)]
        new void Delete([In()] int obj_num);
        
        [System.Runtime.InteropServices.DispId(1610743813)]
        new void DeleteMany([In(), MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        [System.Runtime.InteropServices.DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotObjObject Create([In()] int num);

        int FreeNumber
        {
            [System.Runtime.InteropServices.DispId(1610809345)]
            get;

        }

        int Count { get; }
        
        /// <summary>
        /// CreatePolyline and CreateContour take the object number and a points array and return
        /// nothing, so fetch the object they build through Get with that same number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809353)]
        void CreatePolyline([In()] int _number, [In(), MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points);
        
        [System.Runtime.InteropServices.DispId(1610809354)]
        void CreateContour([In()] int _number, [In(), MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points);
    }
}
