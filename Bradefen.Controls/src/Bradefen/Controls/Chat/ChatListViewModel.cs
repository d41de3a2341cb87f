using Bradefen.Controls.Chat.Interfaces;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Chats;

namespace Bradefen.Controls.Chat
{
    /// <summary>
    /// The chats of the current employee; selecting a chat loads its messages and marks it viewed.
    /// </summary>
    public class ChatListViewModel : BindableBase
    {
        private readonly IChatConnector _chatConnector;
        private readonly IChatDialogManager _chatDialogManager;
        private ChatViewModel _selectedChat;

        public ObservableCollection<ChatViewModel> Chats { get; } = new ObservableCollection<ChatViewModel>();

        public ChatViewModel SelectedChat
        {
            get => _selectedChat;
            set => SetProperty(ref _selectedChat, value, () => SelectedChat, OnSelectedChatChanged);
        }

        public ChatListViewModel(IChatConnector chatConnector, IChatDialogManager chatDialogManager)
        {
            _chatConnector = chatConnector;
            _chatDialogManager = chatDialogManager;
        }

        public async Task LoadAsync()
        {
            var response = await _chatConnector.GetChats(new ChatFilter());
            if (response.Status != StatusCode.OK)
                return;

            Chats.Clear();
            foreach (var chatInfo in response.Result.Where(f => f.Chat != null))
                Chats.Add(new ChatViewModel(_chatConnector, _chatDialogManager, chatInfo.Chat));
            SelectedChat = Chats.FirstOrDefault();
        }

        private async void OnSelectedChatChanged()
        {
            if (SelectedChat == null)
                return;

            await SelectedChat.LoadAsync();
            var ownMember = SelectedChat.Members.FirstOrDefault(f => f.EmployeeI3D == _chatConnector.CurrentEmployeeI3D);
            if (ownMember != null)
                await _chatConnector.LastViewedChat(SelectedChat.I3D, ownMember.I3D);
        }
    }
}
