/*
 * One page of the rating wizard. It shows a device's name, icon and details, and collects a rating
 * value that starts at 50 along with a comment. Each Initialize overload fills the header from
 * either a Windows device or an SNMP record, gets the matching details view model from the IoC
 * container, initializes it and makes it the active item. When the page is deactivated after the
 * rating or comment has changed, it sends a rating record to the rating service and keeps the
 * returned record so later saves reuse it.
 */
#region

using System;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.RatingWizard.Details;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;

#endregion

namespace DocuBoard.WPF.Views.RatingWizard
{
	public class RatingViewModel : Conductor<IContainDeviceDetails>
	{
		private readonly IAssetManagementDeviceRatingService _ratingService;
		private string _deviceName;
		private int _ratingValue = 50;
		private string _comment = string.Empty;
		private int _customerI3D;
		private ImageSource _image;
		/// <summary>
		/// Set only by the RatingValue and Comment setters when Set reports a real change. Nothing
		/// in this class clears it, so every later deactivation saves again.
		/// </summary>
		private bool _dataHasChanged;
		private BradefenObjectKindNumeric _objectKind;
		private int _objectI3D;
		/// <summary>
		/// Null until the first save; after that it holds whatever record the service returned.
		/// </summary>
		private AssetManagementDeviceRatingDTO _savedInstance;

		public RatingViewModel(IAssetManagementDeviceRatingService ratingService)
		{
			_ratingService = ratingService;
		}

		public int RatingValue
		{
			get => _ratingValue;
			set
			{
				// Set returns false when the new value equals the current one, so assigning the
				// same rating again does not count as a change.
				if (Set(ref _ratingValue, value))
					_dataHasChanged = true;
			}
		}

		public string DeviceName
		{
			get => _deviceName;
			set => Set(ref _deviceName, value);
		}

		public string Comment
		{
			get => _comment;
			set
			{
				if (Set(ref _comment, value))
					_dataHasChanged = true;
			}
		}

		public int ObjectI3D
		{
			get => _objectI3D;
			set => Set(ref _objectI3D, value);
		}

		public BradefenObjectKindNumeric ObjectKind
		{
			get => _objectKind;
			set => Set(ref _objectKind, value);
		}

		public ImageSource Image
		{
			get => _image;
			set => Set(ref _image, value);
		}

		public int CustomerI3D
		{
			get => _customerI3D;
			set => Set(ref _customerI3D, value);
		}

		public void Initialize(AssetManagementDeviceTreeInformationDTO device)
		{
			DeviceName = device.ShortName;
			Image = new BitmapImage(ResourceLinks.Windows);
			ObjectI3D = device.I3D;
			ObjectKind = BradefenObjectKindNumeric.AMDevice;
			CustomerI3D = device.CustomerI3D;
			var details = IoC.Get<WindowsDeviceDetailsViewModel>();
			details.Initialize(device);
			ActivateItemAsync(details);
		}

		public void Initialize(AssetManagementSNMPDetailDTO snmp)
		{
			DeviceName = $"{snmp.DeviceName} ({snmp.DeviceType})";
			Image = new BitmapImage(ResourceLinks.SNMP);
			// The field already starts at 50, so this assignment marks the data as changed only if
			// RatingValue was altered before.
			RatingValue = 50;
			ObjectI3D = snmp.I3D;
			ObjectKind = BradefenObjectKindNumeric.AssetManagementSNMP;
			// CustomerI3D is nullable here, and .Value throws InvalidOperationException when it
			// has no value.
			CustomerI3D = snmp.CustomerI3D.Value;
			var details = IoC.Get<SNMPDeviceDetailsViewModel>();
			details.Initialize(snmp);
			ActiveItem = details;
		}

		protected override async Task OnDeactivateAsync(bool close, CancellationToken token)
		{
			if (_dataHasChanged)
			{
				// Caption, object, date and customer are fixed when the record is first created.
				// Later saves only update the comment and rating.
				_savedInstance ??= new AssetManagementDeviceRatingDTO
					{
						Caption = DeviceName,
						ObjectI3D = ObjectI3D,
						ObjectKind = ObjectKind,
						RatingDate = DateTime.Now,
						CustomerI3D = CustomerI3D,
					};

				_savedInstance.Comment = Comment;
				_savedInstance.Rating = RatingValue;
				// The returned record replaces the local one, so the next save sends what the
				// service gave back.
				_savedInstance = (await _ratingService.SaveOrUpdateAssetManagementDeviceRating(_savedInstance))
				   .Data;
			}
		}
	}
}
