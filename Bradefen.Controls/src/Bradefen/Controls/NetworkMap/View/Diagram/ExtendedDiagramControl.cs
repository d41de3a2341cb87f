/*
 * Gives a DevExpress diagram a right-click menu for the one selected map item, built from bar
 * items that the parent view owns and chosen by the item's type. The parent view supplies both the
 * selected item's view model and the menu entries, so it must be assigned before a menu is
 * requested. No context toolbar is offered.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram
{
    public class ExtendedDiagramControl : DiagramControl
    {
        #region Dependency Properties

        /// <summary>
        /// Registered with a null default, so the parent view stays null until it is set or bound,
        /// and nothing here checks it.
        /// </summary>
        public static readonly DependencyProperty ParentViewProperty =
            DependencyProperty.Register("ParentView", typeof(NetworkMapDiagramView), typeof(ExtendedDiagramControl), new PropertyMetadata(null));

        #endregion Dependency Properties

        #region Properties

        /// <summary>
        /// Menu building reads both the selected item's view model and the bar items from this
        /// view.
        /// </summary>
        public NetworkMapDiagramView ParentView
        {
            get { return (NetworkMapDiagramView)GetValue(ParentViewProperty); }
            set { SetValue(ParentViewProperty, value); }
        }

        #endregion Properties

        #region Methods

        #region DiagramControl

        protected override IEnumerable<IBarManagerControllerAction> CreateContextMenu()
        {
            // With zero or several items selected the override returns null instead of a list, so
            // only a single selection gets these entries.
            if (SelectedItems.Count != 1)
            {
                return null;
            }

            // This line dereferences the parent view, so opening a menu before it is assigned
            // fails here.
            var viewModel = ParentView.ViewModelForSelectedItem;

            switch (viewModel.Type)
            {
                // Shapes, devices of every kind and device ports share one menu, so a change here
                // changes all of them.
                case NetworkMapItemType.Shape:
                case NetworkMapItemType.Device:
                case NetworkMapItemType.Generic:
                case NetworkMapItemType.Printer:
                case NetworkMapItemType.Workstation:
                case NetworkMapItemType.Switch:
                case NetworkMapItemType.DevicePort:
                    // Each call builds a fresh list, and every list puts delete and pin first,
                    // followed by the entries for the item's type.
                    return new List<IBarManagerControllerAction>
                    {
                        ParentView.DeleteSelectedItemBarButton,
                        ParentView.PinSelectedItemBarButton,
                        ParentView.EditShapeBarButtonItem,
                        ParentView.EditShapeShapeBarSubItem
                    };
                case NetworkMapItemType.Container:
                case NetworkMapItemType.ContainerGeneric:
                    return new List<IBarManagerControllerAction>
                    {
                        ParentView.DeleteSelectedItemBarButton,
                        ParentView.PinSelectedItemBarButton,
                        ParentView.EditContainerBarButtonItem
                    };
                case NetworkMapItemType.Connector:
                    return new List<IBarManagerControllerAction>
                    {
                        ParentView.DeleteSelectedItemBarButton,
                        ParentView.PinSelectedItemBarButton,
                        ParentView.EditConnectorTextBarButtonItem,
                        ParentView.EditConnectorTypeBarSubItem
                    };
                case NetworkMapItemType.Image:
                    return new List<IBarManagerControllerAction>
                    {
                        ParentView.DeleteSelectedItemBarButton,
                        ParentView.PinSelectedItemBarButton,
                        ParentView.EditImageBarButtonItem
                    };
                case NetworkMapItemType.Text:
                    return new List<IBarManagerControllerAction>
                    {
                        ParentView.DeleteSelectedItemBarButton,
                        ParentView.PinSelectedItemBarButton,
                        ParentView.EditTextBarButtonItem
                    };
                // Any item type without a case above throws, so a new map item type needs its own
                // case here before its menu can open.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returning null here means the override supplies no context toolbar for any selection.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextToolBar()
        {
            return null;
        }

        #endregion DiagramControl

        #endregion Methods
    }
}
