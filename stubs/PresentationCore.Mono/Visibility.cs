// Stand-in for WPF's Visibility (PresentationCore), for Mono only: 010's licence check
// (AuthenticationHandler) holds one, so that it loads when the tests run here.
namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible,
        Hidden,
        Collapsed
    }
}
