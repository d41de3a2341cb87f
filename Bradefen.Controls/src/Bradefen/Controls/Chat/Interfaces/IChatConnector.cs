/*
 * Describes the chat client connection: a connection flag, the current employee's identifier, and
 * events for connection changes, new members, new messages, chat renames and availability status.
 * The asynchronous calls return Response, or Response of a DTO. They create chats optionally tied
 * to an object kind and identifier, list chats, load messages page by page, and rename chats and
 * add members. They also send, edit and delete messages, handle chat notes, fetch employee images,
 * and manage directories and documents attached to a chat. The rest mark a chat as last viewed and
 * look up employees in pages.
 */
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Chats;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.BusinessLogic.Administration.Employees;
using TaldaLia.Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Controls.Chat.Events;

namespace Bradefen.Controls.Chat.Interfaces
{
    public interface IChatConnector
    {
        bool IsConnected { get; }
        int CurrentEmployeeI3D { get; }

        event System.EventHandler<ChatManagerIsConnectedChangedEvent> IsConnectedChanged;
        event System.EventHandler<NewChatMemberEvent> NewChatMember;
        event System.EventHandler<NewChatMessageEvent> NewChatMessage;
        event System.EventHandler<UpdateChatNameEvent> UpdateChatName;
        event System.EventHandler<AvailabilityStatusChangeEvent> AvailabilityStatusChange;

        Task<Response<ChatDTO>> CreateChat(string chatName, BradefenObjectKindNumeric? objectKind, int? objectI3D);
        Task<Response<ChatInfoDTO>> GetChats(ChatFilter filter);
        Task<Response<ChatMessageSyncDTO>> GetChatMessages(ChatMessageFilter filter, int page);
        Task<Response> RenameChat(int chatI3D, string chatName);
        Task<Response<ChatMemberDTO>> AddMemberToChat(int chatI3D, int appUserI3D);
        Task<Response<ChatMessageSyncDTO>> SendChatMessage(int chatI3D, string message, ChatMessageKind messageKind, int documentI3D);
        Task<Response<string>> GetNotes(int chatI3D);
        Task<Response> SaveOrUpdateNotes(int chatI3D, string noteText);
        Task<Response<ChatMessageSyncDTO>> DeleteChatMessage(int chatMessageI3D);
        Task<Response<ChatMessageSyncDTO>> EditChatMessage(int chatMessageI3D, string newMessage);
        Task<Response<EmployeeImageDTO>> ActiveEmployeeImages();
        Task<Response<DirectoryDTO>> GetDirectoryReferenceAsync(int chatI3D, BradefenObjectKindNumeric objectKind, DirectoryReferenceKind directoryKind);
        /// <summary>
        /// fileObjectKind may be omitted, in which case Undefined is passed.
        /// </summary>
        Task<Response<DocumentDTO>> AddDocumentToDirectory(int direcotryI3D, byte[] fileData, string fileName, BradefenObjectKindNumeric fileObjectKind = BradefenObjectKindNumeric.Undefined);
        Task<Response<DocumentDTO>> GetDocumentAsync(int documentID);
        Task<Response> LastViewedChat(int chatI3D, int chatMemberI3D);
        Task<Response<ChatMessageInfoDTO>> GetChatMessageInfo(int chatMessageI3D);
        Task<Response<EmployeePreviewListThroughPagingDTO>> GetEmployeesThroughPaging(EmployeeFilter filter, int page, int entriesPerPage);
    }
}
