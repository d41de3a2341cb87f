// Stand-in for DevExpress.Mvvm.ICommand<T> (DevExpress MVVM v22.1): a command with a typed parameter.
namespace DevExpress.Mvvm
{
    public interface ICommand<T> : System.Windows.Input.ICommand
    {
        bool CanExecute(T param);

        void Execute(T param);
    }
}
