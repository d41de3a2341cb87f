// Stand-in for DevExpress.Mvvm.UI.IEventArgsConverter (DevExpress MVVM v22.1): turns an event's sender and
// arguments into a command parameter.
namespace DevExpress.Mvvm.UI
{
    public interface IEventArgsConverter
    {
        object Convert(object sender, object args);
    }
}
