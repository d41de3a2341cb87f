// Stand-in for DevExpress.Mvvm.POCO.ViewModelSource (DevExpress MVVM v22.1): creates a view model instance.
// The stand-in creates the class itself (no generated subclass).
using System;

namespace DevExpress.Mvvm.POCO
{
    public static class ViewModelSource
    {
        public static T Create<T>() where T : class, new()
        {
            return new T();
        }

        public static object Create(Type type)
        {
            return Activator.CreateInstance(type);
        }
    }
}
