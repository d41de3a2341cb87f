// Stand-in for Microsoft.Xaml.Behaviors.TriggerAction / TriggerAction<T> (XAML Behaviors for WPF): an action that a
// trigger runs through Invoke, attached to an element of type T.
using System;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    public abstract class TriggerAction : Freezable
    {
        private readonly Type _associatedObjectTypeConstraint;

        internal TriggerAction(Type associatedObjectTypeConstraint)
        {
            _associatedObjectTypeConstraint = associatedObjectTypeConstraint;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        public bool IsEnabled { get; set; } = true;

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject != null && !_associatedObjectTypeConstraint.IsInstanceOfType(dependencyObject))
                throw new InvalidOperationException($"{GetType().Name} cannot be attached to {dependencyObject.GetType().Name}.");

            AssociatedObject = dependencyObject;
        }

        public void Detach()
        {
            AssociatedObject = null;
        }

        /// <summary>Runs the action when it is enabled.</summary>
        internal void CallInvoke(object parameter)
        {
            if (IsEnabled)
                Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected TriggerAction()
            : base(typeof(T))
        {
        }

        protected new T AssociatedObject => (T)base.AssociatedObject;
    }
}
