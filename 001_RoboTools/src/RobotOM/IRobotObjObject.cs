/*
 * A modelling object: it carries a read-only Number, labels written by type and name and read back
 * as IRobotLabel, a Main part, a string of finite elements and a settable structural type, plus
 * two parameterless calls into the server.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8BCE3162-C81D-11D3-B7B9-0050DA76755E")]
    public interface IRobotObjObject : IRobotDataObject
    {
        
        int Number
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            get;

        }
        
        /// <summary>
        /// SetLabel assigns a label by name for the chosen IRobotLabelType; GetLabel returns the
        /// IRobotLabel for that type, whose Name gives the text back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        void SetLabel([In()] IRobotLabelType lab_type, [In(), MarshalAs(UnmanagedType.BStr)] string lab_name);
        
        [System.Runtime.InteropServices.DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In()] IRobotLabelType lab_type);

        RobotObjPartMain Main
        {
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }
        
        /// <summary>
        /// Initialize and Update take no arguments and return nothing, so their effect shows only
        /// through later reads; a failing HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        void Initialize();
        
        [System.Runtime.InteropServices.DispId(1610809349)]
        void Update();

        string FiniteElems
        {
            [System.Runtime.InteropServices.DispId(1610809352)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

        }

        IRobotObjectStructuralType StructuralType
        {
            [System.Runtime.InteropServices.DispId(1610809364)]
            get;
            [System.Runtime.InteropServices.DispId(1610809364)]
            [param: In()]
            set;

        }

    }
}
