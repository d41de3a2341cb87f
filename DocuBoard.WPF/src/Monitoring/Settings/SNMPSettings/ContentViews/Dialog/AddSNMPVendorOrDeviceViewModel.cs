/*
 * Backs a dialog that creates or edits either one SNMP vendor or one SNMP device. The constructor
 * overload decides which DTO is held and sets the title. In change mode it also copies that DTO's
 * fields into the editable properties. The default community field is shown only for vendors. Save
 * writes the edited properties back onto the DTO that is set, sends it to the SNMP service
 * resolved from the IoC container, reports any error and keeps the returned data, then closes the
 * dialog with true. Cancel closes it with false.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog
{
    public class AddSNMPVendorOrDeviceViewModel : Screen
    {
        #region Private Members

        private bool _isLoading;
        private string _waitContent;
        private bool _showDefaultCommunity;
        private MonSNMPOidVendorDTO _vendor;
        private MonSNMPOidDeviceDTO _device;
        private string _name;
        private string _shortSign;
        private string _defaulltComunity;
        private string _comment;

        private byte[] _image;

        #endregion

        #region Construction

        /// <summary>
        /// Both DTO overloads run this constructor first through this(), so the wait text and the
        /// two commands exist before any DTO is assigned.
        /// </summary>
        public AddSNMPVendorOrDeviceViewModel()
        {
            WaitContent = LocalizedStrings.AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_LadeDialog;
            IsLoading = false;
            ShowDefaultCommunity = false;
            InitiateCommands();
        }

        /// <summary>
        /// When change is false, the editable properties stay null and only the given vendor object
        /// is kept; Save later fills that object from the properties.
        /// </summary>
        public AddSNMPVendorOrDeviceViewModel(MonSNMPOidVendorDTO vendor, bool change = false) : this()
        {
            DisplayName = change
                ? LocalizedStrings.AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_ProviderÄndern
                : LocalizedStrings.AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_ProviderHinzufügen;
            ShowDefaultCommunity = true;
            Vendor = vendor;
            // Prefills the dialog with the vendor's current values, so Vendor must not be null in
            // change mode or these member reads fail.
            if (change)
            {
                Name = Vendor.Name;
                ShortSign = Vendor.ShortSign;
                DefaulltComunity = Vendor.DefaulltComunity;
                Image = Vendor.Image;
                Comment = Vendor.Comment;
            }
        }

        public AddSNMPVendorOrDeviceViewModel(MonSNMPOidDeviceDTO device, bool change = false) : this()
        {
            DisplayName = change
                ? LocalizedStrings.AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_GerätÄndern
                : LocalizedStrings.AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_GerätHinzufügen;
            ShowDefaultCommunity = false;
            Device = device;
            // DefaulltComunity is not copied for devices, which matches the hidden community field
            // set just above.
            if (change)
            {
                Name = Device.Name;
                ShortSign = Device.ShortSign;
                Image = Device.Image;
                Comment = Device.Comment;
            }
        }

        #endregion

        #region Public Notifiable Properties

        public ICommand SaveCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value, nameof(IsLoading));
        }

        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value, nameof(WaitContent));
        }

        public bool ShowDefaultCommunity
        {
            get => _showDefaultCommunity;
            set => Set(ref _showDefaultCommunity, value, nameof(ShowDefaultCommunity));
        }

        public MonSNMPOidVendorDTO Vendor
        {
            get => _vendor;
            set => Set(ref _vendor, value, nameof(Vendor));
        }

        public MonSNMPOidDeviceDTO Device
        {
            get => _device;
            set => Set(ref _device, value, nameof(Device));
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value, nameof(Name));
        }

        public string ShortSign
        {
            get => _shortSign;
            set => Set(ref _shortSign, value, nameof(ShortSign));
        }

        public string DefaulltComunity
        {
            get => _defaulltComunity;
            set => Set(ref _defaulltComunity, value, nameof(DefaulltComunity));
        }

        public string Comment
        {
            get => _comment;
            set => Set(ref _comment, value, nameof(Comment));
        }
        
        public byte[] Image
        {
            get => _image;
            set => Set(ref _image, value, nameof(Image));
        }

        #endregion

        #region Private Methods

        private void InitiateCommands()
        {
            // CanSave is passed as the command's can-execute check, so saving is unavailable until
            // both Name and ShortSign are filled.
            SaveCommand = new AsyncCommand(Save, CanSave);
            CancelCommand = new DelegateCommand(Cancel);
        }

        #endregion

        #region Commands

        private bool CanSave()
        {
            // Only null or empty strings block saving; whitespace passes, e.g. Name " " with
            // ShortSign "X" can be saved.
            return !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(ShortSign);
        }

        public async Task Save()
        {
            IsLoading = true;
            // Each constructor sets only one of Vendor or Device, so in practice only one of the
            // two blocks below runs.
            if (Vendor != null)
            {
                WaitContent = LocalizedStrings.AddSNMPVendorOrDeviceViewModel_Save_SpeichereProvider;
                Vendor.Name = Name;
                Vendor.ShortSign = ShortSign;
                Vendor.DefaulltComunity = DefaulltComunity;
                Vendor.Image = Image;
                Vendor.Comment = Comment;
                var saveResult = await IoC.Get<IAssetManagementSnmpService>().SaveOrUpdateMonSNMPOidVendor(Vendor);
                if (saveResult.IsError)
                    IoC.Get<IMessageManager>().ShowError(saveResult.Message, LocalizedStrings.Generic_Error);

                // Vendor is replaced by saveResult.Data after the error check regardless of
                // IsError, so after saving it holds whatever object the service returned.
                Vendor = saveResult.Data;
            }
            if (Device != null)
            {
                WaitContent = LocalizedStrings.AddSNMPVendorOrDeviceViewModel_Save_SpeichereGerät;
                Device.Name = Name;
                Device.ShortSign = ShortSign;
                Device.Image = Image;
                Device.Comment = Comment;
                var saveResult = await IoC.Get<IAssetManagementSnmpService>().SaveOrUpdateMonSNMPOidDevice(Device);
                if (saveResult.IsError)
                    IoC.Get<IMessageManager>().ShowError(saveResult.Message, LocalizedStrings.Generic_Error);

                Device = saveResult.Data;
            }

            // Clears the loading state before closing; the true passed to TryCloseAsync is what
            // sets a save apart from Cancel's false.
            WaitContent = string.Empty;
            IsLoading = false;
            await TryCloseAsync(true);
        }

        public void Cancel()
        {
            // The close task is not awaited, so Cancel returns before the dialog has finished
            // closing.
            TryCloseAsync(false);
        }

        #endregion
    }
}
