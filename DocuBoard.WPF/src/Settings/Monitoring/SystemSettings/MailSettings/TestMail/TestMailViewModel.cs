/*
 * Drives the modal test-mail dialog opened by MailSettingsViewModel. SendTestMail builds a
 * SendMailRequest from the From and To fields, fetching the current settings from
 * IMailSettingsService and attaching them as OptionalSettings. It checks that the sender is an
 * allowed address before asking the service to send. For an unknown sender, it offers to add the
 * address to the stored settings instead of sending. The dialog is closed after each of these
 * outcomes.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.RestRequests;
using DevExpress.Mvvm;
using DocuBoard.BL.Mail;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MailSettings.TestMail
{
    public class TestMailViewModel : Screen
    {
        private MailSettingsViewModel _mailSettingsViewModel;
        private readonly IMailSettingsService _mailSettingsService;

        public TestMailViewModel(
            IMailSettingsService mailSettingsService,
            MailSettingsViewModel mailSettingsViewModel)
        {
            DisplayName = LocalizedStrings.TestMailViewModel_TestMailViewModel_SMTP_Test;
            _mailSettingsService = mailSettingsService;
            _mailSettingsViewModel = IoC.Get<MailSettingsViewModel>();
            InitiateCommands();
        }

        public string From { get; set; }
        public string To { get; set; }
        public ICommand SendMailCommand { get; set; }
        public ICommand AbortCommand { get; set; }

        private void InitiateCommands()
        {
            SendMailCommand = new AsyncCommand(SendTestMail);
            AbortCommand = new AsyncCommand(Abort);
        }

        public async Task<SendMailRequest> GetSendMailRequest()
        {
            var body = new MailBodyDTO
            {
                Text = LocalizedStrings.TestMailViewModel_GetSendMailRequest_Dies_ist_eine_autogenerierte_Email_zur_Überprüfung_der_SMTP_Funktionalität
            };

            var sendMailRequest = new SendMailRequest
            {
                MailFrom = From,
                Recipients = new[] { GetRecepient() },
                OptionalSettings = await GetMailSettings(),
                Body = body
            };

            return sendMailRequest;
        }

        public MailRecipientDTO GetRecepient()
        {
            // To serves as both display name and address, so the recipient is shown by its bare
            // address.
            var mailrecepient = new MailRecipientDTO()
            {
                DisplayName = To,
                RecipientAddress = To
            };
            return mailrecepient;
        }

        public async Task<MailSettingsDTO> GetMailSettings()
        {
            var mailSettingsResult = await _mailSettingsService.GetMailSettings();

            // A null Data, whatever the request outcome, yields an empty DTO rather than null.
            return mailSettingsResult.Data ?? new MailSettingsDTO();
        }

        public async Task SendTestMail()
        {
            var sendMailRequest = await GetSendMailRequest();
            // Uses the default exact string equality, so a different-case spelling of a listed
            // address counts as not allowed.
            if (!sendMailRequest.OptionalSettings.AllowedEmails.Contains(From))
            {
                IoC.Get<IMessageManager>().Show(LocalizedStrings
                    .TestMailViewModel_SendTestMail_Allowed_Mail_Error,
                    LocalizedStrings.Informations, MessageBoxButton.OK, MessageBoxImage.Error);

                var dialogResult = IoC.Get<IMessageManager>().Show(LocalizedStrings
                    .TestMailViewModel_SendTestMail_Wollen_Sie_die_E_Mail_Adresse__ +
                    From + LocalizedStrings
                        .TestMailViewModel_SendTestMail__zu_den_erlaubten_E_Mail_Adressen_hinzufügen_,
                    LocalizedStrings.Informations, MessageBoxButton.YesNo, MessageBoxImage.Question);

                // Neither answer sends the mail: No only closes the dialog, and Yes stores the
                // sender first. The user has to start the test again.
                if (dialogResult != MessageBoxResult.Yes)
                {
                    await TryCloseAsync(true);
                    return;
                }
                else
                {
                    // Adds the sender to the freshly fetched settings and writes them back.
                    // MailSettingsViewModel reloads after the dialog closes, so the new address
                    // then appears in its list.
                    sendMailRequest.OptionalSettings.AllowedEmails.Add(From);
                    await _mailSettingsService.UpdateMailSettings(sendMailRequest.OptionalSettings);
                    await TryCloseAsync(true);
                    return;
                }
            }

            var result = await _mailSettingsService.SendMail(sendMailRequest);

            if (result.IsSuccess)
            {
                IoC.Get<IMessageManager>().Show(LocalizedStrings
                    .TestMailViewModel_SendTestMail_E_Mail_erfolgreich_versendet,
                    LocalizedStrings.Informations, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                // On failure, the service's own message is shown as it is.
                IoC.Get<IMessageManager>().Show(result.Message,
                    LocalizedStrings.Informations, MessageBoxButton.OK, MessageBoxImage.None);
            }

            await TryCloseAsync(true);
        }

        public async Task Abort()
        {
            await TryCloseAsync(true);
        }
    }
}
