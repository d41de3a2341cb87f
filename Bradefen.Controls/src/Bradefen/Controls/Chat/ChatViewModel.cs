using Bradefen.Controls.Chat.Events;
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
    /// One chat: its members, its messages page by page (newest page first), and renaming. Messages of this chat that arrive through the connector are appended.
    /// </summary>
    public class ChatViewModel : BindableBase
    {
        private readonly IChatConnector _chatConnector;
        private readonly IChatDialogManager _chatDialogManager;
        private string _name;

        public ChatDTO Chat { get; }

        public int I3D => Chat.I3D;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value, () => Name);
        }

        public ObservableCollection<ChatMemberDTO> Members { get; }

        public ChatItemObservableCollection Messages { get; }

        public AsyncCommand LoadNextPageCommand { get; }
        public AsyncCommand RenameChatCommand { get; }

        public ChatViewModel(IChatConnector chatConnector, IChatDialogManager chatDialogManager, ChatDTO chat)
        {
            _chatConnector = chatConnector;
            _chatDialogManager = chatDialogManager;
            Chat = chat;
            Name = chat.Name;
            Members = new ObservableCollection<ChatMemberDTO>(chat.Members ?? Enumerable.Empty<ChatMemberDTO>());
            Messages = new ChatItemObservableCollection(chatConnector, chatDialogManager, chat);

            LoadNextPageCommand = new AsyncCommand(LoadNextPageAsync);
            RenameChatCommand = new AsyncCommand(RenameChatAsync, () => !string.IsNullOrWhiteSpace(Name));

            _chatConnector.NewChatMessage += (sender, e) =>
            {
                if (e.Message != null && e.Message.ChatI3D == Chat.I3D)
                    Messages.AddNewMessage(e.Message);
            };
            _chatConnector.UpdateChatName += (sender, e) =>
            {
                if (e.ChatI3D == Chat.I3D)
                    Name = e.ChatName;
            };
        }

        public async Task LoadAsync()
        {
            var response = await _chatConnector.GetChatMessages(new ChatMessageFilter { ChatI3D = Chat.I3D }, 0);
            if (response.Status != StatusCode.OK)
                return;

            Messages.Reload(response.Result);
        }

        private async Task LoadNextPageAsync()
        {
            var response = await _chatConnector.GetChatMessages(new ChatMessageFilter { ChatI3D = Chat.I3D }, Messages.CurrentPage);
            if (response.Status != StatusCode.OK || response.Result.Count == 0)
                return;

            Messages.AddNextPage(response.Result);
        }

        private async Task RenameChatAsync()
        {
            var response = await _chatConnector.RenameChat(Chat.I3D, Name);
            if (response.Status == StatusCode.OK)
                Chat.Name = Name;
        }
    }
}
