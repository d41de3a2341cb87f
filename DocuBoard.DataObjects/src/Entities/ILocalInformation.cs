namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// Marks a class whose objects are kept in the local information storage.
    /// </summary>
    public interface ILocalInformation
    {
    }
}
