/*
 * VAT entry with I3D, rate, text, an optional expiration date, and default and deactivated-VAT
 * flags.
 */
using System;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IValueAddedTax
    {
        int I3D { get; set; }
        decimal TaxRate { get; set; }
        string Text { get; set; }
        DateTime? ExpirationDate { get; set; }
        bool Default { get; set; }
        bool UseForDeaktivatedVat { get; set; }
    }
}
