/*
 * Bindable model for one Windows update category, exposing name, description, category GUID, MSRC
 * severity and a per-day delay as properties that notify on change through Set.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using DocuBoard.WPF.Utilities;


namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class WindowsUpdateCategoryModel : RiverModel<WindowsUpdateCategoryDTO>
    {

        private string _name;
        private string _description;
        private string _categoryGuid;
        private WindowsUpdateSeverity _msrcSeverity;
        private int? _delayUpdatePerDay;
        /// <summary>
        /// The constructor body assigns no properties itself; it only hands the dto to the
        /// RiverModel base.
        /// </summary>
        public WindowsUpdateCategoryModel(WindowsUpdateCategoryDTO dto) : base(dto)
        {
        }


        public string Name
        {
                            get => _name;
                set => Set(ref _name, value);
        }

        public string Description
        {
                            get => _description;
                set => Set(ref _description, value);
        }

        public string CategoryGUID
        {
                            get => _categoryGuid;
                set => Set(ref _categoryGuid, value);
        }

        /// <summary>
        /// Only MsrcSeverity and DelayUpdatePerDay carry ChangeObservation; the other three
        /// properties do not.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public WindowsUpdateSeverity MsrcSeverity
        {
                            get => _msrcSeverity;
                set => Set(ref _msrcSeverity, value);
        }

        /// <summary>
        /// Being nullable, the delay can hold "no value" apart from zero.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? DelayUpdatePerDay
        {
                            get => _delayUpdatePerDay;
                set => Set(ref _delayUpdatePerDay, value);
        }
    }
}
