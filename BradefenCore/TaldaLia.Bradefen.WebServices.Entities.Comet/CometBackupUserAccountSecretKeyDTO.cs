namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometBackupUserAccountSecretKeyDTO
    {
        public int CometClientI3D { get; set; }

        public string SecretKey { get; set; }
    }
}
