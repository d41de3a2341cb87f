namespace Bradefen.Controls.Helper.AddToParent
{
    /// <summary>
    /// Where a new item is added: at the root, under the selected item's parent, or under the
    /// parent's parent.
    /// </summary>
    public enum AddToSelectedType
    {
        Root,
        Parent,
        GrandParent
    }
}
