namespace CometBackupApi.Responses
{
    public class ConstellationStatusApiResponse : CometApiResponseMessage
    {
    }
}
