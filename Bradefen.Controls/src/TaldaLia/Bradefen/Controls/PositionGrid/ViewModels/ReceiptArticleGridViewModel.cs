/*
 * Applies or reverts reverse-charge taxation on a receipt's article positions by comparing their
 * combined total price with ReverseChargeAmount. Only article-kind positions flagged as reverse
 * charge are considered, and nothing changes when TaxRates is missing, the grid is not editable or
 * the threshold is zero. At or above the threshold, each position gets the rate marked for
 * deactivated VAT, and its previous rate is kept in VATI3D_ReverseCharge so it can be restored
 * later. Below the threshold, that kept rate, or otherwise the default rate, is put back, and the
 * account comes from GetStandardAccount.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.ViewModels
{
    internal partial class ReceiptArticleGridViewModel : ViewModelBase
    {
        /// <summary>
        /// Prüft die Reverse-Charge-Positionen und setzt Steuersatz und Erlöskonto passend zum Reverse-Charge-Betrag
        /// </summary>
        /// <param name="articlePositions"></param>
        private async Task CheckReverseChargePositions(List<ReceiptArticleViewModel> articlePositions)
        {
            // Alle Artikelpositionen mit Reverse-Charge
            List<ReceiptArticleViewModel> reverseChargePositions = articlePositions.Where(f => f.ReceiptArticleKind == ReceiptArticleKind.Article && f.IsReverseCharge.GetValueOrDefault()).ToList();

            // Prüfen, ob überhaupt etwas zu tun ist
            if (reverseChargePositions.Count() == 0 || TaxRates == null || !IsEditable)
            {
                return;
            }

            // A threshold of zero leaves all positions untouched instead of switching every one of
            // them.
            if (reverseChargePositions.Where(f => f.IsReverseCharge.GetValueOrDefault()).Count() == 0 || ReverseChargeAmount == 0)
            {
                return;
            }

            // Summe der Reverse-Charge-Positionen
            decimal totalAmount = reverseChargePositions.Where(f => f.IsReverseCharge.GetValueOrDefault()).Select(f => f.TotalPrice.GetValueOrDefault()).Sum();

            // Example: positions totaling 6000 against a threshold of 5000 are switched, while a
            // total of 4000 takes the revert path.
            if (totalAmount >= (decimal)ReverseChargeAmount)
            {
                // Steuersatz für deaktivierte MwSt ermitteln
                IValueAddedTax deaktivatedVat = TaxRates.Where(f => f.UseForDeaktivatedVat).FirstOrDefault();

                // Without a rate marked for deactivated VAT, no position is changed.
                if (deaktivatedVat == null)
                {
                    return;
                }

                // Iterieren über alle Positionen, die noch nicht umgestellt sind
                foreach (ReceiptArticleViewModel position in reverseChargePositions.Where(f => f.VATI3D != deaktivatedVat.I3D))
                {
                    // Erlöskonto ermitteln
                    int? revenueAccount = await _getRavenueAccount(position.Model.ArticleI3D.GetValueOrDefault(), true);
                    // A null account becomes 0, so the current account is kept further down.
                    int account = revenueAccount.GetValueOrDefault(0);

                    // Ursprünglichen Steuersatz merken
                    position.VATI3D_ReverseCharge = position.VATI3D;
                    // Positions already on the deactivated rate are filtered out of the loop, so a
                    // repeated call does not overwrite the remembered rate.
                    position.VATI3D = deaktivatedVat.I3D;

                    if (account > 0)
                    {
                        position.ProfitAndLossAccount = account;
                    }
                }
            }
            else
            {
                // Standard-Steuersatz ermitteln
                IValueAddedTax defaultVat = TaxRates.Where(f => f.Default).FirstOrDefault();

                // Without a default rate, the revert is skipped for all positions.
                if (defaultVat == null)
                {
                    return;
                }

                // Iterieren über alle Positionen
                foreach (ReceiptArticleViewModel pos in reverseChargePositions)
                {
                    // A position holding any other rate keeps it and only has its account reset.
                    int deaktivatedVatI3D = TaxRates.Where(f => f.UseForDeaktivatedVat).Select(f => f.I3D).FirstOrDefault();

                    // Steuersatz zurücksetzen
                    if (pos.VATI3D == deaktivatedVatI3D)
                    {
                        // The remembered rate restores the position's pre-switch rate; positions
                        // without one fall back to the default rate.
                        if (pos.VATI3D_ReverseCharge.HasValue)
                        {
                            pos.VATI3D = pos.VATI3D_ReverseCharge;
                            pos.VATRate = TaxRates.Where(f => f.I3D == pos.VATI3D_ReverseCharge).Select(f => f.TaxRate).First();
                        }
                        else
                        {
                            pos.VATI3D = defaultVat.I3D;
                            pos.VATRate = defaultVat.TaxRate;
                        }
                    }

                    // Standard-Konto setzen
                    pos.ProfitAndLossAccount = await GetStandardAccount(pos.Model.ArticleI3D.GetValueOrDefault());
                }
            }
        }
    }
}
