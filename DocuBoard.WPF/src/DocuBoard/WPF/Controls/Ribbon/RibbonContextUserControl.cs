/*
 * User control that carries a collection of ribbon page groups and a RibbonPage reference, both as
 * dependency properties that XAML and bindings can set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DocuBoard.ViewModels;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Controls.Ribbon
{
    public class RibbonContextUserControl : UserControl
    {
        /// <summary>
        /// The identifier field is private while the Groups wrapper stays public, so other code
        /// reaches the value through the wrapper.
        /// </summary>
        private static readonly DependencyProperty GroupsProperty;
        public static readonly DependencyProperty RibbonPageProperty;

        static RibbonContextUserControl()
        {
            Type ownerType = typeof(RibbonContextUserControl);
            GroupsProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.pf(), null);
            RibbonPageProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGN(), null);
        }

        public RibbonContextPageGroupCollection Groups
        {
            get { return (RibbonContextPageGroupCollection)GetValue(GroupsProperty); }
            set { SetValue(GroupsProperty,value); }
        }

        public RibbonPage RibbonPage
        {
            get { return (RibbonPage)GetValue(RibbonPageProperty); }
            set { SetValue(RibbonPageProperty,value); }
        }

        public RibbonContextUserControl()
        {
            // The list is created per instance so controls never share one group list; XAML
            // property elements then add to it.
            Groups = new RibbonContextPageGroupCollection();
        }


    }
}
