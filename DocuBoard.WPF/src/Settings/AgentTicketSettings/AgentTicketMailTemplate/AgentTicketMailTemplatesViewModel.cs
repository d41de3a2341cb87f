/*
 * Screen for editing helpdesk mail templates fetched from IBradefenMailTemplateService. Initialize
 * loads the DTO list, keeps it in _templateDTOs, and turns each DTO whose ObjectI3D is 1 to 5 into
 * an AgentTicketMailTemplatesModel with a display name and a rich-text body. Selecting an option
 * copies its Body and Subject into the bound properties, and every edit to those properties is
 * written back into the selected model. SaveMailTemplates then copies each model's body and
 * subject onto the DTOs with the matching ObjectI3D and sends the whole list back in one request.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.MailTemplates.Helpers;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Mail.Templates;
using Bradefen.Interfaces;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Mail;
using DocuBoard.WPF.Helpers;
using TaldaLia.Bradefen.WebServices.Entities.Mail.Templates;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentTicketMailTemplate
{
    public class AgentTicketMailTemplatesViewModel : Screen
    {
        private readonly IBradefenMailTemplateService _bradefenMailTemplateService;
        private AgentTicketMailTemplatesModel _selectedTemplateOption;
        private string _body;
        private string _subject;
        private ObservableCollection<AgentTicketMailTemplatesModel> _templateOptions;
        /// <summary>
        /// Holds the DTO instances exactly as loaded. GetMailTemplateDTOs changes these same
        /// objects, so fields the editor never touches, such as Caption, go back to the service as
        /// they came.
        /// </summary>
        private List<MailTemplateDTO> _templateDTOs;

        public AgentTicketMailTemplatesViewModel(IBradefenMailTemplateService bradefenMailTemplateService)
        {
            _bradefenMailTemplateService = bradefenMailTemplateService;
        }

        public async Task Initialize()
        {
            await LoadMailTemplates();
        }

        private async Task LoadMailTemplates()
        {
            var mailTemplatesResponse = await _bradefenMailTemplateService.GetSBOHelpdeskMailTemplates();
            // On failure nothing is stored, so TemplateOptions and _templateDTOs stay null and a
            // later SaveMailTemplates returns success without calling the service.
            if (!mailTemplatesResponse.IsSuccess)
            {
                return;
            }

            // The DTO list is kept beside the display models so the save path can write edits back
            // into the original objects.
            _templateDTOs = mailTemplatesResponse.Data;
            CreateTemplateList(mailTemplatesResponse.Data);
        }

        private void CreateTemplateList(List<MailTemplateDTO> mailTemplates)
        {
            var templateOptions = new ObservableCollection<AgentTicketMailTemplatesModel>();

            foreach (var mailTemplate in mailTemplates)
            {
                // A DTO with no ObjectI3D, or with a value outside 1 to 5, gets no option, but it
                // stays in _templateDTOs and is saved as loaded.
                if (mailTemplate.ObjectI3D != null)
                {
                    // ObjectI3D picks the option's name and type, and GetMailTemplateDTOs uses the
                    // same mapping in reverse. For example, ObjectI3D 3 becomes TickedRejected,
                    // and TickedRejected edits are written back to every DTO with ObjectI3D 3.
                    switch (mailTemplate.ObjectI3D)
                    {
                        case 1:
                            // A null body is converted as an empty string by
                            // RichTextHelper.GetRichText; Subject and Caption are copied
                            // unchanged.
                            templateOptions.Add(new AgentTicketMailTemplatesModel
                            {
                                Name = Resources.LocalizedStrings.AgentTicketMailTemplate_AgentMail,
                                Type = AgentTicketMailTemplatesTypes.NewOpenTicket,
                                Body = RichTextHelper.GetRichText(mailTemplate.Body ?? string.Empty),
                                Subject = mailTemplate.Subject,
                                Caption = mailTemplate.Caption
                            });
                            break;
                        case 2:
                            templateOptions.Add(new AgentTicketMailTemplatesModel
                            {
                                Name = Resources.LocalizedStrings.AgentTicketMailTemplate_ReleaseTicket,
                                Type = AgentTicketMailTemplatesTypes.NewTicketForRelease,
                                Body = RichTextHelper.GetRichText(mailTemplate.Body ?? string.Empty),
                                Subject = mailTemplate.Subject,
                                Caption = mailTemplate.Caption
                            });
                            break;
                        case 3:
                            templateOptions.Add(new AgentTicketMailTemplatesModel
                            {
                                Name = Resources.LocalizedStrings.AgentTicketMailTemplate_TicketRejected,
                                Type = AgentTicketMailTemplatesTypes.TickedRejected,
                                Body = RichTextHelper.GetRichText(mailTemplate.Body ?? string.Empty),
                                Subject = mailTemplate.Subject,
                                Caption = mailTemplate.Caption
                            });
                            break;
                        case 4:
                            templateOptions.Add(new AgentTicketMailTemplatesModel
                            {
                                Name = Resources.LocalizedStrings.AgentTicketMailTemplate_TicketAccepted,
                                Type = AgentTicketMailTemplatesTypes.TickedReleased,
                                Body = RichTextHelper.GetRichText(mailTemplate.Body ?? string.Empty),
                                Subject = mailTemplate.Subject,
                                Caption = mailTemplate.Caption
                            });
                            break;
                        case 5:
                            templateOptions.Add(new AgentTicketMailTemplatesModel
                            {
                                Name = "Kunden-Mail bei Ticket Änderung",
                                Type = AgentTicketMailTemplatesTypes.CustomerChangedTicket,
                                Body = RichTextHelper.GetRichText(mailTemplate.Body ?? string.Empty),
                                Subject = mailTemplate.Subject,
                                Caption = mailTemplate.Caption
                            });
                            break;
                        default:
                            break;
                    }
                }
            }

            // Assigned through the property so the view is notified once, with the complete list.
            TemplateOptions = new ObservableCollection<AgentTicketMailTemplatesModel>(templateOptions);
        }

        public async Task<Result> SaveMailTemplates()
        {
            // A null list means loading never succeeded; that case counts as success with nothing
            // to save.
            var mailTemplateDtOs = GetMailTemplateDTOs();
            if (mailTemplateDtOs == null)
            {
                return Result.AsSuccess();
            }

            // Sends every loaded template, edited or not, in one request and passes the service's
            // result through to the caller.
            var result = await _bradefenMailTemplateService.SaveAllMailTemplates(new SaveAllMailTemplatesRequest
            {
                MailTemplates = mailTemplateDtOs
            });

            return result;
        }

        private List<MailTemplateDTO> GetMailTemplateDTOs()
        {
            // TemplateOptions stays null when loading failed, so the loop then runs over nothing.
            foreach (var templates in TemplateOptions.EmptyIfNull())
            {
                // Each type maps back to one ObjectI3D, and every DTO with that number receives
                // the model's current body and subject. That body is the GetRichText output plus
                // any edits made through the Body property.
                switch (templates.Type)
                {
                    case AgentTicketMailTemplatesTypes.NewOpenTicket:
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 1).ForEach(x => x.Body = templates.Body);
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 1).ForEach(x => x.Subject = templates.Subject);
                        break;

                    case AgentTicketMailTemplatesTypes.NewTicketForRelease:
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 2).ForEach(x => x.Body = templates.Body);
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 2).ForEach(x => x.Subject = templates.Subject);
                        break;

                    case AgentTicketMailTemplatesTypes.TickedRejected:
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 3).ForEach(x => x.Body = templates.Body);
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 3).ForEach(x => x.Subject = templates.Subject);
                        break;

                    case AgentTicketMailTemplatesTypes.TickedReleased:
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 4).ForEach(x => x.Body = templates.Body);
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 4).ForEach(x => x.Subject = templates.Subject);
                        break;

                    case AgentTicketMailTemplatesTypes.CustomerChangedTicket:
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 5).ForEach(x => x.Body = templates.Body);
                        _templateDTOs.EmptyIfNull().Where(x => x.ObjectI3D == 5).ForEach(x => x.Subject = templates.Subject);
                        break;
                }
            }

            // Returns the same list it just updated, or null when loading failed.
            return _templateDTOs;
        }

        public ObservableCollection<AgentTicketMailTemplatesModel> TemplateOptions
        {
            get => _templateOptions;
            set => Set(ref _templateOptions, value);
        }

        public AgentTicketMailTemplatesModel SelectedTemplateOption
        {
            get => _selectedTemplateOption;
            set
            {
                // Selecting the same option again does nothing, so there is no repeated
                // notification or copy.
                if (_selectedTemplateOption == value) return;
                _selectedTemplateOption = value;
                NotifyOfPropertyChange(nameof(SelectedTemplateOption));

                // Copies the option's text into the editor properties; their setters then write
                // the same values back into the newly selected model, leaving it unchanged.
                // Clearing the selection sets both fields to null.
                Body = _selectedTemplateOption?.Body;
                Subject = _selectedTemplateOption?.Subject;
            }
        }

        public string Body
        {
            get => _body;
            set
            {
                // Each edit is mirrored into the selected model, so switching options keeps edits
                // for every template in memory until SaveMailTemplates collects them.
                Set(ref _body, value);
                if (SelectedTemplateOption != null)
                {
                    SelectedTemplateOption.Body = _body;
                }
            }
        }

        public string Subject
        {
            get => _subject;
            set
            {
                // Mirrored into the selected model in the same way as Body.
                Set(ref _subject, value);
                if (SelectedTemplateOption != null)
                {
                    SelectedTemplateOption.Subject = _subject;
                }
            }
        }
    }
}
