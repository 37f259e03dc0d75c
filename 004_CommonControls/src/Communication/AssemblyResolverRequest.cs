/*
 * Holds an assembly name, fixed by the constructor, and a location that callers set afterwards,
 * packed as a serializable request object.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace CommonControls.Communication
{
	[Serializable]
	public class AssemblyResolverRequest
	{
		//METODOS

        [MethodImpl(MethodImplOptions.NoInlining)]
		public AssemblyResolverRequest(string _name)
		{
			this.AssemblyName = _name;
		}

		//PROPIEDADES

		public string AssemblyName
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get;
            [MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The constructor leaves this null, and nothing here assigns it, so readers must handle
		/// null.
		/// </summary>
		public string AssemblyLocation
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get;
            [MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
}
