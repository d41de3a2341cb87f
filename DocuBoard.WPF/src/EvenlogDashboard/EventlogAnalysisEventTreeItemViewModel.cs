/*
 * Backs one node of the event log analysis tree, which stands for a provider, an event ID or a
 * severity level. Each Initialize overload sets one of those three values and then picks the icon.
 * DisplayText and GetImage test them in the same order (provider name, then event ID, then
 * severity), so the first one set decides both the text and the icon.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Interfaces.Events;



namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    public class EventlogAnalysisEventTreeItemViewModel : TreeItemViewModel {
        public EventlogAnalysisEventTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        /// <summary>
        /// Image is computed once, from the state at call time; setting EventID, ProviderName or
        /// SeverityType later does not refresh it.
        /// </summary>
        public void Initialize(int eventId)
        {
            EventID = eventId;
            Image = GetImage();
        }

        public void Initialize(AssetManagementEventSeverityType severityType)
        {
	        SeverityType = severityType;
            Image = GetImage();
        }

        public void Initialize(string providerName)
        {
	        ProviderName = providerName;
            Image = GetImage();
        }

        public int EventID { get; set; }

        public override string DisplayText {
            get
            {
	            // Provider nodes show how many child nodes they hold: exactly 1 picks the singular
	            // word, and any other count, 0 included, picks the plural.
	            if (!string.IsNullOrWhiteSpace(ProviderName))
	            {
		            if (Children.Count == 1)
			            return ProviderName + beltetra.iid.GZ() + Children.Count + beltetra.iid.Hr() + LocalizedStrings.EventlogAnalysisEventTreeItemViewModel_DisplayText_Ereignis;
					else return ProviderName + beltetra.iid.GZ() + Children.Count + beltetra.iid.Hr() + LocalizedStrings.EventlogAnalysisEventTreeItemViewModel_DisplayText_Ereignisse; 
	            }

				// A negative ID still gets this text, while GetImage treats only IDs above 0 as
				// events and falls through to the severity icon.
				if (EventID != 0)
					return LocalizedStrings.EventlogAnalysisEventTreeItemViewModel_DisplayText_EreignisID + beltetra.iid.Hr() + EventID;

				return SeverityType.ToString();
			} 
        }
		private string _providerName;
		public string ProviderName
		{
			get => _providerName;
			set
			{
				// Assigning the current value again raises no change notification.
				if (value == _providerName) return;
				_providerName = value;
				NotifyOfPropertyChange(beltetra.iid.cBQ());
			}
		}

		public AssetManagementEventSeverityType SeverityType { get; set; }

        private System.Windows.Media.ImageSource GetImage()
        {
	        if (!string.IsNullOrWhiteSpace(ProviderName))
		        return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Software);

			if (EventID > 0)
                return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Notification);

            switch (SeverityType)
            {
                case AssetManagementEventSeverityType.Hazard:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Remove);

                case AssetManagementEventSeverityType.Info:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Minus);

                case AssetManagementEventSeverityType.Warning:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Warning);

                // Severity values other than the three listed get no icon.
                default:
                    return null;
            }
        }

    }   
}
