#nullable enable
using DevExpress.Xpf.Core;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Xml;

namespace DocuBoard.WPF.Views.DynamicLayoutControl
{
    public class DynamicLayoutControl : LayoutControl
    {
        /// <summary>
        /// Indicates whether the controller has already subscribed to the
        /// collection AvailableItems - we only want to do this once.
        /// </summary>
        private bool _availableItemsListenerAttached;

        /// <summary>
        /// Guards against scheduling multiple deduplication passes for the same
        /// burst of CollectionChanged events.
        /// </summary>
        private bool _deduplicationPending;

        public static readonly DependencyProperty DynamicFieldsViewModelProperty =
            DependencyProperty.Register(
                nameof(DynamicFieldsViewModel),
                typeof(DynamicFieldsViewModel),
                typeof(DynamicLayoutControl),
                new PropertyMetadata(OnViewModelChangedCallBack)
            );

        // prefix for all controls inside this layout
        private const string _dynamicFieldPrefix = "DynamicField_";

        /// <summary>
        /// Shadow copy of all registered field definitions.
        /// Populated in CreateFields and cleared in UpdateViewModel, so that
        /// the available items can be rebuilt without reconstructing the list
        /// from the ViewModel.
        /// </summary>
        private List<DynamicField> _allRegisteredFields = new List<DynamicField>();

        public virtual DynamicFieldsViewModel DynamicFieldsViewModel
        {
            set => SetValue(DynamicFieldsViewModelProperty, value);
            get => (DynamicFieldsViewModel)GetValue(DynamicFieldsViewModelProperty);
        }

        /// <summary>
        /// Tears down every field control and rebuilds from the current view model; the order
        /// matters because RemoveFields looks each item up by name, so names must still be
        /// registered when it runs.
        /// </summary>
        public async Task UpdateViewModel()
        {
            RemoveFields(_allRegisteredFields);
            _allRegisteredFields.Clear();
            AvailableItems.Clear();
            await InitializeViewModel();
        }

        public new DynamicLayoutControlController Controller
        {
            get { return (DynamicLayoutControlController)base.Controller; }
        }

        protected override PanelControllerBase CreateController()
        {
            return new DynamicLayoutControlController(this);
        }

        private async Task InitializeViewModel()
        {
            if (DynamicFieldsViewModel == null)
                return;
            // Restored layouts must not push their items back into AvailableItems, since
            // CreateFields already placed every field there.
            AddRestoredItemsToAvailableItems = false;

            AttachAvailableItemsListener();

            // Fields are created before the layout is read so the restored XML can find the named
            // items it refers to.
            CreateFields(DynamicFieldsViewModel.Fields);
            await ReadLayout();
        }

        private void AttachAvailableItemsListener()
        {
            if (_availableItemsListenerAttached)
                return;

            if (AvailableItems is not INotifyCollectionChanged collection)
                return;

            collection.CollectionChanged += OnAvailableItemsChanged;
            _availableItemsListenerAttached = true;
        }

        /// <summary>
        /// Schedules a deduplication pass after any Add event on AvailableItems.
        /// Using BeginInvoke lets the current addition finish before we inspect
        /// the collection, and coalesces bursts of adds into a single pass.
        /// </summary>
        private void OnAvailableItemsChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions can introduce a duplicate group, so removals and resets never
            // schedule a pass.
            if (e.Action != NotifyCollectionChangedAction.Add)
                return;

            if (_deduplicationPending)
                return;

            _deduplicationPending = true;

            // Background priority runs after the current addition and any queued adds, so a burst
            // yields one pass; the flag is cleared only once that pass has run.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                RemoveDuplicatesFromAvailableItems();
                _deduplicationPending = false;
            }), DispatcherPriority.Background);
        }

        protected override void OnIsCustomizationChanged()
        {
            base.OnIsCustomizationChanged();

            // Saving happens only when customization ends, not when it starts.
            if (IsCustomization)
            {
                return;
            }

            WriteLayout();
        }

        /// <summary>
        /// Main entry point. Diffs new vs. old fields, adds new items to
        /// AvailableItems, replaces items whose Kind changed, then removes stale items.
        /// </summary>
        internal void UpdateDynamicFields(DynamicField[] newFields, bool firstCreate = false)
        {
            // Fields are matched by I3D alone (see DynamicField.Equals), so a rename with the same
            // I3D counts as neither added nor deleted.
            var oldFields = DynamicFieldsViewModel.ReplaceFieldsAndReturnTheOldOnes(newFields);

            IEnumerable<DynamicField> addedFields = firstCreate
                ? newFields
                : newFields.Where(f => !oldFields.Contains(f));

            CreateFields(addedFields);

            // fields that already existed but whose Kind changed need their
            // layout controls replaced
            var changedFields = oldFields
                .Where(x => newFields.Any(f => f.Equals(x)))
                .Where(x => x.Kind.GetType() != newFields.FirstOrDefault(f => f.Equals(x))?.Kind.GetType())
                .Select(x => new { x, Kind = newFields.FirstOrDefault(f => f.Equals(x))?.Kind })
                .ToDictionary(x => x.x, x => x.Kind);

            RemoveFieldsFromLayout(changedFields);

            // fields that were deleted must be removed wholesale
            var deletedFields = oldFields.Where(f => !newFields.Contains(f));
            RemoveFields(deletedFields);
            _allRegisteredFields.RemoveAll(f => deletedFields.Contains(f));
        }

        /// <summary>
        /// Removes the old layout control for every field whose Kind has changed
        /// and immediately re-creates a new control with the new Kind.
        /// </summary>
        private void RemoveFieldsFromLayout(Dictionary<DynamicField, DynamicFieldKind> changedfields)
        {
            foreach (var entry in changedfields)
            {
                string fieldname = GenerateFieldName(entry.Key);

                // FindName returns null for an unregistered name, so a field without a control
                // would throw here on the cast's member access.
                LayoutItem layoutItem = (LayoutItem)FindName(fieldname);
                Panel? parent = layoutItem.Parent as Panel;
                parent?.Children.Remove(layoutItem);
                UnregisterName(layoutItem.Name);
                AvailableItems.Remove(layoutItem);
                _allRegisteredFields.RemoveAll(f => f.Equals(entry.Key));

                // The replacement is built from the old I3D and name plus the new Kind, giving the
                // same registered name the old control had.
                CreateFields(new List<DynamicField>()
                {
                    DynamicField.Create(entry.Key.I3D,entry.Key.Name,entry.Value)
                });
            }
        }

        /// <summary>Removes layout controls for the supplied fields that are no longer present.</summary>
        private void RemoveFields(IEnumerable<DynamicField> deletedFields)
        {
            foreach (var field in deletedFields)
            {
                string fieldname = GenerateFieldName(field);

                LayoutItem layoutItem = (LayoutItem)FindName(fieldname);
                Panel? parent = layoutItem.Parent as Panel;
                parent?.Children.Remove(layoutItem);
                UnregisterName(layoutItem.Name);
                AvailableItems.Remove(layoutItem);
            }
        }

        /// <summary>
        /// Builds a LayoutItem for every field and adds it to AvailableItems.
        /// </summary>
        private void CreateFields(IEnumerable<DynamicField>? addedFields)
        {
            if (addedFields == null)
                return;

            // Materializing once avoids re-running a lazy Where query, which would re-evaluate
            // against the field list already replaced in the view model.
            var fieldList = addedFields as IList<DynamicField> ?? addedFields.ToList();

            // Every created field is recorded here too, so CleanupAvailableItems can rebuild
            // entries without asking the view model.
            _allRegisteredFields.AddRange(fieldList);

            foreach (DynamicField f in fieldList)
            {
                var item = CreateLayoutItemForField(f);
                AvailableItems.Add(item);
            }
        }

        private async Task ReadLayout()
        {
            byte[]? layout = await DynamicFieldsViewModel.OnLoadLayout();

            if (layout != null)
            {
                this.ReadLayoutFromByteArray(layout);
            }
        }

        private void WriteLayout()
        {
            // Dynamic field entries are taken out of AvailableItems while serializing and put back
            // afterwards, so the saved XML excludes the unplaced field palette.
            var dynamicFieldItems = AvailableItems.OfType<LayoutItem>()
                .Where(item => item.Name != null && item.Name.StartsWith(_dynamicFieldPrefix))
                .ToList();

            foreach (var item in dynamicFieldItems)
            {
                AvailableItems.Remove(item);
            }

            byte[] data = this.WriteLayoutToByteArray();
            DynamicFieldsViewModel?.OnSaveLayout(data);

            foreach (var item in dynamicFieldItems)
            {
                AvailableItems.Add(item);
            }
        }

        /// <summary>
        /// Removes duplicate LayoutGroup instances from AvailableItems.
        /// Two groups are considered duplicates when their XML structure is identical.
        /// </summary>
        private void RemoveDuplicatesFromAvailableItems()
        {
            // Groups identified as duplicates.
            List<LayoutGroup> duplicates = new List<LayoutGroup>();

            // Build a dictionary: XML-structure-string → first group that produced it.
            // Any subsequent group with the same structure string is a duplicate.
            Dictionary<string, LayoutGroup> seen = new Dictionary<string, LayoutGroup>();

            // Iterates a copy because duplicates are removed from AvailableItems afterwards.
            var snapshot = AvailableItems.OfType<LayoutGroup>().ToList();

            foreach (LayoutGroup group in snapshot)
            {

                string structure = GetLayoutGroupStructure(group);

                // The first group with a given structure is kept; later ones with an identical
                // string are dropped, so palette order decides which survives.
                if (seen.ContainsKey(structure))
                {
                    // This is a duplicate — schedule it for removal.
                    duplicates.Add(group);
                }
                else
                {
                    seen[structure] = group;
                }
            }

            // Remove all identified duplicates from AvailableItems.
            foreach (LayoutGroup duplicate in duplicates)
            {
                AvailableItems.Remove(duplicate);
            }
        }

        /// <summary>
        /// Serializes a LayoutGroup's structural fingerprint to a string,
        /// used to compare groups for duplicate detection.
        /// </summary>
        private string GetLayoutGroupStructure(LayoutGroup group)
        {
            using (StringWriter sw = new StringWriter())
            using (XmlWriter writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false }))
            {
                WriteLayoutGroupStructure(writer, group);
                writer.Flush();
                return sw.ToString();
            }
        }

        /// <summary>
        /// Writes a deterministic XML snapshot of a LayoutGroup's structural identity
        /// (header, orientation, view, size, alignment, selected tab and children).
        /// Used for duplicate detection.
        /// </summary>
        private void WriteLayoutGroupStructure(XmlWriter writer, LayoutGroup group)
        {
            writer.WriteStartElement("LayoutGroup");

            // Only string headers are compared; a non-string header contributes nothing, so such
            // groups may compare equal.
            if (!string.IsNullOrEmpty(group.Header as string))
                writer.WriteAttributeString("Header", group.Header as string ?? string.Empty);

            // Default values are omitted, so a group at defaults and one with no setting give the
            // same string.
            if (group.Orientation != Orientation.Vertical)
                writer.WriteAttributeString("Orientation", group.Orientation.ToString());

            writer.WriteAttributeString("View", group.View.ToString());

            if (!double.IsNaN(group.Width) && group.Width > 0d)
                writer.WriteAttributeString("Width", group.Width.ToString(CultureInfo.InvariantCulture));

            if (!double.IsNaN(group.Height) && group.Height > 0d)
                writer.WriteAttributeString("Height", group.Height.ToString(CultureInfo.InvariantCulture));

            if (group.HorizontalAlignment != HorizontalAlignment.Stretch)
                writer.WriteAttributeString("HorizontalAlignment", group.HorizontalAlignment.ToString());

            if (group.SelectedTabIndex > 0)
                writer.WriteAttributeString("SelectedTabIndex", group.SelectedTabIndex.ToString());

            foreach (var member in ((Panel)group).Children)
            {
                if (member is LayoutGroup childGroup)
                    WriteLayoutGroupStructure(writer, childGroup);
                else if (member is LayoutItem childItem)
                {
                    // Child items are identified by string label only, not by name or content.
                    writer.WriteStartElement("LayoutItem");
                    if (!string.IsNullOrEmpty(childItem.Label as string))
                        writer.WriteAttributeString("Label", childItem.Label as string ?? string.Empty);
                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Generates a stable, field-unique name from the field's I3D.
        /// </summary>
        private string GenerateFieldName(DynamicField field)
        {
            // Example: I3D 42 gives "DynamicField_42". Names clash if two fields share an I3D.
            return _dynamicFieldPrefix + field.I3D.ToString();
        }

        private LayoutItem CreateLayoutItemForField(DynamicField field)
        {
            string uniqueName = GenerateFieldName(field);

            // Ensure no stale registration exists for this name before
            // registering a new one.
            object existing = FindName(uniqueName);
            if (existing != null)
            {
                // Unregistration failures are ignored; the name is registered afresh just below.
                try { UnregisterName(uniqueName); } catch { }
            }

            var layoutItem = new LayoutItem()
            {
                Label = field.Name,
                Name = uniqueName
            };

            RegisterName(layoutItem.Name, layoutItem);

            // Throws if DynamicFieldsViewModel is not set through a Binding, since the binding
            // path is read unconditionally.
            Binding binding = BindingOperations.GetBinding(this, DynamicFieldsViewModelProperty);

            // Example: binding path "Model" and I3D 7 give "Model.Values[7]", so each control
            // binds to its field's entry in the view model's Values.
            string bindingBasePath = string.Format("{0}.Values[{1}]", binding.Path.Path, field.I3D);

            // Add the UI element inside the surrounding layout item
            layoutItem.Content = field?.Kind?.CreateControl(bindingBasePath);

            return layoutItem;
        }

        /// <summary>
        /// Removes all layout groups and dynamic entries from AvailableItems and
        /// re-creates the dynamic entries for all registered fields not placed in the layout.
        /// </summary>
        public void CleanupAvailableItems()
        {
            // Groups are removed entirely and are not recreated; only dynamic field entries are
            // rebuilt.
            var allLayoutGroups = AvailableItems.OfType<LayoutGroup>().ToList();
            foreach (var item in allLayoutGroups)
            {
                AvailableItems.Remove(item);
            }

            List<LayoutItem> dynamicFieldItems = AvailableItems.OfType<LayoutItem>()
                .Where(item => item.Name != null && item.Name.StartsWith(_dynamicFieldPrefix))
                .ToList();

            foreach (var item in dynamicFieldItems)
            {
                try { UnregisterName(item.Name); } catch { }
                AvailableItems.Remove(item);
            }

            foreach (DynamicField field in _allRegisteredFields)
            {
                if (FindName(GenerateFieldName(field)) != null)
                    continue;
                var item = CreateLayoutItemForField(field);
                AvailableItems.Add(item);
            }
        }

#nullable disable
        /// <summary>
        /// async void because dependency property callbacks must return void; exceptions from
        /// UpdateViewModel surface on the dispatcher.
        /// </summary>
        private static async void OnViewModelChangedCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is DynamicLayoutControl dynamicLayoutControl)
            {
                await dynamicLayoutControl.UpdateViewModel();
            }
        }
#nullable restore
    }
}
