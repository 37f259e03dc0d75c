/*
 * Settings for a result query: a multi-selection of objects, a numbers array of result ids, Reset,
 * and SetParam, which stores one value under an IRobotResultParamType.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("67F19EF2-BD15-4485-BA2C-2ADEDCBCDE1A")]
    public interface IRobotResultQueryParams
    {
        
        RobotMultiSelection Selection
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }

        IRobotNumbersArray ResultIds
        {
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

        }
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        void Reset();
        
        /// <summary>
        /// MarshalAs Struct sends _param_value as a VARIANT, so boxed ints, doubles and bools each
        /// arrive with their own variant type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        void SetParam([In()] IRobotResultParamType _param_id, [In(), MarshalAs(UnmanagedType.Struct)] object _param_value);
    }
}
