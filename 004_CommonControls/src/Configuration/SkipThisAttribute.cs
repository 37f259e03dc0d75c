/*
 * Declares two marker attributes that carry no data; their meaning comes only from code that
 * checks for them.
 */
using System;
using System.Runtime.CompilerServices;


namespace CommonControls.Configuration
{
	public class DoNotSaveAttribute : System.Attribute
	{
		//METODOS

        [MethodImpl(MethodImplOptions.NoInlining)]
		public DoNotSaveAttribute()
		{
		}
	}

	public class SkipThisAttribute : System.Attribute
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SkipThisAttribute()
		{
		}
	}
}
