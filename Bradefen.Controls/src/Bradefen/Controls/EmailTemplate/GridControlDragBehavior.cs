/*
 * Lets a grid's selected item be dragged out as plain text. While the left button stays down, the
 * first mouse move records a start point, and later moves start a drag once the pointer has passed
 * the system drag threshold. A move without the left button pressed clears the start point.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.EmailTemplate
{
    public class GridControlDragBehavior : Behavior<GridControl>
    {
        /// <summary>
        /// Null means no press is being tracked; it is set on the first pressed move that has a
        /// selected item.
        /// </summary>
        private Point? _dragAndDropStartPoint;

        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.MouseMove += AssociatedObjectOnMouseMove;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.MouseMove -= AssociatedObjectOnMouseMove;
        }

        private void AssociatedObjectOnMouseMove(object sender, MouseEventArgs mouseEventArgs)
        {
            if (mouseEventArgs.LeftButton != MouseButtonState.Pressed)
            {
                ResetDragAndDrop();
                return;
            }

            // With nothing selected, nothing is tracked, so selecting a row in the middle of a
            // press starts tracking from that point.
            if (AssociatedObject.SelectedItem == null)
            {
                return;
            }
            
            if (!IsDragAndDropping())
            {
                StartDragAndDrop(mouseEventArgs);
                return;
            }

            // For example, with a horizontal threshold of 4, a start X of 10 and a current X of
            // 15, the difference of 5 exceeds the threshold and the drag begins; crossing the
            // threshold on either axis alone is enough.
            if (ShouldDragAndDrop(mouseEventArgs))
            {
                // The text is the item's ToString, which for a TextVariableViewModel is its
                // Variable value. The same string is offered in four text formats, so drop targets
                // that ask for any of them receive it.
                string dataString = AssociatedObject.SelectedItem.ToString();
                DataObject data = new DataObject();
                data.SetData(DataFormats.UnicodeText, dataString);
                data.SetData(DataFormats.Text, dataString);
                data.SetData(DataFormats.OemText, dataString);
                data.SetData(DataFormats.StringFormat, dataString);

                DragDrop.DoDragDrop(AssociatedObject, data, DragDropEffects.Move);
            }
        }

        private void StartDragAndDrop(MouseEventArgs e)
        {
            _dragAndDropStartPoint = e.GetPosition(AssociatedObject);
        }

        private void ResetDragAndDrop()
        {
            _dragAndDropStartPoint = null;
        }

        private bool IsDragAndDropping()
        {
            return _dragAndDropStartPoint.HasValue;
        }

        private bool ShouldDragAndDrop(MouseEventArgs e)
        {
            if (!IsDragAndDropping())
            {
                return false;
            }

            Point dragAndDropEndedPoint = e.GetPosition(AssociatedObject);

            return Math.Abs(dragAndDropEndedPoint.X - _dragAndDropStartPoint.Value.X) > SystemParameters.MinimumHorizontalDragDistance ||
                   Math.Abs(dragAndDropEndedPoint.Y - _dragAndDropStartPoint.Value.Y) > SystemParameters.MinimumVerticalDragDistance;
        }
    }
}
