namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometBackupSecretKeysDTO
    {
        public int BackupAdminI3D { get; set; }

        public int CustomerI3D { get; set; }

        public string SecretKey { get; set; }
    }
}
