/*
 * Wraps a server credential group as a node of a tree that is filled in lazily for binding. Each
 * node keeps its SCredentialGroup, name, notes, a parent link and a Childs collection that starts
 * empty. Child groups are fetched one level at a time when IsExpanded changes, and _isLoad marks a
 * node whose children were already requested. Credentials are fetched separately by
 * LoadCredentials, and GetGroupWithIdentifierNote searches the loaded tree by a marker in the
 * notes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using Microsoft.VisualStudio.Threading;
using PassMan.Client;
using PassMan.Client.ServiceModels;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI
{
    public class UiCredentialGroup : PropertyChangedBase
    {
        private readonly PassManClient _client;
        private ObservableCollection<UiCredentialGroup> _childs;
        private ObservableCollection<UICredential> _credentials;
        private bool _hasCredentialsLoaded;
        private bool _isExpanded;
        private string _name;
        private string _notes;
        private UiCredentialGroup _parent;
        private SCredentialGroup _sCredentialGroup;
        /// <summary>
        /// True once this node's children have been requested. It keeps SetIsExpandAndLoad from
        /// calling LoadData twice, which matters because LoadData appends without clearing and
        /// would add the same children again.
        /// </summary>
        private bool _isLoad;

        //Root Credential Group
        public UiCredentialGroup(PassManClient client, Guid guid, UiCredentialGroup parentGroup = null)
        {
            _client = client;
            Parent = parentGroup;
            // Looks up the server group for guid so it can be wrapped the same way as one passed
            // to the other constructor.
            var group = ClientManaging.GetCredentialGroup(guid, client);
            Initialize(group);
        }

        public UiCredentialGroup(PassManClient client, SCredentialGroup group, UiCredentialGroup parent)
        {
            _client = client;
            Parent = parent;
            Initialize(group);
        }

        /// <summary>
        ///     Parent Credential Group of current Group
        ///     Is null if it is the base group
        /// </summary>
        public UiCredentialGroup Parent { get => _parent; set => Set(ref _parent, value); }

        //Properties
        public string Name { get => _name; set => Set(ref _name, value); }

        public string Notes { get => _notes; set => Set(ref _notes, value); }

        /// <summary>
        ///     List of subgroups of current group
        ///     Is Initialized by LoadData
        /// </summary>
        public ObservableCollection<UiCredentialGroup> Childs { get => _childs; set => Set(ref _childs, value); }

        /// <summary>
        ///     List of credentials of currentgroup
        ///     Is initialized by LoadCredentials
        /// </summary>
        public ObservableCollection<UICredential> Credentials { get => _credentials; set => Set(ref _credentials, value); }

        public Guid Id => _sCredentialGroup?.Id ?? Guid.Empty;
        /// <summary>
        ///     Is used for the gui.
        ///     Is gets setted by an ExpandingEvent
        /// </summary>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                Set(ref _isExpanded, value);
                // Loading runs fire-and-forget through Forget, so the setter returns before the
                // children arrive; they appear in Childs as they are added.
                SetIsExpandAndLoad(value).Forget();
            }
        }

        public async Task SetIsExpandAndLoad(bool isExpanded)
        {
            // Only the first call loads this node's own children. The backing field is then reset
            // to false directly, without a change notification.
            if (!_isLoad)
            {
                _isLoad = true;
                await LoadData();
                _isExpanded = false;
            }

            // On expanding, each child not yet loaded gets its own children loaded too, one child
            // after another. This keeps the tree filled one level below the expanded node.
            if (isExpanded)
            {
                foreach (var child in Childs)
                {
                    child._isExpanded = false;
                    if (!child._isLoad)
                    {
                        child._isLoad = true;
                        await child.LoadData();
                    }
                }
            }
        }

        /// <summary>
        ///     Used to determine if the credentials of the group gets loaded.
        ///     Startvalue = false
        /// </summary>
        public bool HasCredentialsLoaded { get => _hasCredentialsLoaded; set => Set(ref _hasCredentialsLoaded, value); }

        private void Initialize(SCredentialGroup group)
        {
            _sCredentialGroup = group;
            Name = group.Name;
            Notes = group.Notes;
            Childs = new ObservableCollection<UiCredentialGroup>();
        }

        /// <summary>
        ///     Child Groups will be initalize
        ///     Lazy Loading
        /// </summary>
        public async Task LoadData()
        {
            foreach (var group in await GetRecursiveAllChilds(_client, this))
            {
                Childs.Add(group);
                // The flag is set only when at least one child was found; with no children,
                // _isLoad keeps its previous value.
                _isLoad = true;
            }
        }

        /// <summary>
        ///     Initialize Credentials of group
        ///     Lazy Loading
        /// </summary>
        public async Task LoadCredentials(ClientManaging clientManager)
        {
            // Without a client manager nothing is fetched, and HasCredentialsLoaded stays as it
            // was.
            if (clientManager == null)
            {
                return;
            }

            var credentials = await Task.Run(() =>
            {
                var sCredentials = ClientManaging.GetCredentials(Id, clientManager.Client);
                return sCredentials?.Select(credential => new UICredential(credential)).ToList();
            });
            // A null list from the server leaves the previous Credentials and HasCredentialsLoaded
            // untouched.
            if (credentials == null)
            {
                return;
            }

            Credentials = new ObservableCollection<UICredential>(credentials);
            HasCredentialsLoaded = true;
        }

        /// <summary>
        ///     Recurses through the server group
        /// </summary>
        public async Task<List<UiCredentialGroup>> GetRecursiveAllChilds(PassManClient client, UiCredentialGroup parentGroup)
        {
            // Fetches only the direct children of parentGroup, skipping null entries. Deeper
            // levels come from later LoadData calls.
            var final = new List<UiCredentialGroup>();

            List<SCredentialGroup> groups = await Task.Run(() =>
            {
                return ClientManaging.GetCredentialChilrenGroups(parentGroup.Id, client).ToList();
            });

            foreach (var g in groups.Where(group => group != null).Select(group => new UiCredentialGroup(client, group, parentGroup)))
            {
                final.Add(g);
            }

            return final;
        }

        /// <summary>
        ///     Geht a Group which is Parent of this one. The Parent is recognized by an identifier in the notes.
        ///     Recursive
        /// </summary>
        /// <param name="identifier">Notes identifier</param>
        public IEnumerable<UiCredentialGroup> GetGroupWithIdentifierNote(string identifier)
        {
            // first we remove all empty spaces 
            string[] strNotes = (Notes ?? string.Empty).Split(' ');
            // Spaces are removed from both strings by splitting on ' ' and joining the parts;
            // other whitespace stays. For example, notes "key: A B" and identifier "A B" become
            // "key:AB" and "AB", which matches.
            string[] strIdentifier = identifier.Split(' ');
            string dNote = string.Empty;
            string dIdentifier = string.Empty;
            foreach (string tmp in strNotes)
            {
                dNote += tmp;
            }

            foreach (string tmp in strIdentifier)
            {
                dIdentifier += tmp;
            }

            var groups = new List<UiCredentialGroup>();
            // An empty identifier, or one made only of spaces, becomes empty, which every note
            // contains, so this group is then returned.
            if (dNote?.Contains(dIdentifier) == true)
            {
                groups.Add(this);
                return groups;
            }

            // Search is depth-first. The first match in the children's subtrees is returned as a
            // one-element list, and because SelectMany is lazy, later children are not searched.
            foreach (var x in Childs.SelectMany(x => x.GetGroupWithIdentifierNote(identifier) ?? Enumerable.Empty<UiCredentialGroup>()))
            {
                groups.Add(x);
                return groups;
            }

            // Returns null, not an empty list, when neither this group nor any descendant already
            // in Childs matches.
            return null;
        }
    }
}
