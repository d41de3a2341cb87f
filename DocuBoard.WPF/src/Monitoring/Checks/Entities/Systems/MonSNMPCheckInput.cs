/*
 * Binds the settings of an SNMP check and converts them to and from the shared SNMPCheckInput. The
 * settings cover address, port and version, the SNMPv3 user, secrets and algorithms, and a list of
 * OID requests. Each OID request is wrapped in an SNMPCheckOidRequestViewModel. Its community
 * string is edited separately and written back by GetRequest when ToRmmEntity runs. With an edit
 * view model, FromRmmEntity resolves the enum settings through that view model's lookup lists;
 * without one it copies them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.SNMPCheck;
using RMM.Checks.Shared.Entities.SNMPCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonSNMPCheckInput : MonCheckInputBase
	{
		private RMM.Checks.Shared.Entities.SNMPCheck.SNMPVersion _selectedSNMPVersion;
		private string _ipAddress;
		private string _port;
		private string _username;
		private string _password;
		private string _securityName;
		private V3AuthenticationType _authenticationType;
		private string _authSecret;
		private string _privSecret;
		private V3AuthenticationDigest _authenticationDigest;
		private V3PrivacyProtocols _privacyProtocol;
		/// <summary>
		/// Null unless the constructor taking an edit view model was used. FromRmmEntity tests it
		/// to decide how enum values are resolved.
		/// </summary>
		private MonSNMPCheckEditViewModel monSNMPCheckEditViewModel;
		private BindableCollection<SNMPCheckOidRequestViewModel> _oidList;
		private SNMPCheckOidRequestViewModel _selectedOid;
		/// <summary>
		/// Neither ToRmmEntity nor FromRmmEntity reads or writes this collection, so its contents
		/// are not part of the entity conversion.
		/// </summary>
		private BindableCollection<SNMPCheckOidRequestViewModel> _selectedOids;

		public MonSNMPCheckInput()
		{
			OidList = new BindableCollection<SNMPCheckOidRequestViewModel>();
			SelectedOids = new BindableCollection<SNMPCheckOidRequestViewModel>();
		}

		/// <summary>
		/// This constructor loads no entity. FromRmmEntity must be called afterwards to fill the
		/// fields.
		/// </summary>
		public MonSNMPCheckInput(MonSNMPCheckEditViewModel monSNMPCheckEditViewModel) : this()
		{
			this.monSNMPCheckEditViewModel = monSNMPCheckEditViewModel;
		}

		/// <summary>
		/// Here the edit view model is never set, so FromRmmEntity takes the stored enum values
		/// as they are.
		/// </summary>
		public MonSNMPCheckInput(SNMPCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		public string IpAddress
		{
			get => _ipAddress;
			set => Set(ref _ipAddress, value);
		}

		public string Port
		{
			get => _port;
			set => Set(ref _port, value);
		}

		public RMM.Checks.Shared.Entities.SNMPCheck.SNMPVersion SelectedSNMPVersion
		{
			get => _selectedSNMPVersion;
			set => Set(ref _selectedSNMPVersion, value);
		}

		public string Username
		{
			get => _username;
			set => Set(ref _username, value);
		}

		public string Password
		{
			get => _password;
			set => Set(ref _password, value);
		}

		public string SecurityName
		{
			get => _securityName;
			set => Set(ref _securityName, value);
		}

		public string AuthSecret
		{
			get => _authSecret;
			set => Set(ref _authSecret, value);
		}

		public string PrivSecret
		{
			get => _privSecret;
			set => Set(ref _privSecret, value);
		}

		public V3AuthenticationType AuthenticationType
		{
			get => _authenticationType;
			set => Set(ref _authenticationType, value);
		}

		public V3AuthenticationDigest AuthenticationDigest
		{
			get => _authenticationDigest;
			set => Set(ref _authenticationDigest, value);
		}

		public V3PrivacyProtocols PrivacyProtocol
		{
			get => _privacyProtocol;
			set => Set(ref _privacyProtocol, value);
		}

		public BindableCollection<SNMPCheckOidRequestViewModel> OidList
		{
			get => _oidList;
			set=>Set(ref _oidList, value);
		}

		public SNMPCheckOidRequestViewModel SelectedOid
		{
			get => _selectedOid;
			set => Set(ref _selectedOid, value);
		}

		public BindableCollection<SNMPCheckOidRequestViewModel> SelectedOids
		{
			get => _selectedOids;
			set => Set(ref _selectedOids, value);
		}

		public override object ToRmmEntity()
		{
			// Each OID entry's GetRequest copies its edited community string into the wrapped
			// request and returns that same object. The new entity's list therefore shares request
			// instances with the view models.
			return new SNMPCheckInput
			{
				IpAddress = IpAddress,
				Port = Port,
				SnmpVersion = SelectedSNMPVersion,
				Username = Username,
				Password = Password,
				SecurityName = SecurityName,
				AuthSecret = AuthSecret,
				PrivSecret = PrivSecret,
				AuthenticationType = AuthenticationType,
				AuthenticationDigest = AuthenticationDigest,
				PrivacyProtocols = PrivacyProtocol,
				OidRequests = OidList.Select(x=>x.GetRequest()).ToList()
			};
		}

		public override void FromRmmEntity(object checkInput)
		{
			SNMPCheckInput input = (SNMPCheckInput) checkInput;
			IpAddress = input.IpAddress;
			Port = input.Port;
			// With an edit view model, each enum is taken from the matching lookup list. A value
			// missing from the list yields the default key, not the stored value.
			SelectedSNMPVersion = monSNMPCheckEditViewModel == null ? input.SnmpVersion : monSNMPCheckEditViewModel.SNMPVersions.FirstOrDefault(x=>x.Key==input.SnmpVersion).Key;
			Username = input.Username;
			Password = input.Password;
			SecurityName = input.SecurityName;
			AuthSecret = input.AuthSecret;
			PrivSecret = input.PrivSecret;
			AuthenticationType = monSNMPCheckEditViewModel == null ? input.AuthenticationType : monSNMPCheckEditViewModel.AuthenticationTypes.FirstOrDefault(x => x.Key == input.AuthenticationType).Key;
			AuthenticationDigest = monSNMPCheckEditViewModel == null ? input.AuthenticationDigest : monSNMPCheckEditViewModel.AuthenticationDigestsList.FirstOrDefault(x => x.Key == input.AuthenticationDigest).Key;
			PrivacyProtocol = monSNMPCheckEditViewModel == null ? input.PrivacyProtocols : monSNMPCheckEditViewModel.PrivacyProtocolsList.FirstOrDefault(x => x.Key == input.PrivacyProtocols).Key;
			// The collection is cleared and refilled rather than replaced, so views bound to
			// OidList keep their instance. A null OidRequests gives an empty list.
			OidList.Clear();
			OidList.AddRange(input.OidRequests?.Select(x=>new SNMPCheckOidRequestViewModel(x)) ?? Enumerable.Empty<SNMPCheckOidRequestViewModel>());
			// Selects the first OID request, or null when the list is empty.
			SelectedOid = OidList.FirstOrDefault();
		}
	}

	/// <summary>
	/// Marked for DataContractSerializer. Only the members tagged DataMember, the community string
	/// and the wrapped request, take part in serialization.
	/// </summary>
	[DataContract]
	public class SNMPCheckOidRequestViewModel :Screen
	{
		/// <summary>
		/// Edited copy of the request's community string. It can differ from
		/// Request.CommunityString until GetRequest copies it back.
		/// </summary>
		private string _communityString;
		[DataMember]
		public string CommunityString
		{
			get => _communityString;
			set => Set(ref _communityString, value);
		}

		[DataMember]
		public SNMPCheckOidRequest Request { get; set; }

		/// <summary>
		/// request must not be null, because its community string is read at once.
		/// </summary>
		public SNMPCheckOidRequestViewModel(SNMPCheckOidRequest request)
		{
			Request = request;
			CommunityString = request.CommunityString;
		}

		public SNMPCheckOidRequest GetRequest()
		{
			// Mutates the wrapped request in place instead of copying it, so every caller receives
			// and shares the same instance.
			Request.CommunityString = CommunityString;
			return Request;
		}
	}
}
