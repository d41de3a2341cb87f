namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    /// <summary>
    /// The side towards which a layout grows from its start point, or on which a block is placed
    /// next to an item.
    /// </summary>
    public enum Direction
    {
        Left,
        Up,
        Right,
        Down
    }
}
