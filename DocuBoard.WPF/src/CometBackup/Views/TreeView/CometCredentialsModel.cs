using CometBackupApi.Models.Comet;
using TaldaLia.Bradefen.WebServices.Entities.Comet;

namespace DocuBoard.WPF.Views.CometBackup.Views.TreeView
{
    /// <summary>
    /// Comet server login of the backup client, taken from the stored credentials.
    /// </summary>
    public class CometCredentialsModel
    {
        public CometCredentialsModel(CometCredentialsDTO credentials)
        {
            I3D = credentials.I3D;
            ServerAddress = credentials.ServerAddress;
            User = credentials.Username;
            Password = credentials.Password;
        }

        public int I3D { get; }

        public string ServerAddress { get; }

        public string User { get; }

        public string Password { get; }

        public SessionType SessionType { get; set; }
    }
}
