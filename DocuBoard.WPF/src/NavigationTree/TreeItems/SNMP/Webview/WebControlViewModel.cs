using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Navigation;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.Webview;

public class WebControlViewModel : Screen
{
    public WebControlViewModel()
    {
        // The browser is created once here and exposed so the view can host it.
        WebBrowser = new WebBrowser();
    }

    private bool _isLoading;
    private string _link;

    public WebBrowser WebBrowser { get; set; }

    public string Link
    {
        get => _link;
        set
        {
            Set(ref _link, value);
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            Set(ref _isLoading, value);
        }
    }

    public async Task LoadWebsite(string deviceName, string protocol)
    {
        // Blank input returns at once and leaves Link and IsLoading unchanged.
        if (string.IsNullOrWhiteSpace(deviceName) || string.IsNullOrWhiteSpace(protocol))
            return;

        const string port = "8080";
        Link = string.Format("{0}://{1}:{2}", protocol, deviceName, port);

        if (WebBrowser == null)
            return;

        var lowercaseLink = Link?.ToLower();
        if (lowercaseLink == null)
            return;

        if (!lowercaseLink.StartsWith("https://") && !lowercaseLink.StartsWith("http://"))
            lowercaseLink = "http://" + lowercaseLink;

        IsLoading = true;
        await DoNavigationAsync(WebBrowser, lowercaseLink);
        // This line runs only after navigation completes; if DoNavigationAsync throws or never
        // finishes, IsLoading stays true.
        IsLoading = false;
    }

    private static async Task DoNavigationAsync(WebBrowser browser, string url)
    {
        TaskCompletionSource<bool> tcsNavigation = null;
        TaskCompletionSource<bool> tcsDocument = null;

        // The lambdas capture the variables, so they see the completion sources assigned below.
        // The IsCompleted guard keeps a repeated event from calling SetResult twice, which would
        // throw.
        NavigatedEventHandler navHandler = (s, e) =>
        {
            if (tcsNavigation.Task.IsCompleted) return;
            tcsNavigation.SetResult(true);
        };
        LoadCompletedEventHandler docHandler = (s, e) =>
        {
            if (tcsDocument.Task.IsCompleted) return;
            tcsDocument.SetResult(true);
        };
        browser.Navigated += navHandler;
        browser.LoadCompleted += docHandler;

        // reset things
        tcsNavigation = new TaskCompletionSource<bool>();
        tcsDocument = new TaskCompletionSource<bool>();

        // navigate
        browser.Navigate(url);

        // wait for page to finish loading
        await tcsNavigation.Task;
        // Navigated is awaited first, then LoadCompleted; if either event never fires, this method
        // never returns.
        await tcsDocument.Task;
    }
}
