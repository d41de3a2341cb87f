/*
 * Code-behind for a WPF user control that loads a device tree from a web service, or a demo tree,
 * and reports the selected device. Credentials, URL, customer and helpdesk ids and the demo flag
 * are dependency properties. Each of their change callbacks calls TryConnect while
 * ConnectAutomatically is true. TryConnect compares the current values with the cached
 * WebserviceSettings and decides whether the view model must be initialized again. The view model
 * is created in the constructor and read back from Root.DataContext on every access. Tree
 * selection flows out through the two-way SelectedItem property.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl
{
    public partial class BrimeVanDeviceTree
    {
        /// <summary>
        /// Binds two-way by default and updates its source on every change, so a host binding
        /// receives the device as soon as the tree selection moves.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(AssetManagementDeviceTreeOverviewDTO),
                typeof(BrimeVanDeviceTree),
                new FrameworkPropertyMetadata(null)
                {
                    DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    BindsTwoWayByDefault = true
                });

        /// <summary>
        /// Nullable with a null default. A change to this value alone is the one case in TryConnect
        /// that avoids a full reinitialization.
        /// </summary>
        public static readonly DependencyProperty HelpdeskI3DProperty =
            DependencyProperty.Register("HelpdeskI3D", typeof(int?), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(null, HelpdeskI3DChanged));

        /// <summary>
        /// The callback signature must return void, so this is async void. The property setter
        /// returns before TryConnect finishes.
        /// </summary>
        private static async void HelpdeskI3DChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;

            if (item.ConnectAutomatically)
            {
                await item.TryConnect();
            }
        }

        /// <summary>
        /// A plain CLR property, so it cannot be bound. It defaults to true, so any property
        /// assigned before this is set to false still triggers a connect attempt.
        /// </summary>
        public bool ConnectAutomatically { get; set; } = true;

        public static readonly DependencyProperty WebServiceUrlProperty =
            DependencyProperty.Register("WebServiceUrl", typeof(string), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(null, WebServiceUrlChanged));

        private static async void WebServiceUrlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;

            if (item.ConnectAutomatically)
            {
                await item.TryConnect();
            }
        }

        public static readonly DependencyProperty WebServiceUsernameProperty =
            DependencyProperty.Register("WebServiceUsername", typeof(string), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(null, WebServiceUsernameChanged));

        private static async void WebServiceUsernameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;

            if (item.ConnectAutomatically)
            {
                await item.TryConnect();
            }
        }

        public static readonly DependencyProperty WebServicePasswordProperty =
            DependencyProperty.Register("WebServicePassword", typeof(string), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(null, WebServicePasswordChanged));

        private static async void WebServicePasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;

            if (item.ConnectAutomatically)
            {
                await item.TryConnect();
            }
        }

        /// <summary>
        /// Defaults to 0, so a connect can run before a real customer id has been assigned.
        /// </summary>
        public static readonly DependencyProperty CustomerI3DProperty =
            DependencyProperty.Register("CustomerI3D", typeof(int), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(0, CustomerI3DChanged));

        private static async void CustomerI3DChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;

            if (item.ConnectAutomatically)
            {
                await item.TryConnect();
            }
        }

        /// <summary>
        /// Passed into WebserviceSettings. TryConnect also reads it to decide whether a demo tree
        /// is shown when credentials are missing.
        /// </summary>
        public static readonly DependencyProperty ShowDemoDataProperty =
            DependencyProperty.Register("ShowDemoData", typeof(bool), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(false, ShowDemoDataChanged));

        private static async void ShowDemoDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;

            if (item.ConnectAutomatically)
            {
                await item.TryConnect();
            }
        }

        /// <summary>
        /// Has no change callback. Setting it here only stores the value.
        /// </summary>
        public static readonly DependencyProperty IsConnectedProperty =
            DependencyProperty.Register("IsConnected", typeof(bool), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(false));

        public static readonly DependencyProperty ForceThemeProperty =
            DependencyProperty.Register("ForceTheme", typeof(bool), typeof(BrimeVanDeviceTree),
                new PropertyMetadata(false, ForceThemeChanged));

        /// <summary>
        /// Acts only when the new value is true. Switching back to false leaves the theme that was
        /// already applied.
        /// </summary>
        private static void ForceThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrimeVanDeviceTree item = (BrimeVanDeviceTree)d;
            bool newValue = (bool)e.NewValue;

            if(newValue)
            {
                ThemeManager.SetThemeName(item, "Office2016Colorful");
            }
        }

        /// <summary>
        /// Evaluated on each access. It returns null if Root.DataContext holds anything other than
        /// a BrimeVanDeviceTreeViewModel.
        /// </summary>
        private BrimeVanDeviceTreeViewModel _viewModel => Root.DataContext as BrimeVanDeviceTreeViewModel;

        [System.ComponentModel.Bindable(true)]
        public AssetManagementDeviceTreeOverviewDTO SelectedItem
        {
            get { return (AssetManagementDeviceTreeOverviewDTO)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public int? HelpdeskI3D
        {
            get { return (int?)GetValue(HelpdeskI3DProperty); }
            set { SetValue(HelpdeskI3DProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public string WebServiceUrl
        {
            get { return (string)GetValue(WebServiceUrlProperty); }
            set { SetValue(WebServiceUrlProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public string WebServiceUsername
        {
            get { return (string)GetValue(WebServiceUsernameProperty); }
            set { SetValue(WebServiceUsernameProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public string WebServicePassword
        {
            get { return (string)GetValue(WebServicePasswordProperty); }
            set { SetValue(WebServicePasswordProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public int CustomerI3D
        {
            get { return (int)GetValue(CustomerI3DProperty); }
            set { SetValue(CustomerI3DProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public bool ShowDemoData
        {
            get { return (bool)GetValue(ShowDemoDataProperty); }
            set { SetValue(ShowDemoDataProperty, value); }
        }

        public bool IsConnected
        {
            get { return (bool)GetValue(IsConnectedProperty); }
            set { SetValue(IsConnectedProperty, value); }
        }

        public bool ForceTheme
        {
            get { return (bool)GetValue(ForceThemeProperty); }
            set { SetValue(ForceThemeProperty, value); }
        }

        /// <summary>
        /// Settings of the last full initialization. It stays null until the first connect with
        /// non-blank credentials and URL, and it is the baseline TryConnect compares against.
        /// </summary>
        private WebserviceSettings _webserviceSettings;

        public BrimeVanDeviceTree()
        {
            InitializeComponent();

            // Must run before any TryConnect, because _viewModel reads this DataContext. The view
            // model gets a reference back to the control.
            this.Root.DataContext = new BrimeVanDeviceTreeViewModel(this);
        }

        public async Task TryConnect()
        {
            // If any one of the three values is blank, no web service is contacted. A demo tree is
            // built only when ShowDemoData is true; otherwise nothing changes and the cached
            // settings stay as they were.
            if (string.IsNullOrWhiteSpace(WebServiceUsername) || string.IsNullOrWhiteSpace(WebServicePassword) || string.IsNullOrWhiteSpace(WebServiceUrl))
            {
                if (ShowDemoData)
                {
                    _viewModel.GenerateDemoTree();
                }

                return;
            }

            // First successful check: settings are created and the view model is initialized with
            // them.
            if (_webserviceSettings == null)
            {
                _webserviceSettings = new WebserviceSettings(WebServiceUsername, WebServicePassword, WebServiceUrl, CustomerI3D, HelpdeskI3D, ShowDemoData);
                await _viewModel.Initialize(_webserviceSettings);
            }
            else if (_webserviceSettings.OnlyHelpdeskChanged(WebServiceUsername, WebServicePassword, WebServiceUrl, CustomerI3D, HelpdeskI3D, ShowDemoData))
            {
                // When OnlyHelpdeskChanged reports true, the cached settings are updated in place
                // and Initialize is not called, so the loaded tree stays as it is.
                _webserviceSettings.HelpdeskI3D = HelpdeskI3D;
            }
            else if (_webserviceSettings.OnlyCustomerI3DChanged(WebServiceUsername, WebServicePassword, WebServiceUrl, CustomerI3D, HelpdeskI3D, ShowDemoData))
            {
                // A customer change is handled exactly like the final branch: new settings object,
                // then a full Initialize.
                _webserviceSettings = new WebserviceSettings(WebServiceUsername, WebServicePassword, WebServiceUrl, CustomerI3D, HelpdeskI3D, ShowDemoData);
                await _viewModel.Initialize(_webserviceSettings);
            }
            else
            {
                // Any other difference, such as a new URL or password, replaces the settings and
                // reloads.
                _webserviceSettings = new WebserviceSettings(WebServiceUsername, WebServicePassword, WebServiceUrl, CustomerI3D, HelpdeskI3D, ShowDemoData);
                await _viewModel.Initialize(_webserviceSettings);
            }
        }

        public void RefreshSelectedRow()
        {
            // Maps the selected data item to its tree node. The result is null when nothing is
            // selected or the item has no node, and the method then does nothing.
            var node = TreeView.GetNodeByContent(TreeList.SelectedItem);
            if (node == null)
                return;
            // Redraws only this row, for example after the selected item's properties changed.
            TreeList.RefreshRow(node.RowHandle);
        }

        private void TreeListControl_OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // Only device items are propagated. Selecting any other kind of node leaves
            // SelectedItem on the previously selected device.
            if (!(e.NewItem is DeviceTreeItem))
                return;

            var deviceTreeItem = (DeviceTreeItem)e.NewItem;
            SelectedItem = deviceTreeItem.Device;
        }

        private void TreeList_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Left and Right both toggle expansion rather than collapse and expand, so Right on an
            // expanded node collapses it.
            if (e.Key == Key.Right || e.Key == Key.Left)
            {
                var selectedNode = TreeView.GetNodeByContent(TreeList.SelectedItem);
                if (selectedNode != null)
                    selectedNode.IsExpanded = !selectedNode.IsExpanded;

                // Marking the preview event handled suppresses the tree list's own arrow-key
                // handling, even when no node is selected.
                e.Handled = true;
            }
        }
    }
}
