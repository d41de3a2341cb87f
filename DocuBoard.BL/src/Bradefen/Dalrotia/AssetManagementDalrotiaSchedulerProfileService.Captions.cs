namespace DocuBoard.BL.Bradefen.Dalrotia
{
    public partial class AssetManagementDalrotiaSchedulerProfileService
    {
        /// <summary>
        /// The caption of the error results this service gives back.
        /// </summary>
        private const string CAPTION_ERROR_MESSAGE = "Fehler";
    }
}
