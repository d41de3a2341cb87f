/*
 * Keeps a cache of ribbon page groups keyed by a Type and shows one cached list at a time on
 * RibbonPage. Default groups are stored under the control's own type, and groups for a selected
 * content under the type of its view or of the content itself. On first load the control builds
 * the default groups, subscribes to its collections and shows the first ContentSource entry. Later
 * SelectedContent changes go through Notify_NewContentSelected, which picks a key and hands it to
 * DisplayGroupsForType. DataContext changes are pushed to contents, group owners and the current
 * view, and RibbonPage must be set before any groups are displayed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Controls.Ribbon
{
    public class RibbonPageContextControl : ContentControl
    {
        #region Eigenschaften
        public static readonly DependencyProperty OnDisabledViewProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(OnDisabledView), null);
        public static readonly DependencyProperty RibbonProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(Ribbon), null);
        public static readonly DependencyProperty RibbonPageProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(RibbonPage), null);
        public static readonly DependencyProperty CaptionProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(Caption), null);
        public static readonly DependencyProperty CaptionTemplateProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(CaptionTemplate), null);
        public static readonly DependencyProperty PageGroupsProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(PageGroups), null);

        public static readonly DependencyProperty ContentSourceProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(ContentSource), null);
        /// <summary>
        /// Changing this property runs OnDefaultGroupsChanged, which moves the collection
        /// subscription to the new collection and rebuilds the default groups, but only once the
        /// control is loaded.
        /// </summary>
        public static readonly DependencyProperty DefaultGroupsProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(DefaultGroups), new FrameworkPropertyMetadata(OnDefaultGroupsChanged));
        /// <summary>
        /// Every change of SelectedContent runs OnSelectedContentChanged, which hands the new value
        /// to Notify_NewContentSelected, so setting it is what switches the displayed groups.
        /// </summary>
        public static readonly DependencyProperty SelectedContentProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(SelectedContent), new FrameworkPropertyMetadata(OnSelectedContentChanged));
        public static readonly DependencyProperty CurrentContentViewProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonPageContextControl), nameof(CurrentContentView), null);

        /// <summary>
        /// Read-only, so only this class can set it through the key; it is recomputed as
        /// ContentSource.Count &gt; 1 on every load and every ContentSource change, e.g. 2 entries
        /// give true and 1 or 0 give false.
        /// </summary>
        public static readonly DependencyPropertyKey IsMultiSourcePropertyKey = DependencyProperty.RegisterReadOnly(nameof(IsMultiSource), typeof(bool),
            typeof(RibbonPageContextControl), new FrameworkPropertyMetadata());
        public static readonly DependencyProperty IsMultiSourceProperty = IsMultiSourcePropertyKey.DependencyProperty;

        /// <summary>
        /// Keys are typeof(RibbonPageContextControl) for default groups, a view type, or a content
        /// type, so every content or view of the same runtime type shares one list built once and
        /// reused on each display.
        /// </summary>
        readonly Dictionary<Type, List<RibbonPageGroup>> _groupsByContentType;
        /// <summary>
        /// Holds exactly the groups this control added to RibbonPage.Groups, so the next switch
        /// removes only those and leaves any other groups on the page alone.
        /// </summary>
        readonly List<RibbonPageGroup> _currentDisplayedGroups = new List<RibbonPageGroup>();
        /// <summary>
        /// Stops InitializeDefaultGroups from rebuilding on repeated loads; OnDefaultGroupsChanged
        /// clears it to force a rebuild for a new collection.
        /// </summary>
        bool _defaultGroupsInitialized;

        /// <summary>
        /// Separates the first load, which initializes and selects, from later loads, which only
        /// restore subscriptions.
        /// </summary>
        bool LoadedOnce { get; set; }

        public RibbonControl Ribbon
        {
            get => (RibbonControl)GetValue(RibbonProperty);
            set => SetValue(RibbonProperty, value);
        }

        public RibbonPage RibbonPage
        {
            get => (RibbonPage)GetValue(RibbonPageProperty);
            set => SetValue(RibbonPageProperty, value);
        }

        public RibbonPageGroupCollection PageGroups
        {
            get => (RibbonPageGroupCollection)GetValue(PageGroupsProperty);
            set => SetValue(PageGroupsProperty, value);
        }

        public RibbonContextPageGroupCollection DefaultGroups
        {
            get => (RibbonContextPageGroupCollection)GetValue(DefaultGroupsProperty);
            set => SetValue(DefaultGroupsProperty, value);
        }

        public RibbonContextContentCollection ContentSource
        {
            get => (RibbonContextContentCollection)GetValue(ContentSourceProperty);
            set => SetValue(ContentSourceProperty, value);
        }

        public RibbonContextContent SelectedContent
        {
            get => (RibbonContextContent)GetValue(SelectedContentProperty);
            set => SetValue(SelectedContentProperty, value);
        }

        public object CurrentContentView
        {
            get => GetValue(CurrentContentViewProperty);
            set => SetValue(CurrentContentViewProperty, value);
        }

        public bool IsMultiSource => (bool)GetValue(IsMultiSourceProperty);

        public object Caption
        {
            get => GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }

        public DataTemplate CaptionTemplate
        {
            get => (DataTemplate)GetValue(CaptionTemplateProperty);
            set => SetValue(CaptionTemplateProperty, value);
        }

        public Control OnDisabledView
        {
            get => (Control)GetValue(OnDisabledViewProperty);
            set => SetValue(OnDisabledViewProperty, value);
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Points the default style key at this type so a theme style defined for
        /// RibbonPageContextControl is applied.
        /// </summary>
        static RibbonPageContextControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonPageContextControl), new FrameworkPropertyMetadata(typeof(RibbonPageContextControl)));
        }

        /// <summary>
        /// Each instance gets its own collections rather than a shared property default. Setting
        /// DefaultGroups here raises OnDefaultGroupsChanged, but that callback returns while the
        /// control is not loaded, and collection subscriptions are made in OnLoaded.
        /// </summary>
        public RibbonPageContextControl()
        {
            _groupsByContentType = new Dictionary<Type, List<RibbonPageGroup>>();
            DefaultGroups = new RibbonContextPageGroupCollection();
            ContentSource = new RibbonContextContentCollection();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            DataContextChanged += OnDataContextChanged;
        }
        #endregion

        #region OnDataContextChanged
        /// <summary>
        /// The new DataContext goes to every ContentSource entry, to the owner stored in each
        /// cached group's Tag, and to the current view.
        /// </summary>
        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            object dataContext = e.NewValue;

            foreach (RibbonContextContent content in ContentSource)
            {
                content.DataContext = dataContext;
            }

            foreach (KeyValuePair<Type, List<RibbonPageGroup>> pair in _groupsByContentType)
            {
                foreach (RibbonPageGroup group in pair.Value)
                {
                    // Default groups are tagged with this control, whose DataContext is the value
                    // that just changed, so it is skipped rather than given a local value.
                    if (group.Tag is FrameworkElement elem && elem != this)
                    {
                        elem.DataContext = dataContext;
                    }

                    if (group.Tag is RibbonContextUserControl elemCtrl)
                    {
                        elemCtrl.DataContext = dataContext;
                    }
                }
            }

            if (CurrentContentView is FrameworkElement viewElem)
            {
                viewElem.DataContext = dataContext;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Detaching on unload means the collections no longer call into the control; OnLoaded
        /// attaches the handlers again.
        /// </summary>
        void OnUnloaded(object sender, RoutedEventArgs e)
        {
            DefaultGroups.CollectionChanged -= OnDefaultGroupsCollectionChanged;
            ContentSource.CollectionChanged -= OnContentSourceCollectionChanged;
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Initialization and the first selection run only on the first load. The collection
            // subscriptions are restored on every load.
            if (LoadedOnce)
            {
                // Removing before adding leaves exactly one subscription even if Loaded fires
                // again without an Unloaded in between.
                DefaultGroups.CollectionChanged -= OnDefaultGroupsCollectionChanged;
                DefaultGroups.CollectionChanged += OnDefaultGroupsCollectionChanged;
                ContentSource.CollectionChanged -= OnContentSourceCollectionChanged;
                ContentSource.CollectionChanged += OnContentSourceCollectionChanged;
                SetValue(IsMultiSourcePropertyKey, ContentSource.Count > 1);
                return;
            }

            // Runs before subscribing and selecting so the default key exists as the fallback for
            // a null selection.
            InitializeDefaultGroups();
            DefaultGroups.CollectionChanged += OnDefaultGroupsCollectionChanged;
            ContentSource.CollectionChanged += OnContentSourceCollectionChanged;
            bool isMultiSource = ContentSource.Count > 1;
            SetValue(IsMultiSourcePropertyKey, isMultiSource);

            if (ContentSource.Count > 0)
            {
                // Only displays the first entry; SelectedContent itself is not assigned here.
                Notify_NewContentSelected(ContentSource[0]);
            }

            LoadedOnce = true;
        }

        /// <summary>
        /// Builds the default groups from DefaultGroups, tags them with this control and stores
        /// them under the control's own type.
        /// </summary>
        void InitializeDefaultGroups()
        {
            if (_defaultGroupsInitialized)
            {
                return;
            }

            Type ribbonPageContextControlType = typeof(RibbonPageContextControl);
            _groupsByContentType[ribbonPageContextControlType] = CreateGroupsFromCollection(DefaultGroups, this);
            _defaultGroupsInitialized = true;
        }

        /// <summary>
        /// Added contents take the control's DataContext and get a cache entry for their type if
        /// none exists; removed contents keep their cached list.
        /// </summary>
        void OnContentSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RibbonContextContent content in e.NewItems)
                {
                    content.DataContext = DataContext;
                    CacheGroupsForContent(content);
                }
            }

            SetValue(IsMultiSourcePropertyKey, ContentSource.Count > 1);
        }

        /// <summary>
        /// Any change rebuilds the whole default list from DefaultGroups with new group objects.
        /// The page is refreshed only when no content is selected; otherwise the new list appears
        /// the next time the selection becomes null.
        /// </summary>
        void OnDefaultGroupsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IsLoaded)
            {
                //Don't know why but this collection is notified of changes before the control has loaded.
                return;
            }
            Type ribbonPageContextControlType = typeof(RibbonPageContextControl);
            if (_groupsByContentType.ContainsKey(ribbonPageContextControlType))
            {
                _ = _groupsByContentType.Remove(ribbonPageContextControlType);
            }

            // The old default group objects stay in _currentDisplayedGroups if they were shown, so
            // DisplayGroupsForType can still remove them from the page.
            _groupsByContentType[ribbonPageContextControlType] = CreateGroupsFromCollection(DefaultGroups, this);

            if (SelectedContent == null)
            {
                DisplayGroupsForType(ribbonPageContextControlType);
            }
        }

        /// <summary>
        /// Before the control is loaded this does nothing, because OnLoaded subscribes to whatever
        /// collection is current at that point.
        /// </summary>
        static void OnDefaultGroupsChanged(DependencyObject d, DependencyPropertyChangedEventArgs propertyChangedArgs)
        {
            if (!(d is RibbonPageContextControl control))
            {
                return;
            }

            if (!control.IsLoaded)
            {
                //Don't know why but this collection is notified of changes before the control has loaded.
                return;
            }

            if (propertyChangedArgs.OldValue is RibbonContextPageGroupCollection oldCollection)
            {
                oldCollection.CollectionChanged -= control.OnDefaultGroupsCollectionChanged;
            }

            if (propertyChangedArgs.NewValue is RibbonContextPageGroupCollection newCollection)
            {
                newCollection.CollectionChanged += control.OnDefaultGroupsCollectionChanged;
                // Clearing the flag forces InitializeDefaultGroups to rebuild from the new
                // collection instead of returning early.
                control._defaultGroupsInitialized = false;
                control.InitializeDefaultGroups();
            }
        }

        static void OnSelectedContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RibbonPageContextControl control)
            {
                control.Notify_NewContentSelected((RibbonContextContent)e.NewValue);
            }
        }

        /// <summary>
        /// Picks the cache key: null uses the control's type, a view instance that is a
        /// RibbonContextUserControl uses the view's type, and anything else uses the content's
        /// type. For example, content of type A whose view instance is user control B displays the
        /// groups cached under B.
        /// </summary>
        void Notify_NewContentSelected(RibbonContextContent value)
        {
            if (value == null)
            {
                DisplayGroupsForType(typeof(RibbonPageContextControl));
                // Clears the view after the default groups are shown, so no content view remains
                // for a null selection.
                CurrentContentView = null;
                return;
            }

            Type contentType = value.GetType();
            if (value.View != null)
            {
                CurrentContentView = value.ViewInstance;
                // Only a view with no DataContext of its own inherits the control's, so a view
                // that already has one keeps it.
                if (value.ViewInstance is Control viewControl && viewControl.DataContext == null)
                {
                    viewControl.DataContext = DataContext;
                }

                if (value.ViewInstance is RibbonContextUserControl viewUser)
                {
                    Type viewType = viewUser.GetType();
                    // Groups for a view type are built once from the first instance seen; later
                    // instances of the same view type reuse those groups, still tagged with that
                    // first instance.
                    if (!_groupsByContentType.ContainsKey(viewType))
                    {
                        _groupsByContentType[viewType] = CreateGroupsFromCollection(viewUser.Groups, viewUser);
                    }

                    DisplayGroupsForType(viewType);
                }
                else
                {
                    // Registers an empty list for this content type if none exists, so the page
                    // shows no groups for it unless that entry already holds some.
                    CacheGroupsForContent(value);
                    DisplayGroupsForType(contentType);
                }
            }
            else
            {
                CacheGroupsForContent(value);
                DisplayGroupsForType(contentType);
            }
        }
        #endregion
        #region Method - CacheGroupsForContent
        /// <summary>
        /// Registers an empty group list for the content's type if none is cached yet
        /// </summary>
        void CacheGroupsForContent(RibbonContextContent content)
        {
            // Keyed by runtime type, so two contents of the same class share one entry.
            Type type = content.GetType();
            if (_groupsByContentType.ContainsKey(type))
            {
                return;
            }

            _groupsByContentType[type] = new List<RibbonPageGroup>();
        }
        #endregion

        #region Method - CreateGroupsFromCollection
        /// <summary>
        /// Converts the entries of a collection of RibbonContextGroups of type RibbonPageGroup and copies DataContext
        /// </summary>
        List<RibbonPageGroup> CreateGroupsFromCollection(IList groupsCollection, FrameworkElement tag)
        {
            // Each template yields a new RibbonPageGroup, but its BarItem objects are added as
            // they are, not copied. The Tag records the owner that DataContext propagation and
            // DisplayGroupsForType read later.
            List<RibbonPageGroup> result = new List<RibbonPageGroup>();
            foreach (RibbonContextPageGroup groupTemplate in groupsCollection)
            {
                RibbonPageGroup group = new RibbonPageGroup
                {
                    Caption = groupTemplate.Caption,
                    Tag = tag
                };

                foreach (BarItem item in groupTemplate.Items)
                {
                    group.Items.Add(item);
                }
                if (tag != null)
                {
                    // Copies the owner's DataContext as it is at creation time; later changes
                    // arrive through OnDataContextChanged or DisplayGroupsForType.
                    group.DataContext = tag.DataContext;
                }

                result.Add(group);
            }

            return result;
        }
        #endregion

        #region Method - DisplayGroupsForType
        /// <summary>
        /// Removes the previously displayed groups before adding any, so switching keys never
        /// stacks two lists; a key with no cache entry leaves the page without any of this
        /// control's groups.
        /// </summary>
        void DisplayGroupsForType(Type type)
        {
            foreach (RibbonPageGroup curGroup in _currentDisplayedGroups)
            {
                _ = RibbonPage.Groups.Remove(curGroup);
            }

            _currentDisplayedGroups.Clear();

            if (!_groupsByContentType.TryGetValue(type, out List<RibbonPageGroup> groups))
            {
                return;
            }

            foreach (RibbonPageGroup group in groups)
            {
                RibbonPage.Groups.Add(group);
                _currentDisplayedGroups.Add(group);
                if (group.Tag is FrameworkElement fe)
                {
                    // An owner without a DataContext takes the control's, and the group then
                    // mirrors its owner, so the group and the control that defined it bind to the
                    // same object.
                    if (fe.DataContext == null)
                    {
                        fe.DataContext = DataContext;
                    }
                    group.DataContext = fe.DataContext;
                }
                else
                {
                    group.DataContext = DataContext;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// An observable collection of these controls, so additions and removals raise change
    /// notifications.
    /// </summary>
    public class RibbonContextPageCollection : ObservableCollection<RibbonPageContextControl> { }
}
