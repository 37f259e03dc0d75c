using System.Collections.Generic;
using System.Reflection;

namespace CommonControls.ScriptEngine
{
    /// <summary>
    /// The assemblies compiled by ExpressionEngine, by the expression text they were compiled from.
    /// </summary>
    internal static class AssemblyCache
    {
        private static readonly Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();

        public static bool ContainsKey(string code)
        {
            return assemblies.ContainsKey(code);
        }

        public static Assembly GetAssembly(string code)
        {
            return assemblies[code];
        }

        public static void Add(Assembly assembly, string code)
        {
            assemblies[code] = assembly;
        }
    }
}
