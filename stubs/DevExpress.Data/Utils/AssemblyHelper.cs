// Stand-in for DevExpress.Utils.AssemblyHelper (DevExpress v22.1): the member the code calls.
using System;
using System.Reflection;

namespace DevExpress.Utils
{
    public static class AssemblyHelper
    {
        /// <summary>The WPF pack address of a resource compiled into the assembly.</summary>
        public static Uri GetResourceUri(Assembly assembly, string path)
        {
            return new Uri(string.Format("pack://application:,,,/{0};component/{1}", assembly.GetName().Name, path.TrimStart('/')), UriKind.Absolute);
        }
    }
}
