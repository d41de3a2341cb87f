// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior / Behavior<T> / BehaviorCollection / Interaction
// (DevExpress MVVM v22.1): a behavior attached through Interaction.Behaviors gets AssociatedObject and runs
// OnAttached when attached and OnDetaching when removed.
using System;
using System.Collections.Specialized;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class AttachableObjectBase : Freezable
    {
        private readonly Type _associatedType;
        private DependencyObject _associatedObject;

        protected AttachableObjectBase(Type associatedType)
        {
            _associatedType = associatedType;
        }

        public bool IsAttached => _associatedObject != null;

        protected Type AssociatedType => _associatedType;

        protected DependencyObject AssociatedObjectCore => _associatedObject;

        public void Attach(DependencyObject obj)
        {
            if (ReferenceEquals(obj, _associatedObject))
                return;
            if (_associatedObject != null)
                throw new InvalidOperationException("This object is already attached to another element.");
            if (obj != null && !_associatedType.IsInstanceOfType(obj))
                throw new InvalidOperationException($"{GetType().Name} can only be attached to {_associatedType.Name}.");

            _associatedObject = obj;
            OnAttached();
        }

        public void Detach()
        {
            if (_associatedObject == null)
                return;

            OnDetaching();
            _associatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class Behavior : AttachableObjectBase
    {
        protected Behavior(Type type)
            : base(type)
        {
        }

        public DependencyObject AssociatedObject => AssociatedObjectCore;
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior()
            : base(typeof(T))
        {
        }

        public new T AssociatedObject => (T)base.AssociatedObject;
    }

    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private DependencyObject _owner;

        internal BehaviorCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        internal void Attach(DependencyObject owner)
        {
            _owner = owner;
            foreach (var behavior in this)
                behavior.Attach(owner);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_owner == null)
                return;

            if (e.OldItems != null)
            {
                foreach (Behavior behavior in e.OldItems)
                    behavior.Detach();
            }

            if (e.NewItems != null)
            {
                foreach (Behavior behavior in e.NewItems)
                    behavior.Attach(_owner);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }

    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("BehaviorsInternal", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject d)
        {
            var behaviors = (BehaviorCollection)d.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                d.SetValue(BehaviorsProperty, behaviors);
                behaviors.Attach(d);
            }

            return behaviors;
        }
    }
}
