/*
 * Conducts the rating pages as a wizard with one active page at a time. SetPages adds the pages
 * and activates the first one. Next and Back move one step by index, then re-raise CanNext and
 * CanBack so the buttons update. Abort publishes InventoryRatingFinished on the UI thread and
 * closes the wizard.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.RatingWizard
{
	public class RatingWizardViewModel : Conductor<Screen>.Collection.OneActive
	{
		private readonly IEventAggregator _eventAggregator;

		public RatingWizardViewModel(IEventAggregator eventAggregator)
		{
			_eventAggregator = eventAggregator;
			DisplayName      = LocalizedStrings.RatingWizardViewModel_RatingWizardViewModel_GeräteBewerten;
		}

		/// <summary>
		/// Both checks compare the active page with the ends of Items, so they become true or false
		/// as the active page moves.
		/// </summary>
		public bool CanNext => ActiveItem != Items.Last();

		public bool CanBack => ActiveItem != Items.First();

		public void Next()
		{
			var index = Items.IndexOf(ActiveItem);
			index++;
			ActiveItem = Items[index];

			NotifyOfPropertyChange(() => CanNext);
			NotifyOfPropertyChange(() => CanBack);
		}

		public void Back()
		{
			var index = Items.IndexOf(ActiveItem);
			index--;
			ActiveItem = Items[index];

			NotifyOfPropertyChange(() => CanNext);
			NotifyOfPropertyChange(() => CanBack);
		}

		public void Abort()
		{
			_eventAggregator.PublishOnUIThreadAsync(new InventoryRatingFinished());
			TryCloseAsync();
		}

		public void SetPages(params RatingViewModel[] pages)
		{
			Items.AddRange(pages);

			ActiveItem = Items.FirstOrDefault();
		}
	}
}
