/*
 * Keeps one chat's items (day stamps and messages) in an inner observable collection and forwards
 * its change notifications to binders. Reload replaces everything and marks the collection as
 * reloaded. AddNewMessage appends live messages, and AddNextPage prepends older pages; each raises
 * before/after events around its change. The three mutating methods lock the inner collection and
 * recompute LastMessage.
 */
using Bradefen.Controls.Chat.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Chats;
using DevExpress.Mvvm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Core;

namespace Bradefen.Controls.Chat;

public class ChatItemObservableCollection : BindableBase, INotifyCollectionChanged, IEnumerable<ChatItemViewModel>
{
    private readonly ObservableCollection<ChatItemViewModel> _inner;
    private readonly IChatConnector _chatConnector;
    private readonly IChatDialogManager _chatDialogManager;

    public ChatDTO Chat
    {
        get;
    }

    public int CurrentPage
    {
        get
        {
            return GetProperty(() => CurrentPage);
        }

        private set
        {
            SetProperty(() => CurrentPage, value);
        }
    }

    public bool IsReloaded
    {
        get
        {
            return GetProperty(() => IsReloaded);
        }

        private set
        {
            SetProperty(() => IsReloaded, value);
        }
    }

    public ChatMessageDTO LastMessage
    {
        get
        {
            return GetProperty(() => LastMessage);
        }

        private set
        {
            SetProperty(() => LastMessage, value);
        }
    }

    public event EventHandler Reloading;
    public event EventHandler Reloaded;
    public event EventHandler NewMessageAdding;
    public event EventHandler NewMessageAdded;
    public event EventHandler NextPageAdding;
    public event EventHandler NextPageAdded;

    /// <summary>
    /// chatDialogManager is not guarded and may be null; it is only passed on to each
    /// MessageViewModel.
    /// </summary>
    public ChatItemObservableCollection(IChatConnector chatConnector, IChatDialogManager chatDialogManager, ChatDTO chat)
    {
        Guard.NotNull(chatConnector, nameof(chatConnector));
        Guard.NotNull(chat, nameof(chat));

        _chatConnector = chatConnector;
        _chatDialogManager = chatDialogManager;
        Chat = chat;

        _inner = new ObservableCollection<ChatItemViewModel>();
    }

    public void Reload(IEnumerable<ChatMessageSyncDTO> messages)
    {
        Reloading?.Invoke(this, EventArgs.Empty);

        var chatItems = CreateChatItems(messages);

        // chatItems is a lazy iterator, so the view models are actually built here, inside the
        // lock, as the foreach enumerates it.
        lock (_inner)
        {
            _inner.Clear();

            foreach (var chatItem in chatItems)
            {
                _inner.Add(chatItem);
            }

            // An empty page leaves LastMessage null.
            LastMessage = _inner.OfType<MessageViewModel>().LastOrDefault()?.ChatMessage;
        }

        CurrentPage = 1;
        IsReloaded = true;

        Reloaded?.Invoke(this, EventArgs.Empty);
    }

    public bool AddNewMessage(ChatMessageDTO message)
    {
        // Before the first Reload, a message with a different I3D only updates LastMessage and
        // counts as new without creating an item. With no LastMessage yet, it falls through and is
        // added.
        if (!IsReloaded && LastMessage != null && LastMessage.I3D != message.I3D)
        {
            LastMessage = message;
            return true;
        }

        NewMessageAdding?.Invoke(this, EventArgs.Empty);

        var isNewMessage = false;

        lock (_inner)
        {
            // Duplicate I3D values are ignored, and the method then returns false.
            if (!_inner.OfType<MessageViewModel>().Any(f => f.MessageI3D == message.I3D))
            {
                _inner.Add(new MessageViewModel(_chatConnector, _chatDialogManager, Chat, message));

                isNewMessage = true;
            }

            LastMessage = _inner.OfType<MessageViewModel>().LastOrDefault()?.ChatMessage;
        }

        NewMessageAdded?.Invoke(this, EventArgs.Empty);

        return isNewMessage;
    }

    public void AddNextPage(IEnumerable<ChatMessageSyncDTO> messages)
    {
        // Older pages are ignored until a Reload has established the base content.
        if (!IsReloaded)
        {
            return;
        }

        NextPageAdding?.Invoke(this, EventArgs.Empty);

        var chatItems = CreateChatItems(messages);

        lock (_inner)
        {
            // Inserting the reversed items one by one at index 0 keeps them ascending; for items
            // A,B,C the order C,B,A inserted at the front yields A,B,C.
            foreach (var item in chatItems.Reverse())
            {
                if (!_inner.OfType<MessageViewModel>().Any(f => f.MessageI3D == (item as MessageViewModel)?.MessageI3D))
                {
                    // Skips a day stamp later than the current first stamp. Messages compare
                    // against null, which is false, so they always pass, and so does anything when
                    // no stamp exists yet.
                    if (!(_inner.OfType<DayStampViewModel>().FirstOrDefault()?.Day < (item as DayStampViewModel)?.Day))
                    {
                        _inner.Insert(0, item);
                    }
                }
            }

            // Where several stamps share a Day, only the first in collection order is kept; this
            // removes the page's trailing stamp for a day already shown.
            var invisibleDayStamps = _inner.OfType<DayStampViewModel>().GroupBy(f => f.Day).Where(f => f.Count() > 1).SelectMany(f => f.Skip(1));

            foreach (var invisibleDayStamp in invisibleDayStamps)
            {
                _inner.Remove(invisibleDayStamp);
            }
        }

        CurrentPage++;

        NextPageAdded?.Invoke(this, EventArgs.Empty);
    }

    private IEnumerable<ChatItemViewModel> CreateChatItems(IEnumerable<ChatMessageSyncDTO> chatMessages)
    {
        DateTime? previousDay = null;

        // Orders by I3D and emits a stamp whenever the date changes. Ids 1 and 2 on day D and id 3
        // on D+1 give stamp D, 1, 2, stamp D+1, 3.
        foreach (var message in chatMessages.Select(f => f.Message).OrderBy(f => f.I3D))
        {
            if (!previousDay.HasValue || message.CreatedAt.Date != previousDay.Value.Date)
            {
                yield return new DayStampViewModel(message.CreatedAt.Date);
                previousDay = message.CreatedAt.Date;
            }

            yield return new MessageViewModel(_chatConnector, _chatDialogManager, Chat, message);
        }
    }

    /// <summary>
    /// Explicit forwarding lets views bound to this object receive the inner collection's change
    /// events directly.
    /// </summary>
    event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
    {
        add
        {
            _inner.CollectionChanged += value;
        }

        remove
        {
            _inner.CollectionChanged -= value;
        }
    }

    IEnumerator<ChatItemViewModel> IEnumerable<ChatItemViewModel>.GetEnumerator()
    {
        return _inner.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _inner.GetEnumerator();
    }
}
