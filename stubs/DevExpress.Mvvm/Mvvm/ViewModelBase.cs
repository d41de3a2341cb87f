// Stand-in for DevExpress.Mvvm.ViewModelBase (DevExpress MVVM v22.1): a BindableBase that view models derive from.
namespace DevExpress.Mvvm
{
    public abstract class ViewModelBase : BindableBase
    {
    }
}
