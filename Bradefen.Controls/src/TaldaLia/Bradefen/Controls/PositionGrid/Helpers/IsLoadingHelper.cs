namespace TaldaLia.Bradefen.Controls.PositionGrid.Helpers
{
    /// <summary>
    /// Tells whether a view model is loading from its model; Set and Reset may nest, Check is true
    /// until every Set has been reset.
    /// </summary>
    public class IsLoadingHelper
    {
        private int _depth;

        public void Set()
        {
            _depth++;
        }

        public void Reset()
        {
            if (_depth > 0)
                _depth--;
        }

        public bool Check()
        {
            return _depth > 0;
        }
    }
}
