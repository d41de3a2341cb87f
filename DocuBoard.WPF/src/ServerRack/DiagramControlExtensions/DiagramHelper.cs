/*
 * Builds preconfigured DevExpress diagram items for a server rack drawing: a locked background
 * rectangle, movable front images for rack slot items, and locked rear images and text labels that
 * follow a parent item. Slot images take their height from a fixed per-slot height times the
 * item's slot count, and every slot image gets the same fixed width. Rear images and labels get no
 * fixed Position. Instead, SetPositionBinding ties them to the parent through a multi-binding,
 * with offsets computed here. GetDefaultDiagramImage and GetDefaultContentItem supply shared base
 * settings, which the public factories then adjust.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using DocuBoard.WPF.Views.ServerRack.EditView.MainView;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.NetworkMap.Converter;
using Bradefen.Core;
using BasicShapes = DevExpress.Diagram.Core.BasicShapes;

namespace DocuBoard.WPF.Views.ServerRack.DiagramControlExtensions
{
    public static class DiagramHelper
    {
        #region Variables

        /// <summary>
        /// Height in diagram units of one rack slot; an item's height is this times its SlotHeight,
        /// e.g. 2 slots give 80.
        /// </summary>
        private static readonly int slotItemImageHeight = 40;
        /// <summary>
        /// Fixed width shared by every front and rear slot image, whatever the slot count.
        /// </summary>
        private static readonly int slotItemImageWidth = 480;

        #endregion

        #region Public Methods

        /// <summary>
        /// Every interaction flag is off, so the user can't select, move, resize, rotate, edit,
        /// copy or delete the rectangle; size and position are left unset.
        /// </summary>
        public static DiagramShape GetDefaultBackgroundShape()
        {
            var backgroundShape = new DiagramShape
            {
                Shape = BasicShapes.Rectangle,
                CanCopy = false,
                CanChangeParameter = false,
                CanDelete = false,
                CanMove = false,
                CanResize = false,
                CanRotate = false,
                CanEdit = false,
                CanSelect = false
            };

            return backgroundShape;
        }

        /// <summary>
        /// The front image stays movable and selectable (the defaults don't disable those), and the
        /// model is stored in Tag to link the diagram item to its slot item.
        /// </summary>
        public static DiagramImage GetDiagramImageBySlotItem(ServerRackItemModel slotItem)
        {
            var diagramImage = GetDefaultDiagramImage();

            diagramImage.Image = slotItem.Image.ToBitmapImage();
            // A coordinate of 0 is treated as unset and replaced by 400 on that axis only, e.g.
            // (0, 120) becomes (400, 120).
            diagramImage.Position = new System.Windows.Point(slotItem.PositionX == 0 ? 400 : slotItem.PositionX, slotItem.PositionY == 0 ? 400 : slotItem.PositionY);

            // E.g. SlotHeight 3 gives a 120 by 480 image; SlotHeight 0 gives height 0.
            diagramImage.Height = slotItemImageHeight * slotItem.SlotHeight;
            diagramImage.Width = slotItemImageWidth;

            diagramImage.Tag = slotItem;

            return diagramImage;
        }

        /// <summary>
        /// Creates the rear-view image of an item, sized like the front one but positioned relative
        /// to parent through a binding.
        /// </summary>
        public static DiagramImage GetRearDiagramItemWithPositionBinding(ServerRackItemModel itemModel, DiagramItem parent)
        {
            var diagramImage = GetDefaultDiagramImage();

            // Move and select are also turned off here, on top of the defaults, because the
            // binding owns the position.
            diagramImage.CanCopy = false;
            diagramImage.CanDelete = false;
            diagramImage.CanMove = false;
            diagramImage.CanResize = false;
            diagramImage.CanRotate = false;
            diagramImage.CanEdit = false;
            diagramImage.CanSelect = false;

            diagramImage.Image = itemModel.ImageRear.ToBitmapImage();

            diagramImage.Height = slotItemImageHeight * itemModel.SlotHeight;
            diagramImage.Width = slotItemImageWidth;

            // The rear image is offset 1200 units on x, and its y offset is the negated image
            // height, e.g. 2 slots give -80.
            var xOffset = 1200;
            var yOffset = (int)diagramImage.Height * -1;

            SetPositionBinding(diagramImage, parent, xOffset, yOffset);

            return diagramImage;
        }

        /// <summary>
        /// Copy, delete, resize, rotate and edit are off, while move and select keep their
        /// defaults; the image is stretched to fill its bounds.
        /// </summary>
        private static DiagramImage GetDefaultDiagramImage()
        {
            var diagramImage = new DiagramImage
            {
                CanCopy = false,
                CanDelete = false,
                CanResize = false,
                CanRotate = false,
                CanEdit = false,
                StretchMode = StretchMode.Stretch
            };

            return diagramImage;
        }

        /// <summary>
        /// Creates a locked, transparent text label whose position is bound to parent, placed
        /// relative to a block of slotHeight slots.
        /// </summary>
        public static DiagramContentItem GetTextItemWithPositionBinging(string text, DiagramItem parent, int slotHeight)
        {
            // The font size of 30 determines the measured size that the item's bounds are taken
            // from.
            var textBlock = new TextBlock(new Run(text))
            {
                Background = new SolidColorBrush(System.Windows.Media.Colors.Transparent),
                FontSize = 30
            };

            var diagramContentItem = GetDefaultContentItem();

            // Measured text size plus 2 units in each dimension, so the label is slightly larger
            // than its text.
            diagramContentItem.Width = text.MeasureString(textBlock).Width + 2;
            diagramContentItem.Height = text.MeasureString(textBlock).Height + 2;
            diagramContentItem.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
            diagramContentItem.BorderThickness = new System.Windows.Thickness(0);
            diagramContentItem.Content = textBlock;
            diagramContentItem.Background = new SolidColorBrush(System.Windows.Media.Colors.Transparent);

            diagramContentItem.CanCopy = false;
            diagramContentItem.CanResize = false;
            diagramContentItem.CanDelete = false;
            diagramContentItem.CanMove = false;
            diagramContentItem.CanRotate = false;
            diagramContentItem.CanEdit = false;
            diagramContentItem.CanSelect = false;

            // With h = 40 * slotHeight the offset is -h + h / 2 - 25 using integer division; e.g.
            // slotHeight 2 gives -80 + 40 - 25 = -65.
            var yOffset = (slotItemImageHeight * slotHeight) * -1 + ((slotItemImageHeight * slotHeight) / 2) - 25;
            // 320 plus half the label width, rounded; Math.Round rounds halves to even, so a width
            // of 101 gives 320 + 50 = 370.
            var xOffset = 320 + (int)Math.Round((diagramContentItem.Width / 2));

            SetPositionBinding(diagramContentItem, parent, xOffset, yOffset);

            return diagramContentItem;
        }

        /// <summary>
        /// Base content item: black text on white with centred content; the text factory then
        /// overrides background, horizontal alignment and border.
        /// </summary>
        private static DiagramContentItem GetDefaultContentItem()
        {
            var diagramContentItem = new DiagramContentItem
            {
                Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black),
                Background = new SolidColorBrush(System.Windows.Media.Colors.White),
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalContentAlignment = System.Windows.VerticalAlignment.Center
            };

            return diagramContentItem;
        }

        #endregion

        #region Private Methods / Methods

        /// <summary>
        /// The converter receives the parent's position, the parent's width and the item's width,
        /// with both items as parameter, so position updates when the parent moves or either width
        /// changes; the converter adds the offsets.
        /// </summary>
        private static void SetPositionBinding(DiagramItem item, DiagramItem parent, int xOffset, int yOffset)
        {
            var multiBinding = new MultiBinding
            {
                Converter = new PositionConverter(xOffset, yOffset),
                NotifyOnSourceUpdated = true,
                ConverterParameter = new[] { parent, item }
            };

            // The converter receives the bound values in the order they are added here: parent
            // position, parent width, item width.
            multiBinding.Bindings.Add(new Binding(nameof(DiagramItem.Position))
            {
                Source = parent,
                Mode = System.Windows.Data.BindingMode.OneWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            });

            multiBinding.Bindings.Add(new Binding(nameof(DiagramItem.Width))
            {
                Source = parent,
                Mode = System.Windows.Data.BindingMode.OneWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            });

            multiBinding.Bindings.Add(new Binding(nameof(DiagramItem.Width))
            {
                Source = item,
                Mode = System.Windows.Data.BindingMode.OneWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            });

            // The binding now supplies Position; assigning Position directly later would replace
            // this OneWay binding with a local value.
            item.SetBinding(DiagramItem.PositionProperty, multiBinding);
        }

        #endregion
    }
}
