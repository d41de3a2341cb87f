// Stand-in for Caliburn.Micro.ViewLocator (Caliburn.Micro.Platform): finds the view for a view model by the naming
// convention "...ViewModel" -> "...View" (namespace "...ViewModels" -> "...Views" as well) in the selected assemblies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Caliburn.Micro
{
    public static class ViewLocator
    {
        /// <summary>Builds the candidate view type names for a view model type name (and an optional context).</summary>
        public static Func<string, object, IEnumerable<string>> TransformName = (typeName, context) =>
        {
            var names = new List<string>();
            var contextSuffix = context == null ? string.Empty : "." + context;

            void AddFor(string name)
            {
                if (name.EndsWith("ViewModel", StringComparison.Ordinal))
                    names.Add(name.Substring(0, name.Length - "Model".Length) + contextSuffix);
            }

            AddFor(typeName);
            if (typeName.Contains(".ViewModels."))
                AddFor(typeName.Replace(".ViewModels.", ".Views."));
            return names.Distinct();
        };

        /// <summary>Finds the view type for a view model type, or null.</summary>
        public static Func<Type, DependencyObject, object, Type> LocateTypeForModelType = (modelType, displayLocation, context) =>
        {
            var viewTypeName = modelType.FullName;
            if (viewTypeName == null)
                return null;

            var tick = viewTypeName.IndexOf('`');
            if (tick >= 0)
                viewTypeName = viewTypeName.Substring(0, tick);

            var candidates = TransformName(viewTypeName, context).ToList();
            var assemblies = new List<Assembly> { modelType.Assembly };
            assemblies.AddRange(AssemblySource.Instance.Where(a => a != modelType.Assembly));

            foreach (var candidate in candidates)
            {
                foreach (var assembly in assemblies)
                {
                    var viewType = assembly.GetType(candidate, false);
                    if (viewType != null && !viewType.IsInterface && !viewType.IsAbstract)
                        return viewType;
                }
            }

            return null;
        };

        /// <summary>Returns an instance of the view type, or a text block saying that no view was found.</summary>
        public static Func<Type, DependencyObject, object, UIElement> LocateForModelType = (modelType, displayLocation, context) =>
        {
            var viewType = LocateTypeForModelType(modelType, displayLocation, context);
            return viewType == null
                ? new TextBlock { Text = $"Cannot find view for {modelType}." }
                : GetOrCreateViewType(viewType);
        };

        /// <summary>Reuses the view a view-aware model already has for this context, else locates a new one.</summary>
        public static Func<object, DependencyObject, object, UIElement> LocateForModel = (model, displayLocation, context) =>
        {
            if (model is IViewAware viewAware && viewAware.GetView(context) is UIElement cachedView)
            {
                // A window is reused only while it is created but not shown yet; a closed window has no handle.
                if (!(cachedView is Window window) || (!window.IsLoaded && new WindowInteropHelper(window).Handle != IntPtr.Zero))
                    return cachedView;
            }

            return LocateForModelType(model.GetType(), displayLocation, context);
        };

        public static Func<Type, UIElement> GetOrCreateViewType = viewType =>
        {
            var view = IoC.GetAllInstances?.Invoke(viewType)?.FirstOrDefault() as UIElement;
            if (view != null)
            {
                InitializeComponent(view);
                return view;
            }

            if (viewType.IsInterface || viewType.IsAbstract || !typeof(UIElement).IsAssignableFrom(viewType))
                return new TextBlock { Text = $"Cannot create {viewType.FullName}." };

            var newInstance = (UIElement)Activator.CreateInstance(viewType);
            InitializeComponent(newInstance);
            return newInstance;
        };

        public static bool InitializeComponent(object element)
        {
            var method = element.GetType().GetMethod("InitializeComponent", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (method == null)
                return false;

            method.Invoke(element, null);
            return true;
        }
    }
}
