/*
 * Chooses the day template for the month review by walking up the visual tree to the first element
 * whose DataContext is a MyDayMonthReviewViewModel and reading its DisplaySchedulerAsHorizontal
 * flag.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core.Native;

namespace Bradefen.Controls.MyDay
{
    public class MyDayMonthReviewDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HorizontalDayDataTemplate { get; set; }
        public DataTemplate VerticalDayDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var vm = (MyDayMonthReviewViewModel)container.VisualParents(false).OfType<FrameworkElement>().First(f => f.DataContext is MyDayMonthReviewViewModel).DataContext;
            if (vm == null)
            {
                throw new System.Exception();
            }
            // True returns VerticalDayDataTemplate and false returns HorizontalDayDataTemplate.
            return vm.DisplaySchedulerAsHorizontal ? VerticalDayDataTemplate : HorizontalDayDataTemplate;
        }
    }
}
