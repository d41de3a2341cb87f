/*
 * Wraps a VAT DTO for display, building a one-line caption from its rate, its text and, when set,
 * its expiration date.
 */
using Bradefen.Controls.Helper;
using Bradefen.Data.WebServices.Warehousing;
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    public class VatDTOViewModel : BindableBase
    {
        /// <summary>
        /// Delegates to Tax, so reading it requires Tax to be non-null.
        /// </summary>
        public int I3D => Tax.I3D;

        public string DisplayText
        {
            get => _displayText;
            set => SetProperty(ref _displayText, value, nameof(DisplayText));
        }

        public ValueAddedTaxDTO Tax
        {
            get => _tax;
            set => SetProperty(ref _tax, value, nameof(Tax));
        }

        private ValueAddedTaxDTO _tax;

        private string _displayText;

        public VatDTOViewModel(ValueAddedTaxDTO taxDTO)
        {
            Tax = taxDTO;

            // DisplayText is computed only here, so assigning Tax later leaves the caption
            // unchanged.
            SetDisplayText();
        }

        private void SetDisplayText()
        {
            var expDate = DateTimeUtils.IsNullOrInvalid(Tax.ExpirationDate)
                ? null
                : $"(abgelaufen am {Tax.ExpirationDate.Value:dd.MM.yyyy})";
            // Trim drops the trailing space left when expDate is null, e.g. rate 19 and text
            // Standard give "19 % - Standard".
            DisplayText = $"{Tax.TaxRate} % - {Tax.Text} {expDate}".Trim();
        }
    }
}
