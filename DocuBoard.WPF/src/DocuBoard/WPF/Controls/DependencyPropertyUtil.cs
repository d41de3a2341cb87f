using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

namespace DocuBoard.WPF.Controls
{
    /// <summary>
    /// Defines extension methods for the creation of dependency properties.
    /// </summary>
    public static class DependencyPropertyUtil
    {
        /// <summary>
        /// The type has no static state; this constructor does nothing.
        /// </summary>
        static DependencyPropertyUtil()
        {
        }

        /// <summary>
        /// Registers a dependency property for the specified owner.
        /// </summary>
        /// <param name="owner">The owner of that dependency property (type).</param>
        /// <param name="propertyName">
        /// The name of the target property. The property type will be derived via reflection.
        /// </param>
        /// <param name="meta">
        /// The <see cref="DependencyProperty"/>'s metadata. Optional. Default: an instance is created automatically.
        /// </param>
        /// <returns>A super useful <see cref="DependencyProperty"/>.</returns>
        public static DependencyProperty RegisterFor(Type owner, string propertyName, FrameworkPropertyMetadata meta = null)
        {
            // Precondition: owner must declare a public property with this name. Otherwise
            // GetProperty returns null and the next line throws NullReferenceException.
            var property = owner.GetProperty(propertyName);

            // Register a new dependency property using the specified name.
            var baseProperty = DependencyProperty.Register(propertyName, property.PropertyType, owner, meta ?? new FrameworkPropertyMetadata());

            return baseProperty;
        }

        /// <summary>
        /// Does not register anything; always returns <c>null</c>.
        /// </summary>
        /// <param name="callerNamer">
        /// The caller member name as published by [CallerMemberName].
        /// </param>
        /// <param name="callerPath">
        /// The full path of the caller that is also published by [CallerFilePath]. 
        /// </param>
        /// <param name="callerLineNumber">
        /// The line number where the method is invoked.
        /// </param>
        /// <returns>Always <c>null</c>.</returns>
        public static DependencyProperty RegisterReflected([CallerMemberName] string callerNamer = null, [CallerFilePath] string callerPath = null, [CallerLineNumber] int callerLineNumber = 0)
        {
            // The caller info arguments are ignored.
            return null;
        }
    }
}
