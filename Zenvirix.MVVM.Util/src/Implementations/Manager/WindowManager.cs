namespace Zenvirix.MVVM.Util.Implementations.Manager
{
    /// <summary>
    /// Named by a using alias in client code that uses no member of it; this type lets the alias resolve.
    /// </summary>
    public class WindowManager
    {
    }
}
