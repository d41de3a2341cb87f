namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// Which remote tools (Supremo, TeamViewer) the device actions offer; unset until first saved.
    /// </summary>
    public class TeamviewerSettings : ILocalInformation
    {
        public bool? Supremo { get; set; }

        public bool? Teamviewer { get; set; }
    }
}
