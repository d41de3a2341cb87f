// Stand-in for Caliburn.Micro.AssemblySource (Caliburn.Micro.Platform): the assemblies searched for views.
using System.Reflection;

namespace Caliburn.Micro
{
    public static class AssemblySource
    {
        public static readonly IObservableCollection<Assembly> Instance = new BindableCollection<Assembly>();
    }
}
