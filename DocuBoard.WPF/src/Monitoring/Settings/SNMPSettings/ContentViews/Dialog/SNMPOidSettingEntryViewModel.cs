/*
 * A dialog view model for editing one SNMP OID setting. Initialize stores the DTO, the vendor tree
 * items and a community string, then LoadData copies the DTO's fields into bindable properties.
 * Save writes those properties back into the same DTO, sends it to IAssetManagementSnmpService and
 * closes the dialog when the service reports success. Alongside the form there are three helpers:
 * a picker that fills Entrys from the selected tree item so OIDs can be added to FunctionOidList,
 * a regex tester, and an OID tester that sends a single SNMP GET through SnmpSharpNet and grades
 * the reply with GetCheckResult.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DocuBoard.SNMP;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Models.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using RMM.Checks.Shared;
using RMM.Checks.Shared.Entities.SNMPCheck;
using Zenvirix.MVVM.Util.Interfaces;
using SnmpSharpNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog
{
	public class SNMPOidSettingEntryViewModel : Screen
	{
		#region loading

		/// <summary>
		/// Toggled around LoadData and Save together with WaitContent, which holds the busy text
		/// shown while the flag is set.
		/// </summary>
		private bool _isLoading;
		public bool IsLoading
		{
			get { return _isLoading; }
			set { Set(ref _isLoading, value); }
		}

		private string _waitContent;
		public string WaitContent
		{
			get { return _waitContent; }
			set { Set(ref _waitContent, value); }
		}

		#endregion

		#region definitions

		private IMessageManager _messageManager;

		#endregion

		#region General
		private MonSNMPOidSettingDTO _setting;
		public MonSNMPOidSettingDTO Setting
		{
			get { return _setting; }
			set { Set(ref _setting, value); }
		}

		/// <summary>
		/// Keyed by every member of the enum, with its ToString text as the display value; LoadData
		/// maps a stored value onto a key through this dictionary.
		/// </summary>
		private Dictionary<MonSNMPOidTypeKind, string> _types;
		public Dictionary<MonSNMPOidTypeKind, string> Types
		{
			get { return _types; }
			set { Set(ref _types, value); }
		}

		/// <summary>
		/// The display text comes from GetDescription rather than ToString. CanSave and
		/// GetCheckResult branch on the chosen key.
		/// </summary>
		private Dictionary<MonSNMPCheckOperatorKind, string> _operators;
		public Dictionary<MonSNMPCheckOperatorKind, string> Operators
		{
			get { return _operators; }
			set { Set(ref _operators, value); }
		}

		private Dictionary<MonSNMPResultDataTypeKind, string> _resultDataTypes;
		public Dictionary<MonSNMPResultDataTypeKind, string> ResultDataTypes
		{
			get { return _resultDataTypes; }
			set { Set(ref _resultDataTypes, value); }
		}

		private Dictionary<SNMPVersion, string> _sNMPVersions;
		public Dictionary<SNMPVersion, string> SNMPVersions
		{
			get { return _sNMPVersions; }
			set { Set(ref _sNMPVersions, value); }
		}

		private Dictionary<V3AuthenticationType, string> _authenticationTypes;
		public Dictionary<V3AuthenticationType, string> AuthenticationTypes
		{
			get { return _authenticationTypes; }
			set { Set(ref _authenticationTypes, value); }
		}

		private Dictionary<V3AuthenticationDigest, string> _authenticationDigestsList;
		public Dictionary<V3AuthenticationDigest, string> AuthenticationDigestsList
		{
			get { return _authenticationDigestsList; }
			set { Set(ref _authenticationDigestsList, value); }
		}

		private Dictionary<V3PrivacyProtocols, string> _privacyProtocolsList;
		public Dictionary<V3PrivacyProtocols, string> PrivacyProtocolsList
		{
			get { return _privacyProtocolsList; }
			set { Set(ref _privacyProtocolsList, value); }
		}

		/// <summary>
		/// The properties from here to ReturnValues mirror the fields of Setting. They are filled
		/// only by LoadData and written back only by Save.
		/// </summary>
		private MonSNMPOidTypeKind _selectedType;
		public MonSNMPOidTypeKind SelectedType
		{
			get { return _selectedType; }
			set { Set(ref _selectedType, value); }
		}

		private string _fileName;
		public string FileName
		{
			get { return _fileName; }
			set { Set(ref _fileName, value); }
		}

		private string _description;
		public string Description
		{
			get { return _description; }
			set { Set(ref _description, value); }
		}

		private string _oid;
		public string Oid
		{
			get { return _oid; }
			set { Set(ref _oid, value); }
		}

		private bool _withOidRegion;
		public bool WithOidRegion
		{
			get { return _withOidRegion; }
			set { Set(ref _withOidRegion, value); }
		}

		private int _oidRegionFrom;
		public int OidRegionFrom
		{
			get { return _oidRegionFrom; }
			set { Set(ref _oidRegionFrom, value); }
		}

		private int _oidRegionTo;
		public int OidRegionTo
		{
			get { return _oidRegionTo; }
			set { Set(ref _oidRegionTo, value); }
		}

		private string _regexExpression;
		public string RegexExpression
		{
			get { return _regexExpression; }
			set { Set(ref _regexExpression, value); }
		}

		private MonSNMPCheckOperatorKind _operator;
		public MonSNMPCheckOperatorKind Operator
		{
			get { return _operator; }
			set { Set(ref _operator, value); }
		}

		private string _okValue;
		public string OkValue
		{
			get { return _okValue; }
			set { Set(ref _okValue, value); }
		}

		private string _warningValue;
		public string WarningValue
		{
			get { return _warningValue; }
			set { Set(ref _warningValue, value); }
		}

		private string _errorValue;
		public string ErrorValue
		{
			get { return _errorValue; }
			set { Set(ref _errorValue, value); }
		}

		private string _function;
		public string Function
		{
			get { return _function; }
			set { Set(ref _function, value); }
		}

		private MonSNMPResultDataTypeKind _selectedResultDataType;
		public MonSNMPResultDataTypeKind SelectedResultDataType
		{
			get { return _selectedResultDataType; }
			set { Set(ref _selectedResultDataType, value); }
		}

		/// <summary>
		/// Holds the OID setting objects that make up a Function entry. AddNewOidToFunction appends
		/// to it and RemoveOidFunction removes from it; Save copies it into Setting.
		/// </summary>
		private BindableCollection<MonSNMPOidSettingDTO> _functionOidList;
		public BindableCollection<MonSNMPOidSettingDTO> FunctionOidList
		{
			get { return _functionOidList; }
			set { Set(ref _functionOidList, value); }
		}

		private MonSNMPOidSettingDTO _selectedFunctionOid;
		public MonSNMPOidSettingDTO SelectedFunctionOid
		{
			get { return _selectedFunctionOid; }
			set { Set(ref _selectedFunctionOid, value); }
		}

		private BindableCollection<MonSNMPOidSettingReturnValueDTO> _returnValues;
		public BindableCollection<MonSNMPOidSettingReturnValueDTO> ReturnValues
		{
			get { return _returnValues; }
			set { Set(ref _returnValues, value); }
		}

		private MonSNMPOidSettingReturnValueDTO _selectedReturnValue;
		public MonSNMPOidSettingReturnValueDTO SelectedReturnValue
		{
			get { return _selectedReturnValue; }
			set { Set(ref _selectedReturnValue, value); }
		}

		private string _returnValue;
		public string ReturnValue
		{
			get { return _returnValue; }
			set { Set(ref _returnValue, value); }
		}

		private string _returnValueDescription;
		public string ReturnValueDescription
		{
			get { return _returnValueDescription; }
			set { Set(ref _returnValueDescription, value); }
		}

		/// <summary>
		/// The two inputs of the regex tester. RegexTest and its CanExecute check both of them, and
		/// RegexSelect clears them.
		/// </summary>
		private string _regexExpressionTest;
		public string RegexExpressionTest
		{
			get { return _regexExpressionTest; }
			set { Set(ref _regexExpressionTest, value); }
		}

		private string _regexExpressionOidTest;
		public string RegexExpressionOidTest
		{
			get { return _regexExpressionOidTest; }
			set { Set(ref _regexExpressionOidTest, value); }
		}

		private string _regexExpressionOidTestResult;
		public string RegexExpressionOidTestResult
		{
			get { return _regexExpressionOidTestResult; }
			set { Set(ref _regexExpressionOidTestResult, value); }
		}

		private BindableCollection<SnmpProviderTreeItemViewModel> _vendors;
		public BindableCollection<SnmpProviderTreeItemViewModel> Vendors
		{
			get { return _vendors; }
			set { Set(ref _vendors, value); }
		}

		/// <summary>
		/// The candidate OID settings for the function picker. SetEntrys rebuilds the list every
		/// time SelectedTreeItem changes.
		/// </summary>
		private BindableCollection<MonSNMPOidSettingDTO> _entrys;
		public BindableCollection<MonSNMPOidSettingDTO> Entrys
		{
			get { return _entrys; }
			set { Set(ref _entrys, value); }
		}

		private MonSNMPOidSettingDTO _selectedEntry;
		public MonSNMPOidSettingDTO SelectedEntry
		{
			get { return _selectedEntry; }
			set { Set(ref _selectedEntry, value); }
		}

		private TreeItemViewModel _selectedTreeItem;
		public TreeItemViewModel SelectedTreeItem
		{
			get { return _selectedTreeItem; }
			// Set returns true only when the value actually changed, so choosing the same item
			// again does not rebuild Entrys.
			set
			{
				if (Set(ref _selectedTreeItem, value))
				{
					SetEntrys();
				}
			}
		}
		#endregion

		#region Oid Tester

		/// <summary>
		/// The OID under test. ResetOIDCheck seeds it from Oid, and TakeOID copies it back into
		/// Oid.
		/// </summary>
		private string _oidCheckString;
		public string OidCheckString
		{
			get { return _oidCheckString; }
			set
			{
				Set(ref _oidCheckString, value);
			}
		}

		private string _ipAddress;
		public string IpAddress
		{
			get { return _ipAddress; }
			set
			{
				Set(ref _ipAddress, value);
			}
		}

		/// <summary>
		/// Kept as text. CheckOID uses 161 when it is empty and otherwise calls int.Parse, so
		/// non-numeric text raises an exception there.
		/// </summary>
		private string _port;
		public string Port
		{
			get { return _port; }
			set
			{
				Set(ref _port, value);
			}
		}

		private SNMPVersion _selectedSNMPVersion;
		public SNMPVersion SelectedSNMPVersion
		{
			get { return _selectedSNMPVersion; }
			set
			{
				Set(ref _selectedSNMPVersion, value);
			}
		}

		private string _username;
		public string Username
		{
			get { return _username; }
			set
			{
				Set(ref _username, value);
			}
		}

		private string _password;
		public string Password
		{
			get { return _password; }
			set
			{
				Set(ref _password, value);
			}
		}

		private string _communityString;
		public string CommunityString
		{
			get { return _communityString; }
			set
			{
				Set(ref _communityString, value);
			}
		}

		/// <summary>
		/// Holds the community string passed to Initialize. ResetOIDCheck copies it into
		/// CommunityString, which makes it the tester's default.
		/// </summary>
		private string _communityStringTemp;
		public string CommunityStringTemp
		{
			get { return _communityStringTemp; }
			set
			{
				Set(ref _communityStringTemp, value);
			}
		}

		private string _securityName;
		public string SecurityName
		{
			get { return _securityName; }
			set
			{
				Set(ref _securityName, value);
			}
		}

		private string _authSecret;
		public string AuthSecret
		{
			get { return _authSecret; }
			set
			{
				Set(ref _authSecret, value);
			}
		}

		private string _privSecret;
		public string PrivSecret
		{
			get { return _privSecret; }
			set
			{
				Set(ref _privSecret, value);
			}
		}

		private V3AuthenticationType _authenticationType;
		public V3AuthenticationType AuthenticationType
		{
			get { return _authenticationType; }
			set
			{
				Set(ref _authenticationType, value);
			}
		}

		private V3AuthenticationDigest _authenticationDigest;
		public V3AuthenticationDigest AuthenticationDigest
		{
			get { return _authenticationDigest; }
			set
			{
				Set(ref _authenticationDigest, value);
			}
		}

		private V3PrivacyProtocols _privacyProtocol;
		public V3PrivacyProtocols PrivacyProtocol
		{
			get { return _privacyProtocol; }
			set
			{
				Set(ref _privacyProtocol, value);
			}
		}

		private string _oidCheckResult;
		public string OidCheckResult
		{
			get { return _oidCheckResult; }
			set
			{
				Set(ref _oidCheckResult, value);
			}
		}

		#endregion

		#region Commands

		public ICommand SaveCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }
		public ICommand AddReturnValueCommand { get; private set; }
		public ICommand RemoveReturnValueCommand { get; private set; }
		public ICommand AddNewOidToFunctionCommand { get; private set; }
		public ICommand RemoveOidFunctionCommand { get; private set; }
		public ICommand RegexTestCommand { get; private set; }
		public ICommand RegexSelectCommand { get; private set; }
		public ICommand CheckOIDCommand { get; private set; }
		public ICommand TakeIODCommand { get; private set; }
		#endregion

		#region Constructor / Init

		/// <summary>
		/// The lookup dictionaries and collections are created here, before the commands, so
		/// bindings and Initialize always find non-null lists. Loading starts out as false.
		/// </summary>
		public SNMPOidSettingEntryViewModel(IMessageManager messageManager)
		{
			_messageManager = messageManager;
			DisplayName = LocalizedStrings.SNMPOidSettingEntryViewModel_SNMPOidSettingEntryViewModel_SNMPEinstellungen;
			Types = Enum.GetValues(typeof(MonSNMPOidTypeKind)).Cast<MonSNMPOidTypeKind>().ToDictionary(x => x, f => f.ToString());
			Operators = Enum.GetValues(typeof(MonSNMPCheckOperatorKind)).Cast<MonSNMPCheckOperatorKind>().ToDictionary(x => x, f => f.GetDescription());
			ResultDataTypes = Enum.GetValues(typeof(MonSNMPResultDataTypeKind)).Cast<MonSNMPResultDataTypeKind>().ToDictionary(x => x, f => f.ToString());
			SNMPVersions = Enum.GetValues(typeof(SNMPVersion)).Cast<SNMPVersion>().ToDictionary(x => x, f => f.ToString());
			AuthenticationTypes = Enum.GetValues(typeof(V3AuthenticationType)).Cast<V3AuthenticationType>().ToDictionary(x => x, f => f.ToString());
			AuthenticationDigestsList = Enum.GetValues(typeof(V3AuthenticationDigest)).Cast<V3AuthenticationDigest>().ToDictionary(x => x, f => f.ToString());
			PrivacyProtocolsList = Enum.GetValues(typeof(V3PrivacyProtocols)).Cast<V3PrivacyProtocols>().ToDictionary(x => x, f => f.ToString());
			ReturnValues = new BindableCollection<MonSNMPOidSettingReturnValueDTO>();
			FunctionOidList = new BindableCollection<MonSNMPOidSettingDTO>();
			Vendors = new BindableCollection<SnmpProviderTreeItemViewModel>();
			Entrys = new BindableCollection<MonSNMPOidSettingDTO>();
			WaitContent = LocalizedStrings.LadeDaten_;
			IsLoading = false;
			InitiateCommands();
		}

		/// <summary>
		/// Setting must be assigned before LoadData runs, because LoadData reads from it. Vendors
		/// is appended to rather than cleared, so calling this a second time adds the list again.
		/// </summary>
		public void Initialize(MonSNMPOidSettingDTO setting, List<SnmpProviderTreeItemViewModel> vendors, string community)
		{
			Setting = setting;
			CommunityStringTemp = community;
			Vendors.AddRange(vendors);
			LoadData();
		}

		private void InitiateCommands()
		{
			// Save is asynchronous and guarded by CanSave. The function-OID and regex commands are
			// enabled only while their Can methods return true.
			SaveCommand = new DevExpress.Mvvm.AsyncCommand(Save, CanSave);
			CancelCommand = new DevExpress.Mvvm.DelegateCommand(() => Cancel());
			AddReturnValueCommand = new DevExpress.Mvvm.DelegateCommand(() => AddReturnValue());
			RemoveReturnValueCommand = new DevExpress.Mvvm.DelegateCommand(() => RemoveReturnValue());
			AddNewOidToFunctionCommand = new DevExpress.Mvvm.DelegateCommand(() => AddNewOidToFunction(), () => CanAddNewOidToFunction());
			RemoveOidFunctionCommand = new DevExpress.Mvvm.DelegateCommand(() => RemoveOidFunction(), () => CanRemoveOidFunction());
			RegexTestCommand = new DevExpress.Mvvm.DelegateCommand(() => RegexTest(), () => CanRegexTest());
			RegexSelectCommand = new DevExpress.Mvvm.DelegateCommand(() => RegexSelect());
			CheckOIDCommand = new DevExpress.Mvvm.DelegateCommand(() => CheckOID());
			TakeIODCommand = new DevExpress.Mvvm.DelegateCommand(() => TakeOID());
		}

		/// <summary>
		/// The Boolean operator allows saving with every field blank. Any other operator requires
		/// FileName, Oid, OkValue and ErrorValue to be non-empty; WarningValue may stay empty.
		/// </summary>
		private bool CanSave()
		{
			if (Operator == MonSNMPCheckOperatorKind.Boolean)
			{
				return true;
			}

			if (string.IsNullOrEmpty(FileName))
			{
				return false;
			}

			if (string.IsNullOrEmpty(Oid))
			{
				return false;
			}

			if (string.IsNullOrEmpty(OkValue))
			{
				return false;
			}

			if (string.IsNullOrEmpty(ErrorValue))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// When Setting is null nothing is copied and the method stops after switching to the
		/// loading state.
		/// </summary>
		public void LoadData()
		{
			WaitContent = LocalizedStrings.LadeDaten;
			IsLoading = true;

			if (Setting == null)
			{
				return;
			}

			// Looks up the stored enum value among the dictionary keys. A value that is not a
			// defined member matches nothing, so the default KeyValuePair is returned and its key
			// falls back to the enum's zero value.
			SelectedType = Types.FirstOrDefault(x => x.Key == Setting.Type).Key;
			FileName = Setting.FileName;
			Description = Setting.Description;
			Oid = Setting.Oid;
			WithOidRegion = Setting.WithOidRegion;
			OidRegionFrom = Setting.OidRegionFrom;
			OidRegionTo = Setting.OidRegionTo;
			RegexExpression = Setting.RegexExpression;
			Operator = Operators.FirstOrDefault(x => x.Key == Setting.Operator).Key;
			OkValue = Setting.OkValue;
			WarningValue = Setting.WarningValue;
			ErrorValue = Setting.ErrorValue;
			Function = Setting.Function;
			SelectedResultDataType = ResultDataTypes.FirstOrDefault(x => x.Key == Setting.ResultDataType).Key;
			// Both collections are cleared and then refilled, so calling this again does not stack
			// up duplicate rows.
			FunctionOidList.Clear();
			FunctionOidList.AddRange(Setting.FunctionOidList);
			ReturnValues.Clear();
			ReturnValues.AddRange(Setting.ReturnValues);

			WaitContent = LocalizedStrings.LadeDaten_;
			IsLoading = false;
		}

		public async Task Save()
		{
			WaitContent = LocalizedStrings.SNMPOidSettingEntryViewModel_Save_SpeichereEinstellungen;
			IsLoading = true;

			if (Setting == null)
			{
				return;
			}

			// These assignments overwrite the fields of the object passed to Initialize, so the
			// caller's reference sees the edits even if the service call then fails.
			Setting.Type = SelectedType;
			Setting.FileName = FileName;
			Setting.Description = Description;
			Setting.Oid = Oid;
			Setting.WithOidRegion = WithOidRegion;
			Setting.OidRegionFrom = OidRegionFrom;
			Setting.OidRegionTo = OidRegionTo;
			Setting.RegexExpression = RegexExpression;
			Setting.Operator = Operator;
			Setting.OkValue = OkValue;
			Setting.WarningValue = WarningValue;
			Setting.ErrorValue = ErrorValue;
			Setting.Function = Function;
			Setting.ResultDataType = SelectedResultDataType;
			// ToList creates new lists, so later changes to the bound collections do not reach the
			// lists held by Setting.
			Setting.FunctionOidList = FunctionOidList.ToList();
			Setting.ReturnValues = ReturnValues.ToList();

			// The service is resolved through Caliburn's IoC container at call time. It answers
			// with a result carrying IsError, Message and Data.
			var result = await IoC.Get<IAssetManagementSnmpService>().SaveOrUpdateMonSNMPOidSetting(Setting);
			if (result.IsError)
			{
				// On failure the error is shown and the dialog stays open with the user's input
				// intact.
				_messageManager.ShowError(result.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
				WaitContent = LocalizedStrings.LadeDaten_;
				IsLoading = false;
				return;
			}

			// The DTO returned by the service replaces Setting before the dialog closes with true.
			Setting = result.Data;

			WaitContent = LocalizedStrings.LadeDaten_;
			IsLoading = false;

			await TryCloseAsync(true);
		}

		public void Cancel()
		{
			// Closes with false and does not await the returned task.
			TryCloseAsync(false);
		}

		private void AddReturnValue()
		{
			// Adds a row using whatever the two input fields hold, including empty text, and then
			// clears them for the next entry.
			ReturnValues.Add(new MonSNMPOidSettingReturnValueDTO() { Value = ReturnValue, Description = ReturnValueDescription });
			ReturnValue = string.Empty;
			ReturnValueDescription = string.Empty;
		}

		private void RemoveReturnValue()
		{
			ReturnValues.Remove(SelectedReturnValue);
			SelectedReturnValue = null;
		}

		private bool CanAddNewOidToFunction()
		{
			return SelectedEntry != null;
		}

		private void AddNewOidToFunction()
		{
			// Adds the same object that appears in Entrys, not a copy, and does not check for
			// duplicates. It then selects that object and empties the picker.
			FunctionOidList.Add(SelectedEntry);
			SelectedFunctionOid = SelectedEntry;
			ClearEntrys();
		}

		private bool CanRemoveOidFunction()
		{
			return SelectedFunctionOid != null;
		}

		private void RemoveOidFunction()
		{
			FunctionOidList.Remove(SelectedFunctionOid);
			SelectedFunctionOid = null;
		}

		private bool CanRegexTest()
		{
			return string.IsNullOrEmpty(RegexExpressionTest) == false && string.IsNullOrEmpty(RegexExpressionOidTest) == false;
		}

		/// <summary>
		/// The pattern is compiled exactly as typed, and a pattern .NET cannot parse throws
		/// ArgumentException from the constructor. For example, the pattern \d+ run against "12 of
		/// 34" produces "1234".
		/// </summary>
		private void RegexTest()
		{
			var regex = new Regex(RegexExpressionTest);
			var result = regex.Matches(RegexExpressionOidTest);

			if (result.Count > 0)
			{
				RegexExpressionOidTestResult = string.Empty;
				foreach (Match match in result)
				{
					// Matches are joined with no separator and replace the text previously in
					// the result field.
					RegexExpressionOidTestResult += match.Value;
				}
			}
			else
			{
				// This text is used only when there are zero matches.
				RegexExpressionOidTestResult = LocalizedStrings.SNMPOidSettingEntryViewModel_RegexTest_KeineErgebnisse;
			}
		}

		private void RegexSelect()
		{
			// Moves the tested pattern into the setting's RegexExpression and clears all three
			// tester fields.
			RegexExpression = RegexExpressionTest;
			RegexExpressionTest = string.Empty;
			RegexExpressionOidTest = string.Empty;
			RegexExpressionOidTestResult = string.Empty;
		}

		private void SetEntrys()
		{
			// Entrys is emptied first, so a tree item of any other type leaves the picker empty.
			ClearEntrys();

			if (SelectedTreeItem is SnmpDeviceTreeItemViewModel deviceTreeItemViewModel)
			{
				// Entries of type Function are left out, so a function cannot list another
				// function as one of its OIDs.
				Entrys.AddRange(deviceTreeItemViewModel.Device.MonSNMPOidSettings.Where(x => x.Type != MonSNMPOidTypeKind.Function));
			}

			if (SelectedTreeItem is SnmpProviderTreeItemViewModel providerTreeItemViewModel)
			{
				// The foreach casts each child to SnmpDeviceTreeItemViewModel, so a child of
				// another type throws InvalidCastException. The entries of all devices are
				// concatenated in the order of the children.
				foreach (SnmpDeviceTreeItemViewModel provider in providerTreeItemViewModel.Children)
				{
					Entrys.AddRange(provider.Device.MonSNMPOidSettings.Where(x => x.Type != MonSNMPOidTypeKind.Function));
				}
			}
		}

		public void ClearEntrys()
		{
			Entrys.Clear();
			SelectedEntry = null;
		}
        #endregion

		#region Oidtester

		/// <summary>
		/// Takes the OID.
		/// </summary>
		private void TakeOID()
		{
			// Accepts the tested OID and then resets the tester, which sets OidCheckString back to
			// the Oid just taken.
			Oid = OidCheckString;
			ResetOIDCheck();
		}

		/// <summary>
		/// Resets the OID check.
		/// </summary>
		public void ResetOIDCheck()
		{
			// Every choice list falls back to its first entry, and the community string is
			// restored from CommunityStringTemp. IpAddress, Port and all credentials are cleared.
			OidCheckString = Oid;
			IpAddress = string.Empty;
			Port = string.Empty;
			SelectedSNMPVersion = SNMPVersions.First().Key;
			Username = string.Empty;
			Password = string.Empty;
			CommunityString = CommunityStringTemp;
			SecurityName = string.Empty;
			AuthSecret = string.Empty;
			PrivSecret = string.Empty;
			AuthenticationType = AuthenticationTypes.First().Key;
			AuthenticationDigest = AuthenticationDigestsList.First().Key;
			PrivacyProtocol = PrivacyProtocolsList.First().Key;
			OidCheckResult = string.Empty;
		}

		/// <summary>
		/// Checks the OID.
		/// </summary>
		public void CheckOID()
		{
			// Sends one SNMP GET for the current Oid and shows the graded result in
			// OidCheckResult. Any exception, such as a bad address, a non-numeric port or a
			// timeout, ends up in the catch block and is shown as an error message.
			try
			{
				var inputList = new List<SNMPCheckOidRequest>();
				var inputObj = new SNMPCheckOidRequest();
				// The request is graded with the LowerHigher operator, using the localized texts
				// from LangResources as its thresholds rather than the values entered in the form.
				inputObj.Settings = new MonSNMPOidSettingDTO
				{
					Oid = Oid,
					Operator = MonSNMPCheckOperatorKind.LowerHigher,
					ErrorValue = LangResources.SNMPDevice_Snmp_Error,
					OkValue = LangResources.SNMPDevice_Snmp_Ok,
					WarningValue = LangResources.SNMPDevice_Snmp_Warning,
				};

				inputList.Add(inputObj);
				// The arguments to UdpTarget are the peer address, the port (161 when the field is
				// empty), a timeout of 2000 ms and 1 retry.
				var target = new UdpTarget((System.Net.IPAddress)new IpAddress(IpAddress), string.IsNullOrEmpty(Port) ? 161 : int.Parse(Port), 2000, 1);
				var pdu = new Pdu(PduType.Get);
				foreach (var oidEntry in inputList)
				{
					pdu.VbList.Add(new Oid(oidEntry.Settings.Oid));
				}

				var result = new SNMPCheckOutput();
				result.OidResults = new List<SNMPOidResult>();
				SnmpSharpNet.IAgentParameters agentParameters;

				// Only V3 uses user-based security. Versions 1 and 2 go through AgentParameters
				// with the community string.
				if(SelectedSNMPVersion == SNMPVersion.V3)
				{
					var v3Parameter = new SecureAgentParameters();
					// An authentication type not covered by these cases leaves v3Parameter exactly
					// as it was constructed.
					switch (AuthenticationType)
					{
						case V3AuthenticationType.NoAuthNoPriv:
							v3Parameter.noAuthNoPriv(SecurityName);
							break;

						case V3AuthenticationType.AuthNoPriv:
							v3Parameter.authNoPriv(SecurityName, GetAuthenticationDigests(AuthenticationDigest), AuthSecret);
							break;

						case V3AuthenticationType.AuthPriv:
							v3Parameter.authPriv(SecurityName, GetAuthenticationDigests(AuthenticationDigest), AuthSecret, GetPrivacyProtocols(PrivacyProtocol), PrivSecret);
							break;
					}
					agentParameters = v3Parameter;
				}
				else
				{
					agentParameters = new AgentParameters(GetSnmpVersion(SelectedSNMPVersion), new OctetString(CommunityString));
				}

				var resultValue = target.Request(pdu, agentParameters);

				var resultValues = new List<CheckResult>();
				// Each returned variable is recorded in result.OidResults, but only the aggregate
				// grade is shown. The request is matched to a variable by comparing OID strings
				// exactly, and when no request matches, GetCheckResult receives null and returns
				// Ok.
				foreach (var vbResult in resultValue.Pdu.VbList)
				{
					result.OidResults.Add(new SNMPOidResult() { Oid = vbResult.Oid.ToString(), RawResult = vbResult.Value.ToString() });
					resultValues.Add(GetCheckResult(vbResult.Value.ToString(), inputList.FirstOrDefault(x => x.Settings.Oid == vbResult.Oid.ToString())));
				}

				// Failed outranks Warning, which outranks Ok. Unknown is not checked for, so a
				// reading graded Unknown leaves the aggregate at Ok.
				var output = CheckResult.Ok;
				if (resultValues.Any(x => x == CheckResult.Failed))
				{
					output = CheckResult.Failed;
				}
				else if (resultValues.Any(x => x == CheckResult.Warning))
				{
					output = CheckResult.Warning;
				}

				OidCheckResult = output.ToString();
			}
			catch (Exception ex)
			{
				_messageManager.ShowError(ex.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Gets the check result.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="input">The input.</param>
		private CheckResult GetCheckResult(string result, SNMPCheckOidRequest input)
		{
			// Grades a raw SNMP value against the comma-separated thresholds of the request; a
			// null request counts as Ok.
			if (input == null)
			{
				return CheckResult.Ok;
			}

			// The regex takes the first number that is not part of a dotted sequence. For example,
			// "Temp 42.5 C" gives 42.5, while "1.3.6" gives no match. A failed parse leaves
			// resultValue at 0.
			var regExResult = Regex.Match(result, @"(?<!\.)[0-9]+(\.[0-9]+)?(?!\.[0-9])");
			decimal.TryParse(regExResult.Value, out decimal resultValue);

			// Boolean compares the raw result string, not the extracted number, for exact equality
			// with each comma-separated item. The lists are checked in the order error, warning,
			// ok. Items are not trimmed, so "1, 2" only matches " 2" with its leading space.
			if (input.Settings.Operator == MonSNMPCheckOperatorKind.Boolean)
			{
				if (input.Settings.ErrorValue.Split(',').Contains(result))
				{
					return CheckResult.Failed;
				}

				if (input.Settings.WarningValue.Split(',').Contains(result))
				{
					return CheckResult.Warning;
				}

				if (input.Settings.OkValue.Split(',').Contains(result))
				{
					return CheckResult.Ok;
				}

				return CheckResult.Unknown;
			}
			else if (input.Settings.Operator == MonSNMPCheckOperatorKind.HigherLower)
			{
				var errorValues = input.Settings.ErrorValue.Split(',').ToList();
				foreach (var errorValue in errorValues)
				{
					if (decimal.TryParse(errorValue, out decimal resultErrorValue))
					{
						if (resultValue >= resultErrorValue)
						{
							return CheckResult.Failed;
						}
					}
				}

				var okValues = input.Settings.OkValue.Split(',').ToList();
				foreach (var okValue in okValues)
				{
					if (decimal.TryParse(okValue, out decimal resultOkValue))
					{
						if (resultValue <= resultOkValue)
						{
							return CheckResult.Ok;
						}
					}
				}

				return CheckResult.Warning;
			}
			else if (input.Settings.Operator == MonSNMPCheckOperatorKind.LowerHigher)
			{
				var errorValues = input.Settings.ErrorValue.Split(',').ToList();
				foreach (var errorValue in errorValues)
				{
					if (decimal.TryParse(errorValue, out decimal resultErrorValue))
					{
						if (resultValue <= resultErrorValue)
						{
							return CheckResult.Failed;
						}
					}
				}

				var okValues = input.Settings.OkValue.Split(',').ToList();
				foreach (var okValue in okValues)
				{
					if (decimal.TryParse(okValue, out decimal resultOkValue))
					{
						if (resultValue >= resultOkValue)
						{
							return CheckResult.Ok;
						}
					}
				}

				return CheckResult.Warning;
			}

			// Any other operator gives Unknown.
			return CheckResult.Unknown;
		}

		/// <summary>
		/// Gets the SNMP version
		/// </summary>
		private SnmpVersion GetSnmpVersion(SNMPVersion inputSnmpVersion)
		{
			// Maps the UI version enum onto the SnmpSharpNet version enum, falling back to Ver1
			// for unlisted values. CheckOID calls it only for non-V3 requests.
			switch (inputSnmpVersion)
			{
				case SNMPVersion.V1:
					return SnmpVersion.Ver1;
				case SNMPVersion.V2:
					return SnmpVersion.Ver2;
				case SNMPVersion.V3:
					return SnmpVersion.Ver3;
				default:
					return SnmpVersion.Ver1;
			}
		}

		/// <summary>
		/// Gets the authentication digest type
		/// </summary>
		private AuthenticationDigests GetAuthenticationDigests(V3AuthenticationDigest authenticationDigest)
		{
			// Unlisted digests map to None.
			switch (authenticationDigest)
			{
				case V3AuthenticationDigest.None:
					return AuthenticationDigests.None;
				case V3AuthenticationDigest.MD5:
					return AuthenticationDigests.MD5;
				case V3AuthenticationDigest.SHA1:
					return AuthenticationDigests.SHA1;
				default:
					return AuthenticationDigests.None;
			}
		}

		/// <summary>
		/// Gets the privacy protocol
		/// </summary>
		private PrivacyProtocols GetPrivacyProtocols(V3PrivacyProtocols privacyProtocols)
		{
			// AES and AES128 both map to AES128. Unlisted protocols map to None.
			switch (privacyProtocols)
			{
				case V3PrivacyProtocols.AES:
					return PrivacyProtocols.AES128;
				case V3PrivacyProtocols.DES:
					return PrivacyProtocols.DES;
				case V3PrivacyProtocols.TripleDES:
					return PrivacyProtocols.TripleDES;
				case V3PrivacyProtocols.AES128:
					return PrivacyProtocols.AES128;
				case V3PrivacyProtocols.AES192:
					return PrivacyProtocols.AES192;
				case V3PrivacyProtocols.AES256:
					return PrivacyProtocols.AES256;
				default:
					return PrivacyProtocols.None;
			}
		}

        #endregion
    }
}
