using Bradefen.Controls.PdfScanning.Config;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PdfScanning.Controls
{
    /// <summary>
    /// One scan config in the scanner configuration: its name, whether the last scan found its value,
    /// and, for a search-text strategy, the editor of that strategy.
    /// </summary>
    public class ConfigViewModel : BindableBase
    {
        private bool _isFocusedToSetData;
        private bool? _isSuccess;

        public ConfigViewModel(PdfScanConfig config)
        {
            Config = config;
            if (config.Strategy is RelativeToSearchTextPdfScanStrategy strategy)
            {
                RelativeToSearchTextViewModel = new RelativeToSearchTextViewModel(strategy);
            }
        }

        public PdfScanConfig Config { get; }

        public string Name => Config.Name;

        public RelativeToSearchTextViewModel RelativeToSearchTextViewModel { get; }

        /// <summary>
        /// The config whose value the user picks next in the PDF.
        /// </summary>
        public bool IsFocusedToSetData
        {
            get => _isFocusedToSetData;
            set => SetProperty(ref _isFocusedToSetData, value, nameof(IsFocusedToSetData));
        }

        /// <summary>
        /// Whether the last scan found a value; null before a scan.
        /// </summary>
        public bool? IsSuccess
        {
            get => _isSuccess;
            set => SetProperty(ref _isSuccess, value, nameof(IsSuccess));
        }
    }

    public class RelativeToSearchTextViewModel
    {
        public RelativeToSearchTextViewModel(RelativeToSearchTextPdfScanStrategy strategy)
        {
            strategy.Page = strategy.Page ?? new PageReference();
            PageViewModel = new PageViewModel(strategy.Page);
        }

        public PageViewModel PageViewModel { get; }
    }

    public class PageViewModel : BindableBase
    {
        private readonly PageReference _page;

        public PageViewModel(PageReference page)
        {
            _page = page;
        }

        public PageKind PageKind
        {
            get => _page.PageKind;
            set
            {
                _page.PageKind = value;
                RaisePropertyChanged(nameof(PageKind));
            }
        }
    }
}
