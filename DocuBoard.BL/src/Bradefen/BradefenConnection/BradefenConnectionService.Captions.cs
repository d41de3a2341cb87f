namespace DocuBoard.BL.Bradefen.BradefenConnection
{
    public partial class BradefenConnectionService
    {
        /// <summary>
        /// The caption of the error results this service gives back.
        /// </summary>
        private const string CAPTION_ERROR_MESSAGE = "Fehler";
    }
}
