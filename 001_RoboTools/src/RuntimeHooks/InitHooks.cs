/*
 * Provides hook methods with empty bodies. Touch and Notify do nothing, the instance constructor
 * passes itself to an empty PrepareInstance, and the static constructor is empty. Because the
 * class declares a static constructor, the runtime initializes the class before the first call to
 * any of its static methods.
 */
namespace RuntimeHooks
{
    internal partial class InitHooks {
        static bool state = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Touch() { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Notify(string value)
        { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InitHooks()
        {
            PrepareInstance(this);
        }

        // The obfuscator's per-instance hook; it does nothing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrepareInstance(object instance) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static InitHooks()
        { }
    }
}

namespace RuntimeHooks
{
    internal static class RuntimeSetup
    {
        // The obfuscator's runtime set-up hook (InitializeRuntime, RunInitializer); it does nothing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() { }
    }
}
