/*
 * Empty common base type for the search and process argument classes.
 */
namespace WUApiWrapper.Data.Pipeline
{
    public class UpdateTaskArgs
    {
    }
}
