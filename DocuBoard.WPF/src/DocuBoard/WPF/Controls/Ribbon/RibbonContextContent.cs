/*
 * Describes one piece of ribbon context content: a caption with an optional template, plus a view
 * type and an optional view-model type, both resolved through Caliburn.Micro's IoC on first use.
 * ViewInstance creates and caches the view, then sets its DataContext from ModelInstance on every
 * read. ModelInstance either passes through this element's own DataContext or creates and caches a
 * view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Caliburn.Micro;
using DocuBoard.WPF.Implementations;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Controls.Ribbon
{
    public class RibbonContextContent : Control
    {
        public static readonly DependencyProperty CaptionProperty;
        public static readonly DependencyProperty CaptionTemplateProperty;
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty ViewModelProperty;
        
        private Control _viewInstance;
        private object _modelInstance;

        static RibbonContextContent()
        {
            Type ownerType = typeof(RibbonContextContent);
            CaptionProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.Jj(), null);
            ViewProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.xa(), null);
            ViewModelProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGI(), null);
            CaptionTemplateProperty = DependencyPropertyUtil.RegisterFor(ownerType, beltetra.iid.CGi(), null);
        }

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty,value); }
        }

        public DataTemplate CaptionTemplate
        {
            get { return (DataTemplate)GetValue(CaptionTemplateProperty); }
            set { SetValue(CaptionTemplateProperty,value); }
        }

        public Type View
        {
            get { return (Type)GetValue(ViewProperty); }
            set { SetValue(ViewProperty,value); }
        }

        public Type ViewModel
        {
            get { return (Type)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty,value); }
        }

        internal Control ViewInstance
        {
            get
            {
                // The view is resolved once and cached; if IoC returns something that is not a
                // Control, the as-cast yields null and the InvalidOperationException message
                // includes the requested View type.
                _viewInstance ??= IoC.GetInstance(View, null) as Control
                                                   ?? throw new InvalidOperationException(string.Format(beltetra.iid.CGJ(), View));
                // This runs on every read, so a changed DataContext or a newly created model is
                // pushed into the cached view.
                _viewInstance.DataContext = ModelInstance;
                return _viewInstance;
            }
        }

        private object ModelInstance
        {
            get
            {
                // Without a ViewModel type the view shares this element's DataContext, which is
                // read fresh each time and not cached.
                if (ViewModel == null)
                {
                    return DataContext;
                }

                if (_modelInstance != null) return _modelInstance;
                _modelInstance = (Screen)IoC.GetInstance(ViewModel, null);
                switch (_modelInstance)
                {
                    case RiverViewModel model:
                        // Forget starts initialization without awaiting it, so the model is
                        // returned while Initialize may still be running.
                        model.Initialize().Forget();
                        break;
                }
                return _modelInstance;
            }
        }
    }

    public class RibbonContextContentCollection : System.Collections.ObjectModel.ObservableCollection<RibbonContextContent>
    {
    }
}
