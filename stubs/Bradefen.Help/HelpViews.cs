// Stand-in for the Bradefen help library (assembly Bradefen.Help, not part of the shipped folders): the help view
// and the video portal view that the settings' help page hosts. Both are empty panels here; the video view keeps
// the product id and user it was made for.
using System.Threading.Tasks;
using System.Windows.Controls;

namespace TaldaLia.Bradefen.Help.Views
{
    public class BradefenHelpView : UserControl
    {
    }
}

namespace TaldaLia.Bradefen.Help.VideoPortal
{
    public class VideosView : UserControl
    {
        public string ProductId { get; private set; }

        public int UserId { get; private set; }

        public static VideosView ForUser(string productId, int userId) => new VideosView { ProductId = productId, UserId = userId };

        public Task InitializeAsync() => Task.CompletedTask;
    }
}
