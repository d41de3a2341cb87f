/*
 * Distinguishes observing a property change from observing a collection change.
 */
namespace DocuBoard.WPF.Utilities
{
    public enum ChangeObservationType { Property, Collection }
}
