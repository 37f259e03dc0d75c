/*
 * Declares an internal class whose only member is an empty constructor that is never inlined.
 */
using System.Runtime.CompilerServices;

internal class ILLicenseModule
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ILLicenseModule()
	{
	}
}
