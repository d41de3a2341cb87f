/*
 * Behavior action that blurs or unblurs the element named LockedAdormentDecorator in every open
 * DevExpress ribbon window, depending on whether the lock overlay is visible. It can be attached
 * in XAML as a trigger action or run from code through InvokeManually, which passes a null
 * parameter.
 */
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Ribbon;
using Microsoft.Xaml.Behaviors;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media.Effects;

namespace DocuBoard.WPF.Styles.Window
{
    public class SetBlurEffectAction : TriggerAction<DependencyObject>
    {
        public void InvokeManually()
        {
            Invoke(null);
        }

        protected override async void Invoke(object parameter)
        {
            // Because the method awaits here, a caller can finish its own state changes, such as
            // hiding the overlay, before the visibility is read.
            await Task.Delay(TimeSpan.FromMilliseconds(100));
            foreach (var ribbonWindow in Application.Current.Windows)
            {
                if (ribbonWindow is DXRibbonWindow window)
                {
                    var border = window.GetElementByName("LockedAdormentDecorator") as AdornerDecorator;
                    if (border == null)
                    {
                        // A ribbon window without the decorator ends the whole loop, so the
                        // windows after it are not updated.
                        return;
                    }

                    if (StandardWindowEventHandler.LockedOverlayVisibility == Visibility.Collapsed)
                    {
                        border.Effect = null;
                    }
                    else
                    {
                        border.Effect = new BlurEffect { KernelType = KernelType.Gaussian, Radius = 20 };
                    }
                }
            }
        }
    }
}
