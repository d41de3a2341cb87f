/*
 * Turns a raw WHOIS reply into an AssetManagementCustomerDomainDTO. TrimWhoisResult finds the
 * reply's top-level domain, cuts lines away by a per-TLD rule and joins the kept lines into one
 * text. ParseInput splits that text back into non-empty lines, and GetDomainName reads the domain
 * name and builds technical contacts from lines matched by their labels. Values are taken from
 * "Label: value" lines by SplitInternal. The trimming helpers edit the record's Text list in
 * place, so the passed WhoisRecord is changed by the call.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.DomainWhois.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Whois;
using Whois.Domain;

namespace DocuBoard.BL.DomainWhois.Extensions
{
    public static class WhoisRecordExtensions
    {
        /// <summary>
        /// Each TLD case uses a fixed line rule: for COM only the first 59 lines are kept, and for
        /// AERO the first 18 lines are dropped. A TLD that parses to the enum but has no case of
        /// its own keeps every line.
        /// </summary>
        public static AssetManagementCustomerDomainDTO TrimWhoisResult(this WhoisRecord input)
        {
            AssetManagementCustomerDomainDTO assetManagementCustomerDomainDto = new();
            WhoisServerLookup wsl = new();
            StringBuilder result = new StringBuilder();

            TldTypes tldType = default(TldTypes);
            string currentTld = wsl.GetTld(input.Domain);
            // Enum.TryParse is called without ignoreCase, so the TLD is upper-cased to match the
            // upper-case members, e.g. "com" becomes COM.
            if (Enum.TryParse(currentTld.ToUpper(), out tldType))
            {
                switch (tldType)
                {
                    case TldTypes.AERO:
                        result = CleanRange(input.Text, 0, 18);
                        break;
                    case TldTypes.AF:
                        result = CleanAfter(input.Text, 57);
                        break;
                    case TldTypes.BIZ:
                        result = CleanAfter(input.Text, 66);
                        break;
                    case TldTypes.COM:
                        result = CleanAfter(input.Text, 59);
                        break;
                    case TldTypes.CA:
                    case TldTypes.DE:
                        // Only lines that begin with the prefix are dropped; every other line is
                        // kept in its order.
                        result = CleanInput(input.Text, "%");
                        break;
                    case TldTypes.DK:
                        result = CleanInput(input.Text, "[");
                        break;
                    case TldTypes.EDU:
                        result = CleanRange(input.Text, 0, 26);
                        break;
                    case TldTypes.FR:
                        // The prefix here is "%%", so a line that starts with a single "%" is
                        // kept.
                        result = CleanInput(input.Text, "%%");
                        break;
                    case TldTypes.IT:
                        result = CleanRange(input.Text, 0, 8);
                        break;
                    case TldTypes.IN:
                    case TldTypes.NET:
                        result = CleanRange(input.Text, 0, 2);
                        break;
                    case TldTypes.ORG:
                        result = CleanAfter(input.Text, 68);
                        break;
                    default:
                        result = CleanInput(input.Text);
                        break;
                }
            }
            else
            {
                // This message replaces the reply text and is parsed like it, so the returned DTO
                // holds only what GetDomainName can read from this one line.
                result.Append(String.Format("Support for {0} ({1}) cannot be determined", currentTld, tldType.GetType()));
            }

            assetManagementCustomerDomainDto = ParseInput(result.ToString());

            return assetManagementCustomerDomainDto;
        }

        private static StringBuilder CleanRange(ArrayList input, int start, int end)
        {
            StringBuilder result = new();

            input.RemoveRange(start, Math.Min(end, input.Count - start));
            result = CleanInput(input);

            return result;
        }

        private static StringBuilder CleanAfter(ArrayList input, int start)
        {
            StringBuilder result = new();

            if (input.Count > start)
            {
                input.RemoveRange(start, input.Count - start);
            }
            result = CleanInput(input);

            return result;
        }

        /// <summary>
        /// Joins the lines, each followed by Environment.NewLine. A non-blank remove drops every
        /// line that begins with it, while a blank or default value keeps all lines. The foreach
        /// casts each ArrayList element to string, so a non-string element would throw
        /// InvalidCastException.
        /// </summary>
        private static StringBuilder CleanInput(ArrayList input, string remove = "")
        {
            StringBuilder result = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(remove))
            {
                foreach (string line in input)
                {
                    if (!line.StartsWith(remove))
                    {
                        result.Append(line + Environment.NewLine);
                    }
                }
            }
            else
            {
                foreach (string line in input)
                {
                    result.Append(line + Environment.NewLine);
                }
            }

            return result;
        }

        private static AssetManagementCustomerDomainDTO ParseInput(string input)
        {
            AssetManagementCustomerDomainDTO assetManagementCustomerDomainDto = new();
            List<string> list = new List<string>();
            // Splitting on both the platform newline and a bare "\n" also breaks up entries that
            // carry "\n" inside them. RemoveEmptyEntries drops blank lines, so the label searches
            // see only text.
            string[] lines = input.Split(new string[2]
            {
                Environment.NewLine,
                "\n"
            }, StringSplitOptions.RemoveEmptyEntries);

            assetManagementCustomerDomainDto = GetDomainName(lines);

            return assetManagementCustomerDomainDto;
        }

        /// <summary>
        /// Prefers lines containing "Domain Name" and falls back to any line containing "Domain"
        /// only when there are none. Each matching line overwrites DomainName, so the last match
        /// wins. The contact lists are rebuilt from all lines on every pass and come out the same
        /// each time. With no matching line, the DTO is returned as newly constructed, with no
        /// contacts set.
        /// </summary>
        private static AssetManagementCustomerDomainDTO GetDomainName(string[] lines)
        {
            AssetManagementCustomerDomainDTO assetManagementCustomerDomainDto = new();
            IEnumerable<string> domainNameLines = lines.Where(x => x.Contains("Domain Name"));

            if (domainNameLines == null || domainNameLines.Count() == 0)
            {
                domainNameLines = lines.Where(x => x.Contains("Domain") || x.Contains("Domain Name"));
            }

            foreach (var line in domainNameLines)
            {
                assetManagementCustomerDomainDto.DomainName = SplitInternal(line);
                assetManagementCustomerDomainDto.IsActive = true;

                List<AssetManagementDomainContactDTO>? contactNames = GetContactName(lines, assetManagementCustomerDomainDto);
                List<AssetManagementDomainContactDTO>? contactEmails = GetContactEmail(lines, assetManagementCustomerDomainDto);
                List<AssetManagementDomainContactDTO>? contactPhones = GetContactPhone(lines);
                List<AssetManagementDomainContactDTO>? contactFax = GetContactFax(lines);

                // Each name is paired by position with the e-mail, phone and fax at the same
                // place; a list that is shorter, as the fax list often is, leaves that field empty.
                IEnumerable<AssetManagementDomainContactDTO> contactData = contactNames
                    .Select((n, i) => new AssetManagementDomainContactDTO() { ContactName = n.ContactName, ContactEmail = contactEmails.ElementAtOrDefault(i)?.ContactEmail, ContactPhone = contactPhones.ElementAtOrDefault(i)?.ContactPhone, ContactFax = contactFax.ElementAtOrDefault(i)?.ContactFax });

                // Assigned, not appended, so each loop pass replaces the contacts from the pass
                // before.
                assetManagementCustomerDomainDto.DomainContacts = contactData.ToArray();
            }

            return assetManagementCustomerDomainDto;
        }

        /// <summary>
        /// Collects names from two label styles, "Tech-Name" lines first and then "Technical
        /// Contact Name" lines. That order fixes each name's position, which GetDomainName uses to
        /// pair it with an e-mail, phone and fax. Only when neither style occurs does it fall back
        /// to any line containing "Tech-C" or "Technical Contact".
        /// </summary>
        private static List<AssetManagementDomainContactDTO> GetContactName(string[] lines, AssetManagementCustomerDomainDTO assetManagementCustomerDomainDto)
        {
            List<AssetManagementDomainContactDTO> domainContactListDto = new();
            IEnumerable<string> domainTechContactNames = lines.Where(x => x.Contains("Tech-Name"));
            IEnumerable<string> domainTechnicalContactNames = lines.Where(x => x.Contains("Technical Contact Name"));

            if (domainTechContactNames == null || domainTechContactNames.Count() == 0)
            {
                if (domainTechnicalContactNames == null || domainTechnicalContactNames.Count() == 0)
                {
                    // E.g. a reply whose only such line is "Tech-C: Hostmaster" gives one contact
                    // named "Hostmaster".
                    domainTechContactNames = lines.Where(x => x.Contains("Tech-C") || x.Contains("Technical Contact"));
                }
            }
            foreach (var line in domainTechContactNames)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactName = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            foreach (var line in domainTechnicalContactNames)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactName = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            return domainContactListDto;
        }

        /// <summary>
        /// Uses the same two label styles and order as GetContactName. With three "Tech-Email"
        /// lines and one "Technical Contact Email" line, the e-mails fill positions 0–2 and then 3.
        /// </summary>
        private static List<AssetManagementDomainContactDTO> GetContactEmail(string[] lines, AssetManagementCustomerDomainDTO assetManagementCustomerDomainDto)
        {
            List<AssetManagementDomainContactDTO> domainContactListDto = new();
            IEnumerable<string> domainTechContactEmails = lines.Where(x => x.Contains("Tech-Email"));
            IEnumerable<string> domainTechnicalContactEmails = lines.Where(x => x.Contains("Technical Contact Email"));

            if (domainTechContactEmails == null || domainTechContactEmails.Count() == 0)
            {
                if (domainTechnicalContactEmails == null || domainTechnicalContactEmails.Count() == 0)
                {
                    domainTechContactEmails = lines.Where(x => x.Contains("Tech-Email") || x.Contains("Technical Contact Email"));
                }
            }
            foreach (var line in domainTechContactEmails)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactEmail = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            foreach (var line in domainTechnicalContactEmails)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactEmail = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            return domainContactListDto;
        }

        /// <summary>
        /// Phone numbers are gathered in the same order. A reply with names but no phone labels
        /// yields an empty list, so every paired contact gets a null ContactPhone.
        /// </summary>
        private static List<AssetManagementDomainContactDTO> GetContactPhone(string[] lines)
        {
            List<AssetManagementDomainContactDTO> domainContactListDto = new();
            IEnumerable<string> domainTechContactPhones = lines.Where(x => x.Contains("Tech-Phone"));
            IEnumerable<string> domainTechnicalContactPhones = lines.Where(x => x.Contains("Technical Contact Phone"));

            if (domainTechContactPhones == null || domainTechContactPhones.Count() == 0)
            {
                if (domainTechnicalContactPhones == null || domainTechnicalContactPhones.Count() == 0)
                {
                    domainTechContactPhones = lines.Where(x => x.Contains("Tech-Phone") || x.Contains("Technical Contact Phone"));
                }
            }
            foreach (var line in domainTechContactPhones)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactPhone = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            foreach (var line in domainTechnicalContactPhones)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactPhone = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            return domainContactListDto;
        }

        /// <summary>
        /// Fax values follow the same two-label order as the other contact fields.
        /// </summary>
        private static List<AssetManagementDomainContactDTO> GetContactFax(string[] lines)
        {
            List<AssetManagementDomainContactDTO> domainContactListDto = new();
            IEnumerable<string> domainTechContactFax = lines.Where(x => x.Contains("Tech-Fax"));
            IEnumerable<string> domainTechnicalContactFax = lines.Where(x => x.Contains("Technical Contact Fax"));

            if (domainTechContactFax == null || domainTechContactFax.Count() == 0)
            {
                if (domainTechnicalContactFax == null || domainTechnicalContactFax.Count() == 0)
                {
                    domainTechContactFax = lines.Where(x => x.Contains("Tech-Fax") || x.Contains("Technical Contact Fax"));
                }
            }
            foreach (var line in domainTechContactFax)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactFax = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            foreach (var line in domainTechnicalContactFax)
            {
                AssetManagementDomainContactDTO contactDto = new AssetManagementDomainContactDTO();

                contactDto.ContactFax = SplitInternal(line);
                contactDto.IsActive = true;
                domainContactListDto.Add(contactDto);
            }

            return domainContactListDto;
        }

        /// <summary>
        /// Returns the text after the first colon, trimmed, e.g. "Tech-Name:  Hostmaster " gives
        /// "Hostmaster". Only the first colon splits, so a value that contains colons stays whole.
        /// A line with no colon gives an empty string, not null.
        /// </summary>
        private static string SplitInternal(string input)
        {
            int len = input.Length;
            int charIndex = input.IndexOf(':');

            if (charIndex > -1)
            {
                return input.Substring(charIndex + 1, len - charIndex - 1).Trim();
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
