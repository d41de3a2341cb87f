/*
 * Base for one entry in the settings list. Each page holds its own bindable state (icon, enabled,
 * loading, error and blocking flags), supplies its search tags once at construction and saves
 * through AcceptChanges. SettingsViewModel calls Initialize the first time a page is selected. On
 * accept it calls AcceptChanges only on pages whose Initialized flag is set.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Caliburn.Micro;
using DocuBoard.Common.Helper;

namespace DocuBoard.WPF.Views.Settings
{
    public abstract class SettingsPage : Screen
    {
        //================================================================
        //= Fields (Backing Fields)
        //================================================================

        private ImageSource _image;
        private bool _isLoading;
        private bool _hasError;
        private bool _isBlocking;

        //================================================================
        //= Init
        //================================================================

        protected SettingsPage(bool isActualPage = true)
        {
            // With isActualPage false the entry gets margin 0,8,0,2, bold text and cannot be
            // selected. With true it gets a left indent of 16, a top margin of 2, normal weight
            // and can be selected.
            Margin = new Thickness(isActualPage ? 16 : 0, isActualPage ? 2 : 8, 0, 2);
            FontWeight = isActualPage ? FontWeights.Normal : FontWeights.Bold;
            CanBeSelected = isActualPage;

            // GetTags runs inside the base constructor, so an override executes before the derived
            // constructor body and cannot rely on fields that body assigns.
            Tags = GetTags();
        }

        //================================================================
        //= Api
        //================================================================

        public abstract Task<Result> AcceptChanges();

        protected abstract string[] GetTags();

        //================================================================
        //= Properties
        //================================================================

        public ImageSource Image
        {
            get => _image;
            set => Set(ref _image, value);
        }

        public string[] Tags { get; set; }

        private bool _isEnabled = true;

        public bool IsEnabled
        {
            get => _isEnabled;
            set => Set(ref _isEnabled, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public bool Initialized { get; set; }

        public Thickness Margin { get; }

        public FontWeight FontWeight { get; }

        public bool CanBeSelected { get; }

        public bool HasError
        {
            get => _hasError;
            set => Set(ref _hasError, value);
        }

        public bool IsBlocking
        {
            get => _isBlocking;
            set => Set(ref _isBlocking, value);
        }

        //================================================================
        //= Api
        //================================================================

        public virtual Task Initialize()
        {
            // An override that neither sets Initialized nor calls this base is initialized again
            // on every selection and is skipped by Accept.
            Initialized = true;
            return Task.CompletedTask;
        }
    }
}
