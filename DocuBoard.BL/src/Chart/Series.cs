namespace DocuBoard.Chart
{
    public class Series
    {
    }
}
