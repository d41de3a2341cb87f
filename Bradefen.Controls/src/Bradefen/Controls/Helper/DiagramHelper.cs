/*
 * Factory methods for DevExpress diagram items with fixed defaults: shapes, connectors,
 * containers, images, text items and icon items. Most of them turn off copying and editing. Text
 * labels and notification icons are tied to a parent shape through a MultiBinding on Position. The
 * binding feeds the parent's position and width and the item's own width into a PositionConverter
 * with fixed offsets, so the item follows the shape when it moves or changes width.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

using Brush = System.Windows.Media.Brush;
using Point = System.Windows.Point;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.NetworkMap.Converter;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Helper
{
    public static class DiagramHelper
    {
        /// <summary>
        /// Creates a non-copyable, non-editable rectangle of 100 by 50 with the given text; without
        /// a color the shape keeps its default background.
        /// </summary>
        public static DiagramShape GetDefaultDiagramShape(Color? color = null, string text = "")
        {
            var diagramShape = new DiagramShape()
            {
                Shape = BasicShapes.Rectangle,
                CanCopy = false,
                CanEdit = false,
                Content = text,
            };

            if (color != null)
            {
                // The cast reads the value out of the nullable, which the check above has shown to
                // be present.
                diagramShape.Background = new SolidColorBrush((Color)color);
            }

            SetWidthAndHeightToDefault(diagramShape);

            return diagramShape;
        }

        /// <summary>
        /// Fixed default size of 100 wide by 50 high, also usable on its own to reset an existing
        /// shape.
        /// </summary>
        public static void SetWidthAndHeightToDefault(DiagramShape shape)
        {
            shape.Width = 100;
            shape.Height = 50;
        }

        /// <summary>
        /// A default parameter value must be a compile-time constant, so null stands in for the
        /// curved connector type here.
        /// </summary>
        public static DiagramConnector GetDefaultDiagramConnector(ConnectorType type = null)
        {
            if (type == null)
            {
                type = ConnectorType.Curved;
            }

            return new DiagramConnector()
            {
                Type = type,
                CanEdit = false,
                CanMove = true,
                StrokeThickness = 3
            };
        }

        /// <summary>
        /// The container shows a header and can be moved and resized, but it accepts no dropped
        /// items and no connector ends.
        /// </summary>
        public static DiagramContainer GetDefaultDiagramContainer()
        {
            return new DiagramContainer()
            {
                Shape = StandardContainers.Corners,
                CanResize = true,
                CanCopy = false,
                CanEdit = false,
                CanRotate = false,
                CanMove = true,
                CanAddItems = false,
                ShowHeader = true,
                CanAttachConnectorEndPoint = false,
                CanAttachConnectorBeginPoint = false,
            };
        }

        public static DiagramImage GetDefaultDiagramImage()
        {
            return new DiagramImage()
            {
                CanResize = true,
                CanRotate = true,
                CanCopy = false,
                CanEdit = false
            };
        }

        /// <summary>
        /// Label that follows its parent shape at offsets 0 and 5; it is not hit-test visible and
        /// cannot be selected or attached, so it does not receive mouse input or connectors.
        /// </summary>
        public static DiagramContentItem GetDefaultTextItemWithPositionBinding(string text, DiagramShape parentShape, bool useHighlighting)
        {
            DiagramContentItem diagramContentItem = GetDefaultContentTextItem(text, useHighlighting);
            diagramContentItem.IsHitTestVisible = false;
            diagramContentItem.CanSelect = false;
            diagramContentItem.CanAttachConnectorBeginPoint = false;
            diagramContentItem.CanAttachConnectorEndPoint = false;
            SetPositionBinding(diagramContentItem, parentShape, 0, 5);

            return diagramContentItem;
        }

        public static DiagramContentItem GetDefaultContentTextItem(string text, bool useHighlighting)
        {
            var textBlock = new TextBlock(new Run(text));

            if (useHighlighting)
            {
                textBlock.FontSize = 20;
                textBlock.FontWeight = FontWeights.Bold;
            }

            DiagramContentItem item = GetDefaultContentItem();
            // Width is measured from the text using the block's font settings, so highlighted 20
            // pt bold text comes out wider, plus a margin of 10; height stays 25 regardless of
            // font size.
            item.Width = text.MeasureString(textBlock).Width + 10;
            item.Height = 25;
            item.Content = textBlock;
            item.BorderThickness = new Thickness(0);

            return item;
        }

        public static DiagramContentItem GetDefaultContentItem()
        {
            return new DiagramContentItem
            {
                Foreground = new SolidColorBrush(Colors.Black),
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                Background = new SolidColorBrush(Colors.White),
            };
        }

        /// <summary>
        /// Builds an inert 16 by 16 icon from the image URI and binds it to the parent shape at
        /// offsets 51 and -60.
        /// </summary>
        public static DiagramContentItem GenerateNotification(Uri imageUri, DiagramShape parentShape)
        {
            ImageSource icon = new BitmapImage(imageUri);

            var diagramContentItem = new DiagramContentItem
            {
                Content = new System.Windows.Controls.Image
                {
                    Source = icon
                },
                Width = 16,
                Height = 16,
                CanSelect = false,
                CanMove = false,
                CanDelete = false,
                IsHitTestVisible = false,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                BorderThickness = new Thickness(0),
                CanAttachConnectorBeginPoint = false,
                CanAttachConnectorEndPoint = false,
            };

            SetPositionBinding(diagramContentItem, parentShape, 51, -60);

            return diagramContentItem;
        }

        /// <summary>
        /// The converter receives three values in this order: parent Position, parent Width, item
        /// Width. A change to any of them recomputes the item's position, and ConverterParameter
        /// also hands over both objects.
        /// </summary>
        private static void SetPositionBinding(DiagramItem item, DiagramShape parentShape, int xOffset, int yOffset)
        {
            var multiBinding = new MultiBinding()
            {
                Converter = new PositionConverter(xOffset, yOffset),
                NotifyOnSourceUpdated = true,
                ConverterParameter = new object[] { parentShape, item }
            };

            multiBinding.Bindings.Add(new Binding(nameof(DiagramShape.Position))
            {
                Source = parentShape,
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

            multiBinding.Bindings.Add(new Binding(nameof(DiagramShape.Width))
            {
                Source = parentShape,
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

            multiBinding.Bindings.Add(new Binding(nameof(DiagramShape.Width))
            {
                Source = item,
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

            // Binding the item's Position, rather than assigning it once, is what keeps the item
            // attached to the parent shape.
            item.SetBinding(DiagramItem.PositionProperty, multiBinding);
        }
    }
}
