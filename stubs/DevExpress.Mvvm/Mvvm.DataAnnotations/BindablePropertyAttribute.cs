// Stand-in for DevExpress.Mvvm.DataAnnotations.BindablePropertyAttribute (DevExpress MVVM v22.1): marks a POCO
// view model property and names the method to call when it changes.
using System;

namespace DevExpress.Mvvm.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class BindablePropertyAttribute : Attribute
    {
        public BindablePropertyAttribute()
            : this(true)
        {
        }

        public BindablePropertyAttribute(bool isBindable)
        {
            IsBindable = isBindable;
        }

        public bool IsBindable { get; }

        public string OnPropertyChangedMethodName { get; set; }
    }
}
