using Caliburn.Micro;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels
{
    /// <summary>
    /// Two values that a grid row shows and edits, e.g. an entry and whether it is ticked.
    /// </summary>
    public class Pair<TFirst, TSecond> : PropertyChangedBase
    {
        private TFirst _first;
        private TSecond _second;

        public Pair(TFirst first, TSecond second)
        {
            _first = first;
            _second = second;
        }

        public TFirst First
        {
            get => _first;
            set => Set(ref _first, value);
        }

        public TSecond Second
        {
            get => _second;
            set => Set(ref _second, value);
        }
    }
}
