namespace Zenvirix.MVVM.Util.Commands
{
    /// <summary>
    /// Named by a using alias in client code that uses no member of it; this type lets the alias resolve.
    /// </summary>
    public interface ICommand
    {
    }
}
