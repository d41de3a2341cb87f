namespace CometBackupApi.Models.Comet
{
    public class ConstellationCheckReport
    {
    }
}
