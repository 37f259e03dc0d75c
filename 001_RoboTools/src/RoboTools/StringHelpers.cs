namespace RoboTools {
    internal static partial class StringHelpers {
        /// <summary>
        /// A null argument passes the cast and then throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object text) { return ((string)text).Length; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char CharAt(object text, int index) { return ((string)text)[index]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWhiteSpace(char c) { return char.IsWhiteSpace(c); }

        internal static bool ReturnTrue() { return true; }
        internal static bool ReturnFalse() { return false; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLetterOrDigit(char c) { return char.IsLetterOrDigit(c); }

        /// <summary>
        /// The indexer adds the key or overwrites an existing value; a null key throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableItem(object table, object key, object value) { ((System.Collections.Hashtable)table)[key] = value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDigit(char c) { return char.IsDigit(c); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int start, int length) { return ((string)text).Substring(start, length); }

        /// <summary>
        /// The string overload treats a null argument as empty, but any non-string argument throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second) { return string.Concat((string)first, (string)second); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ToUpper(char c) { return char.ToUpper(c); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLower(object text) { return ((string)text).ToLower(); }

        /// <summary>
        /// The == on strings compares contents ordinally, so two nulls are equal and a null never
        /// equals an empty string. A non-string argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second) { return (string)first == (string)second; }

        /// <summary>
        /// This uses the object overload, so nothing is cast: null arguments become empty and other
        /// objects are joined through ToString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third) { return string.Concat(first, second, third); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Trim(object text) { return ((string)text).Trim(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitializer() {
            RuntimeHooks.RuntimeSetup.Initialize();
        }
    }
}
