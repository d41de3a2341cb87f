/*
 * Lookless control with one property, Content, which receives XAML child content through the
 * ContentProperty attribute.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DocuBoard.WPF.Controls
{
    [ContentProperty("Content")]
	[DefaultProperty("Content")]
    public class InfoBox : Control
    {
        public static readonly DependencyProperty ContentProperty;



        
		public object Content
		{
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}

        static InfoBox()
        {
            // Points the default style lookup at the InfoBox type, so a style keyed by that type
            // supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InfoBox), new FrameworkPropertyMetadata(typeof(InfoBox)));
            ContentProperty = DependencyPropertyUtil.RegisterFor(typeof(InfoBox), beltetra.iid.De(),null);
        }
    }
}
