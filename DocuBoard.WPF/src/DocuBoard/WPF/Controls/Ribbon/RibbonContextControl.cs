/*
 * Templated control that turns its Pages collection into DevExpress ribbon pages. When the
 * template is applied, it fetches the RibbonControl part named PART_ContextRibbonControl, adds a
 * fresh default page category to it and subscribes to its page selection. It then builds one
 * RibbonPage per RibbonPageContextControl in Pages. Each RibbonPage keeps its source in Tag, so
 * selecting a page in the ribbon sets Selected to that source, and the source gets the RibbonPage
 * back through its RibbonPage property.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Caliburn.Micro;
using DocuBoard.ViewModels;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Controls.Ribbon
{
    [ContentProperty("Pages")]
    public class RibbonContextControl : Control
    {
        public static readonly DependencyProperty RibbonProperty;
        public static readonly DependencyProperty RibbonStyleProperty;
        public static readonly DependencyProperty RibbonPageCategoryProperty;
        public static readonly DependencyProperty PagesProperty;
        public static readonly DependencyProperty SelectedProperty;

        private bool IsDisposed { get; set; }
        private bool IsInitializedInternal { get; set; }
        /// <summary>
        /// The control template must give its RibbonControl this name, or OnApplyTemplate throws
        /// when it looks up the part.
        /// </summary>
        private const string ElementRibbonControl = "PART_ContextRibbonControl";

        public RibbonControl Ribbon
        {
            get { return (RibbonControl)GetValue(RibbonProperty); }
            set {SetValue(RibbonProperty,value);}
        }

        static RibbonContextControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonContextControl), new FrameworkPropertyMetadata(typeof(RibbonContextControl)));
            RibbonProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonContextControl), beltetra.iid.CGj(), null);
            RibbonStyleProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonContextControl), beltetra.iid.CGK(), null);
            RibbonPageCategoryProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonContextControl), beltetra.iid.CGk(), null);
            PagesProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonContextControl), beltetra.iid.CGL(), null);
            SelectedProperty = DependencyPropertyUtil.RegisterFor(typeof(RibbonContextControl), beltetra.iid.fb(), null);
        }

        public RibbonContextControl()
        {
            // Each instance gets its own page collection, which XAML fills through the
            // ContentProperty attribute.
            Pages = new RibbonContextPageCollection();
            DataContextChanged += OnDataContextChanged;
        }
        
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            
        }

        private void Initialize()
        {
            // Order matters: InitializeRibbon creates RibbonPageCategory, which page generation
            // then adds to; in the reverse order RibbonPageCategory would still be null.
            InitializeRibbon();
            InitializePages();
        }

        public RibbonContextPageCollection Pages
        {
            get { return (RibbonContextPageCollection)GetValue(PagesProperty); }
            set { SetValue(PagesProperty,value);}
        }

        public RibbonPageContextControl Selected
        {
            get { return (RibbonPageContextControl)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value);}
        }
        private void InitializePages()
        {
            UpdateAndGeneratePages(Pages);
        }

        private void UpdateAndGeneratePages(IList<RibbonPageContextControl> pages)
        {
            // Only pages already in the collection when the template is applied get a RibbonPage;
            // caption and caption template are copied once, not bound.
            foreach (RibbonPageContextControl pageCC in pages)
            {
                RibbonPage page = new RibbonPage();

                page.Caption = pageCC.Caption;
                page.CaptionTemplate = pageCC.CaptionTemplate;
                // Tag links the ribbon page back to its source, so RibbonOnSelectedPageChanged can
                // recover it.
                page.Tag = pageCC;

                // The ribbon page's IsEnabled is bound to a property of the source element, whose
                // path comes from beltetra.iid.Hx().
                Binding b = new Binding(beltetra.iid.Hx()) { Source = pageCC };
                page.SetBinding(IsEnabledProperty, b);
                RibbonPageCategory.Pages.Add(page);
                pageCC.RibbonPage = page;
            }

        }

        private void RibbonOnSelectedPageChanged(object sender, RibbonPropertyChangedEventArgs e)
        {
            // A null new value, or a page without a RibbonPageContextControl in Tag, leaves
            // Selected unchanged.
            if (e.NewValue is RibbonPage {Tag: RibbonPageContextControl pageCC})
            {
                Selected = pageCC;
                
            }
        }
        public RibbonPageCategoryBase RibbonPageCategory
        {
            get { return (RibbonPageCategoryBase)GetValue(RibbonPageCategoryProperty); }
            set { SetValue(RibbonPageCategoryProperty, value);}
        }

        public Style RibbonStyle
        {
            get { return (Style)GetValue(RibbonStyleProperty); }
            set { SetValue(RibbonStyleProperty, value);}
        }

        private void InitializeRibbon()
        {
            RibbonPageCategory = new RibbonDefaultPageCategory();
            Ribbon.Categories.Add(RibbonPageCategory);
            Ribbon.SelectedPageChanged += RibbonOnSelectedPageChanged;
        }

        protected bool TemplateApplied { get; set; }

        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();
                // A missing or wrongly typed template part throws here, and the catch below
                // reports it.
                Ribbon = GetTemplateChild(ElementRibbonControl) as RibbonControl
                         ?? throw new InvalidOperationException(beltetra.iid.CGM());

                Initialize();
                // This is set only after both the part lookup and Initialize succeed.
                TemplateApplied = true;
            }
            catch (Exception e)
            {
                // Exceptions are written to the console and not rethrown, so a failure leaves
                // TemplateApplied false.
                Console.WriteLine($"Fehler bei {nameof(OnApplyTemplate)}:\r\n{e}");
            }
        }


    }
}
