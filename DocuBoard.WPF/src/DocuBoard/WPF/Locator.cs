using System;
using System.IO;
using System.Reflection;

namespace DocuBoard.WPF
{
    /// <summary>
    /// Finds the program's assemblies that the runtime does not find on its own: an assembly
    /// asked for by name is loaded from the program directory when a file of that name is there.
    /// </summary>
    public class Locator
    {
        private string _assemblyPath;

        public void InstallLocator(string assemblyPath)
        {
            // Installed once; a later call only moves the directory searched.
            if (_assemblyPath == null)
            {
                AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
            }

            _assemblyPath = assemblyPath;
        }

        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var file = Path.Combine(_assemblyPath, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }
    }
}
