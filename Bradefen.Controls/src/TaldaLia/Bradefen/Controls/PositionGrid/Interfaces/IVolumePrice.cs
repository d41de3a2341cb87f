/*
 * Volume price tier starting at FromAmount, with prices VK1 to VK4, EK and a price list number.
 */
namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public interface IVolumePrice
    {
        int FromAmount { get; set; }
        decimal VK1 { get; set; }
        decimal VK2 { get; set; }
        decimal VK3 { get; set; }
        decimal VK4 { get; set; }
        decimal EK { get; set; }
        int PriceList { get; set; }
    }
}
