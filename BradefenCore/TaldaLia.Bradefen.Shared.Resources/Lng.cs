namespace TaldaLia.Bradefen.Shared.Resources
{
    public enum Lng
    {
        LastInventory,
        Customer,
        Name,
        TypeIIS,
        DataExplorerView_ButtonReport_Bericht
    }
}
