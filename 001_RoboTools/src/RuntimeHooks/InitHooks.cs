namespace RuntimeHooks
{
    internal partial class InitHooks {
        /// <summary>The obfuscator's per-instance hook; it does nothing.</summary>
        static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(InitHooks obj) { }
        /// <summary>
        /// Set nowhere in the code shown here; the static constructor leaves it at false.
        /// </summary>
        static bool state = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Touch() { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Notify(string value)
        { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InitHooks()
        {
            // Called from every instance constructor, so each new InitHooks passes itself to this
            // hook before use.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static InitHooks()
        { }
    }
}
