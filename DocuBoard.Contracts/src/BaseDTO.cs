/*
 * Base class that gives each derived data object a string Id that subclasses may override.
 */
namespace DocuBoard.Contracts
{
    public class BaseDTO
    {
        public virtual string Id { get; set; }
    }
}
