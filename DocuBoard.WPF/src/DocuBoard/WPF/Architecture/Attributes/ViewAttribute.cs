using System;

namespace DocuBoard.WPF.Architecture.Attributes
{
    /// <summary>
    /// Names the view that shows the marked view model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ViewAttribute : Attribute
    {
        public ViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; }
    }
}
