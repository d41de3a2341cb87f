namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Administration.Settings.ArtikelSetting
{
    public class AssetConditionPreviewDTO
    {
    }
}
