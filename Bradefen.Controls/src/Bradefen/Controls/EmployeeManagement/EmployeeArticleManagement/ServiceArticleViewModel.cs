/*
 * Bindable view model for a service article; every setter goes through SetProperty, which stores
 * the value and raises PropertyChanged when it changes. The ArticlePreviewDTO constructor copies
 * the preview's id, texts, prices, unit data and EOL flag. IsDefault, SpecialArticleKind,
 * InternalCompanyEK and ExistingArticleI3D are not taken from the preview and keep their defaults
 * until a caller sets them.
 */
using Bradefen.Data.WebServices.Warehousing;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement
{
    public class ServiceArticleViewModel : BindableBase
    {
        #region Private Fields

        private bool _isDefault;

        private int _articleI3D;

        private string _articleCode;

        private string _shortDescription;

        private string _description;

        private decimal _purchasePrice;

        private decimal _price1;

        private System.Nullable<int> _articleUnitI3D;

        private System.Nullable<int> _workUnitFactor;

        private System.Nullable<int> _specialArticleKind;

        private bool _isEol;

        private decimal _internalCompanyEK;

        private int _existingArticleI3D;

        #endregion

        #region Public Properties

        /// <summary>
        /// Not filled from the preview DTO, so it starts false for every article built from a
        /// preview.
        /// </summary>
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetProperty(ref _isDefault, value); }
        }

        public int ArticleI3D
        {
            get { return _articleI3D; }
            set { SetProperty(ref _articleI3D, value); }
        }

        /// <summary>
        /// Artikelnummer des Artikels
        /// </summary>
        public string ArticleCode
        {
            get { return _articleCode; }
            set { SetProperty(ref _articleCode, value); }
        }

        /// <summary>
        /// Kurzbezeichnung des Artikels
        /// </summary>
        public string ShortDescription
        {
            get { return _shortDescription; }
            set { SetProperty(ref _shortDescription, value); }
        }

        /// <summary>
        /// Langbezeichnung des Artikels
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value); }
        }
        
        /// <summary>
        /// Einkaufspreis in EK Währung
        /// </summary>
        public decimal PurchasePrice
        {
            get { return _purchasePrice; }
            set { SetProperty(ref _purchasePrice, value); }
        }

        /// <summary>
        /// Verkaufspreis des Artikels 1 in der Benutzer VK Währung
        /// </summary>
        public decimal Price1
        {
            get { return _price1; }
            set { SetProperty(ref _price1, value); }
        }

        /// <summary>
        /// IntercompanyEK des Artikels
        /// </summary>
        public decimal InternalCompanyEK
        {
            get { return _internalCompanyEK; }
            set { SetProperty(ref _internalCompanyEK, value); }
        }

        /// <summary>
        /// I3D der Artikeleinheit
        /// </summary>
        public int? ArticleUnitI3D
        {
            get { return _articleUnitI3D; }
            set { SetProperty(ref _articleUnitI3D, value); }
        }

        /// <summary>
        /// Arbeitsfaktor der Einheit
        /// </summary>
        public int? WorkUnitFactor
        {
            get { return _workUnitFactor; }
            // The property name is passed as a string literal, so renaming the property also
            // requires changing this literal, or the notifications carry the old name.
            set { SetProperty(ref _workUnitFactor, value, "WorkUnitFactor"); }
        }

        /// <summary>
        /// Sonderartikelart
        /// </summary>
        public int? SpecialArticleKind
        {
            get { return _specialArticleKind; }
            set { SetProperty(ref _specialArticleKind, value); }
        }

        /// <summary>
        /// Gibt an ob der Artikel EOL ist
        /// </summary>
        public bool IsEol
        {
            get { return _isEol; }
            // Uses the expression overload, so the notification name is taken from the lambda and
            // follows a rename of the property.
            set { SetProperty(ref _isEol, value, () => IsEol); }
        }
        
        /// <summary>
        /// Referenz auf existierenden Artikel für Ersatzartikel oder Zubehörartikel
        /// </summary>
        public int ExistingArticleI3D
        {
            get { return _existingArticleI3D; }
            set { SetProperty(ref _existingArticleI3D, value); }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// Leaves every field at its default: zero ids and prices, false flags, null strings and
        /// null nullable integers.
        /// </summary>
        public ServiceArticleViewModel()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor. A null preview yields an article with default
        /// values instead of throwing.
        /// </summary>
        public ServiceArticleViewModel(ArticlePreviewDTO articlePreview) : this()
        {
            if (articlePreview == null)
            {
                return;
            }

            // Values are assigned through the properties, so each assignment can raise
            // PropertyChanged. ArticleCode is read from Articlecode and IsEol from EOL.
            ArticleI3D = articlePreview.I3D;
            ArticleCode = articlePreview.Articlecode;
            ShortDescription = articlePreview.ShortDescription;
            Description = articlePreview.Description;
            Price1 = articlePreview.Price1;
            PurchasePrice = articlePreview.PurchasePrice;
            ArticleUnitI3D = articlePreview.ArticleUnitI3D;
            WorkUnitFactor = articlePreview.WorkUnitFactor;
            IsEol = articlePreview.EOL;
        }

        #endregion

    }
}
