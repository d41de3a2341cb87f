using Bradefen.Controls.Chat.Interfaces;
using DevExpress.Mvvm;
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Chats;

namespace Bradefen.Controls.Chat
{
    /// <summary>
    /// Who of the other chat members has received and read a message.
    /// </summary>
    public class ChatMessageInfoViewModel : BindableBase
    {
        private readonly IChatDialogManager _dialogManager;

        public List<ChatMessageInfoDTO> MemberInfos { get; }

        public ChatMessageInfoViewModel(IChatDialogManager dialogManager, List<ChatMessageInfoDTO> memberInfos)
        {
            _dialogManager = dialogManager;
            MemberInfos = memberInfos;
        }
    }
}
