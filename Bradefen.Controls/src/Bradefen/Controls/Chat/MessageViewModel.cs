/*
 * Represents one chat message in the UI. The constructor computes sender, color index, ownership
 * and display flags from the chat and message DTOs. Its async commands call the chat connector to
 * fetch read info, download an attached document, and edit or delete the message. They flip
 * IsEditing and IsTextMessageVisible to switch between reading and editing. Message holds the
 * shown text and is replaced from server responses, while ChatMessage keeps the DTO the view model
 * was built from.
 */
using DevExpress.Mvvm;
using Bradefen.Controls.Chat.Interfaces;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Chats;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Core.Utils;
using System.Windows.Forms;

namespace Bradefen.Controls.Chat
{
    public class MessageViewModel : ChatItemViewModel
    {
        private readonly IChatConnector _chatConnector;
        private readonly IChatDialogManager _dialogManager;

        private bool _isEditing;
        private string _message;
        private bool _isFileMessage;
        private bool _isMesssageEditable;
        private bool _isTextMessageVisible;
        private ChatViewModel _chatViewModel;

        public ChatMessageDTO ChatMessage { get; }
        /// <summary>
        /// Edit buffer seeded with the original text; SaveEditedMessage calls the server only when
        /// it differs from ChatMessage.Message.
        /// </summary>
        public string UpdatedChatMessage { get; set; }
        public ChatViewModel ChatViewModel
        {
            get
            {
                return _chatViewModel;
            }
            set
            {
                SetProperty(ref _chatViewModel, value, () => ChatViewModel);
            }
        }
        public bool IsEditing
        {
            get
            {
                return _isEditing;
            }
            private set
            {
                SetProperty(ref _isEditing, value, nameof(IsEditing));
            }
        }
        public bool IsMessageEditable
        {
            get
            {
                return _isMesssageEditable;
            }
            private set
            {
                SetProperty(ref _isMesssageEditable, value, nameof(IsMessageEditable));
            }
        }
        public bool IsTextMessageVisible
        {
            get
            {
                return _isTextMessageVisible;
            }
            private set
            {
                SetProperty(ref _isTextMessageVisible, value, nameof(IsTextMessageVisible));
            }
        }

        public int MessageI3D { get; }
        public int MemberIndex { get; }

        public string Sender { get; }
        public DateTime SentAt { get; }
        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value, nameof(Message));
        }

        public bool IsOwnMessage { get; }
        public bool IsDuoChat { get; }
        public bool IsFileMessage
        {
            get { return _isFileMessage; }
            set
            {
                SetProperty(ref _isFileMessage, value, nameof(IsFileMessage));
            }
        }

        public AsyncCommand DownloadFileCommand { get; }
        public AsyncCommand EditMessageCommand { get; }
        public AsyncCommand SaveEditedMessageCommand { get; }
        public AsyncCommand HideEditMessageCommand { get; }
        public AsyncCommand DeleteMessageCommand { get; }
        public AsyncCommand GetMessageInfoCommand { get; }

        public MessageViewModel(IChatConnector chatConnector, IChatDialogManager dialogManager, ChatDTO chat, ChatMessageDTO chatMessage)
        {
            DownloadFileCommand = new AsyncCommand(DownloadFile);
            EditMessageCommand = new AsyncCommand(EditMessage);
            SaveEditedMessageCommand = new AsyncCommand(SaveEditedMessage);
            HideEditMessageCommand = new AsyncCommand(HideEditMessage);
            DeleteMessageCommand = new AsyncCommand(DeleteMessage);
            GetMessageInfoCommand = new AsyncCommand(GetMessageInfo);

            _chatConnector = chatConnector;
            _dialogManager = dialogManager;

            ChatMessage = chatMessage;
            UpdatedChatMessage = ChatMessage.Message;

            MessageI3D = ChatMessage.I3D;
            // Position of the sender in chat.Members, so the third member gives 2. First throws if
            // the sender id is not among the members.
            MemberIndex = chat.Members.IndexOf(chat.Members.First(f => f.I3D == chatMessage.MemberI3D));

            Sender = chat.Members.FirstOrDefault(f => f.I3D == chatMessage.MemberI3D)?.DisplayName;
            SentAt = chatMessage.CreatedAt;
            Message = chatMessage.Message;
            // True only when the sender's employee id equals the connector's current employee id.
            IsOwnMessage = chat.Members.FirstOrDefault(f => f.I3D == chatMessage.MemberI3D)?.EmployeeI3D == _chatConnector.CurrentEmployeeI3D;
            // A chat with two or fewer members counts as one-to-one.
            IsDuoChat = chat.Members.Count <= 2;
            // A file message counts as a file only if it is not deleted and has a positive
            // document id. A deleted file message shows its text instead, per IsTextMessageVisible
            // below. No file message is ever editable.
            IsFileMessage = chatMessage.MessageKind == ChatMessageKind.File && chatMessage.DocumentI3D > 0 && !chatMessage.IsDeleted;
            IsMessageEditable = chatMessage.MessageKind != ChatMessageKind.File && !chatMessage.IsDeleted;
            IsTextMessageVisible = chatMessage.MessageKind != ChatMessageKind.File || (chatMessage.MessageKind == ChatMessageKind.File && chatMessage.IsDeleted);
        }

        /// <summary>
        /// Asks the server for per-member info on this message and drops the current employee's own
        /// entry before showing the info dialog.
        /// </summary>
        private async Task GetMessageInfo()
        {
            Response<ChatMessageInfoDTO> response = await _chatConnector.GetChatMessageInfo(ChatMessage.I3D);
            var otherMemberInfos = response.Result.Where(f => f.EmployeeI3D != _chatConnector.CurrentEmployeeI3D);

            var chatMessageInfoViewModel = new ChatMessageInfoViewModel(_dialogManager, otherMemberInfos.ToList());

            _dialogManager.ShowChatMessageInfoView(chatMessageInfoViewModel);
        }

        /// <summary>
        /// A failed response ends silently; otherwise the first returned document's name seeds the
        /// save dialog. An existing target file is deleted first, because FileMode.CreateNew would
        /// otherwise throw. Then the bytes are written and the containing folder is passed to
        /// ProcessHelper.Start.
        /// </summary>
        private async Task DownloadFile()
        {
            var response = await _chatConnector.GetDocumentAsync(ChatMessage.DocumentI3D);
            if (response.Status == StatusCode.Failed)
            {
                return;
            }

            var dialog = new SaveFileDialog
            {
                FileName = response.Result.FirstOrDefault().Name
            };

            var userResult = dialog.ShowDialog();

            if (userResult == DialogResult.OK)
            {
                if (File.Exists(dialog.FileName))
                {
                    File.Delete(dialog.FileName);
                }

                using (var fileStream = File.Open(dialog.FileName, FileMode.CreateNew, FileAccess.ReadWrite))
                {
                    await fileStream.WriteAsync(response.Result.First().FileData, 0, response.Result.First().FileData.Length);
                }

                ProcessHelper.Start(Path.GetDirectoryName(dialog.FileName));
            }
        }

        /// <summary>
        /// A synchronous toggle wrapped in a completed task so it fits AsyncCommand.
        /// </summary>
        private Task EditMessage()
        {
            IsEditing = true;
            IsTextMessageVisible = false;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Unchanged text skips the call and leaves edit mode on. After a call, Message takes the
        /// new text only on StatusCode.OK, but edit mode ends whatever the status.
        /// </summary>
        private async Task SaveEditedMessage()
        {
            if (UpdatedChatMessage != ChatMessage.Message)
            {
                var response = await _chatConnector.EditChatMessage(ChatMessage.I3D, UpdatedChatMessage);

                if (response.Status == StatusCode.OK)
                {
                    Message = UpdatedChatMessage;
                }

                IsEditing = false;
                IsTextMessageVisible = true;
            }
        }

        private Task HideEditMessage()
        {
            IsEditing = false;
            IsTextMessageVisible = true;

            return Task.CompletedTask;
        }

        /// <summary>
        /// On StatusCode.OK, Message becomes the text the server returns for the deleted message.
        /// Editing is disabled regardless of the status. The closing HideEditMessage then ends edit
        /// mode and makes the text visible again.
        /// </summary>
        private async Task DeleteMessage()
        {
            var response = await _chatConnector.DeleteChatMessage(ChatMessage.I3D);

            if (response.Status == StatusCode.OK)
            {
                Message = response.Result.FirstOrDefault().Message.Message;
            }

            IsMessageEditable = false;
            IsTextMessageVisible = false;

            await HideEditMessage();
        }
    }
}
