/*
 * Defines an attribute that may be placed on nearly every kind of target, repeated and not
 * inherited, and that holds three flags behind explicit getter and setter methods. Its constructor
 * first calls EnsureInitialized, which calls InitHooks.Touch and so makes the runtime finish the
 * InitHooks static constructor. It then sets all three flags to true and passes the new instance
 * to PrepareInstance, whose body is empty. AlwaysTrue and AlwaysFalse return constants.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RuntimeAttributes
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
    [ComVisible(true)]
    internal sealed partial class ProcessingAttribute : Attribute
    {
        /// <summary>
        /// All three flags end up true after construction, not at the field default of false.
        /// </summary>
        bool strip;
        bool exclude;
        bool applyToMembers;
        /// <summary>
        /// Each getter and setter reads or writes its field directly and is kept from inlining, so
        /// every call stays a real call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public bool GetStrip()
        {
            return strip;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void SetStrip(bool value)
        {
            strip = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public bool GetExclude()
        {
            return exclude;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void SetExclude(bool value)
        {
            exclude = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public bool GetApplyToMembers()
        {
            return applyToMembers;
        }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void SetApplyToMembers(bool value)
        {
            applyToMembers = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessingAttribute()
        {
            // This runs before any flag is set, so InitHooks is already initialized when the
            // fields are written.
            EnsureInitialized();
            strip = true;
            exclude = true;
            applyToMembers = true;
            // This call comes last, when all three flags already hold true.
            PrepareInstance(this);
        }
        // The obfuscator's per-instance hook; it does nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareInstance(object instance) { }
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            RuntimeHooks.InitHooks.Touch();
        }
    }
}
