/*
 * Wraps one installation token DTO as an editable row. The constructor copies the customer name
 * and expiry and looks up the site name in the given site list, and GetDto writes the edited
 * expiry back into the same DTO. UpdateTokenLifetimeViewModel uses Changed to pick the tokens it
 * saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.UpdateTokenLifetime
{
    public class UpdateTokenLifetimeModel: PropertyChangedBase
    {
        private DateTime _validUntil;
        private InstallationTokenInfoDTO _dto;

        public UpdateTokenLifetimeModel(InstallationTokenInfoDTO dto, List<CustomerSiteDTO> sites)
        {
            _dto = dto;
            CustomerName = dto.CustomerName;
            ValidUntil = dto.ValidUntil;
            // Without a site id the row shows the localized unknown text; with an id that matches
            // no site in the list, the name is null.
            CustomerSite = dto.CustomerSiteI3D.HasValue ? sites.FirstOrDefault(x => x.I3D == dto.CustomerSiteI3D)?.Name : LocalizedStrings.ParseOutput_ParseOutput_Unbekannt;
        }

        public InstallationTokenInfoDTO GetDto()
        {
            _dto.ValidUntil = ValidUntil;
            return _dto;
        }

        public string CustomerName { get; set; }
        public string CustomerSite { get; set; }

        public DateTime ValidUntil
        {
            get { return _validUntil; }
            set
            {
                if (value.Equals(_validUntil)) return;
                // The constructor's first assignment finds _validUntil still at DateTime.MinValue,
                // so it does not count as an edit. A later different date sets Changed, and
                // setting the same date again is ignored by the equality check.
                if(_validUntil != DateTime.MinValue)
                    Changed = true;
                _validUntil = value;
            }
        }

        public bool Changed { get; set; }
    }
}
