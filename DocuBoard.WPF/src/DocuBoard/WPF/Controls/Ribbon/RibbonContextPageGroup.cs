/*
 * Named group of ribbon bar items declared in XAML: Caption is a dependency property, and Items,
 * the ContentProperty, receives the child BarItems.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;

namespace DocuBoard.WPF.Controls.Ribbon
{
    [ContentProperty("Items")]
    public class RibbonContextPageGroup : FrameworkContentElement
    {
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(beltetra.iid.Jj(), typeof(string), typeof(RibbonContextPageGroup), new FrameworkPropertyMetadata(null));

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        private ObservableCollection<BarItem> itemsCore;

        /// <summary>
        /// There is no setter: XAML adds children to the collection the getter returns, which is
        /// created on first access, so each group has its own.
        /// </summary>
        public ObservableCollection<BarItem> Items
        {
            get
            {
                if (itemsCore == null)
                {
                    itemsCore = new ObservableCollection<BarItem>();
                }
                return itemsCore;
            }
        }
    }

    /// <summary>
    /// Lets XAML hold a list of groups, as RibbonContextUserControl.Groups does.
    /// </summary>
    public class RibbonContextPageGroupCollection : System.Collections.ObjectModel.ObservableCollection<RibbonContextPageGroup>
    {
    }
}
