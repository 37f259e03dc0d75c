/*
 * Resolves metadata tokens to runtime type and field handles against one module of the assembly
 * that holds TokenResolver. The static constructor finds that module once. It takes this type's
 * Assembly, lists its modules, keeps the first entry and stores that module's ModuleHandle in
 * moduleHandle. GetTypeHandle and GetFieldHandle then call that handle's lookup methods. The
 * runtime finishes the static constructor before either of them runs.
 */
namespace RuntimeTokens
{
    internal partial class TokenResolver {
        /// <summary>
        /// moduleHandle is set only in the static constructor, and every lookup reads it.
        /// </summary>
        internal static System.ModuleHandle moduleHandle;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            // The lookup throws ArgumentOutOfRangeException if the token does not name a type in
            // that module.
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeFieldHandle GetFieldHandle(int token)
        {
            // The lookup throws ArgumentOutOfRangeException if the token does not name a field in
            // that module.
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TokenResolver()
        {
            EnsureInitialized();
            PrepareInstance(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TokenResolver()
        {
            // This runs before moduleHandle is assigned, so InitHooks is initialized first.
            EnsureInitialized();
            // Only entry 0 of GetModules is kept, so tokens from any other module of the assembly
            // cannot be resolved here. The Module[] result is cast to object[], which array
            // covariance allows.
            moduleHandle = GetModuleHandle(((object[])GetModules(TypeFromHandle(typeof(TokenResolver).TypeHandle).Assembly))[0]);
        }
        // The obfuscator's per-instance hook; it does nothing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrepareInstance(object instance) { }
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            RuntimeHooks.InitHooks.Touch();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type TypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// This takes and returns object, so the caller must cast both ways. The static constructor
        /// passes an Assembly in and casts the result back to an array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModules(object assembly)
        {
            return ((System.Reflection.Assembly)assembly).GetModules();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.ModuleHandle GetModuleHandle(object module)
        {
            return ((System.Reflection.Module)module).ModuleHandle;
        }
    }
}
