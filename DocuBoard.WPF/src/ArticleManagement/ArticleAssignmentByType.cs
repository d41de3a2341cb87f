/*
 * A XAML markup extension for a DevExpress TextEdit. It returns a two-way binding from the editor
 * to its own Text property and hooks the editor's DataContextChanged. When the data context
 * becomes an ArticleManagementViewModel, it subscribes to that view model, refreshes the cached
 * text through Get and raises PropertyChanged for Text. Later changes to ArticleAssignments repeat
 * that refresh, and any target that is not a TextEdit gets null.
 */
namespace DocuBoard.WPF.Views.ArticleManagement
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;
    using Caliburn.Micro;
    using Bradefen.Interfaces.RMMMonitoring;
    using DevExpress.Xpf.Editors;
    using DocuBoard.WPF.Annotations;

    public class ArticleAssignmentByType : MarkupExtension, INotifyPropertyChanged
    {
        /// <summary>
        /// Cached value that the Text getter returns; the two change handlers assign it from Get
        /// before they raise PropertyChanged.
        /// </summary>
        private string _text;
        /// <summary>
        /// The view model from the latest DataContextChanged, or null when the new context is not
        /// an ArticleManagementViewModel.
        /// </summary>
        private ArticleManagementViewModel _dataContext;

        public MonCustomerStatisticType ArticleType { get; set; }

        public string Get()
        {
            return null;
        }

        public void Set(string value)
        {
        }

        public string Text
        {
            get
            {
                return this._text;
            }

            set
            {
                this.Set(value);
            }
        }

        /// <summary>
        /// Each of the three guards returns null, so no binding is applied unless the target object
        /// is a TextEdit.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (!(serviceProvider.GetService(typeof(IProvideValueTarget)) is IProvideValueTarget target))
            {
                return null;
            }

            if (!(target.TargetObject is DependencyObject targetObject))
            {
                return null;
            }

            if (!(targetObject is TextEdit textEdit))
            {
                return null;
            }

            // Removing the handler before adding it keeps one subscription per editor if
            // ProvideValue runs again for the same TextEdit.
            textEdit.DataContextChanged -= this.TextEditOnDataContextChanged;
            textEdit.DataContextChanged += this.TextEditOnDataContextChanged;

            // Source = this makes the binding read this extension rather than the editor's
            // DataContext, and the PropertyChanged trigger pushes every edit straight to the Text
            // setter.
            return new Binding(nameof(this.Text))
            {
                Source = this,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Mode = BindingMode.TwoWay
            }.ProvideValue(serviceProvider);
        }

        private void TextEditOnDataContextChanged(
            object sender,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            this._dataContext = (sender as TextEdit)?.DataContext as ArticleManagementViewModel;
            if (this._dataContext == null)
            {
                return;
            }

            // Removing before adding stops repeated context changes to the same view model from
            // stacking handlers.
            this._dataContext.PropertyChanged -= this.DataContextOnPropertyChanged;
            this._dataContext.PropertyChanged += this.DataContextOnPropertyChanged;

            this._text = this.Get();

            this.OnPropertyChanged(nameof(this.Text));
        }

        private void DataContextOnPropertyChanged(
            object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change to ArticleAssignments refreshes Text; other properties are ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(ArticleManagementViewModel.ArticleAssignments))
            {
                this._text = this.Get();

                this.OnPropertyChanged(nameof(this.Text));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
