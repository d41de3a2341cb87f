using System;
using System.Linq;
using System.Text.RegularExpressions;
using Bradefen.Core.ImprintParser.DataModel;

namespace Bradefen.Core.ImprintParser {
	/// <summary>
	/// Finds the candidates line by line with regular expressions only.
	/// </summary>
	public class ImprintParserRegexOnly : ImprintParser {
		static readonly Regex Email = new Regex(@"[\w.+-]+@[\w-]+(\.[\w-]+)+");
		static readonly Regex Website = new Regex(@"(https?://|www\.)[^\s,;]+", RegexOptions.IgnoreCase);
		static readonly Regex Phone = new Regex(@"\+?\(?\d[\d\s/().-]{4,}\d");
		static readonly Regex Street = new Regex(@"^(?<name>[^\d,]*[^\d\s,])\s+(?<number>\d+\s?[a-zA-Z]?(\s?-\s?\d+[a-zA-Z]?)?)\s*(,|$)");
		static readonly Regex City = new Regex(@"(^|,\s*)(?<postcode>\d{4,5})\s+(?<city>[^\d,]+?)\s*$");
		static readonly Regex PersonLine = new Regex(@"(Geschäftsführ\w*|Inhaber\w*|Vertreten durch|Vorstand)\s*:?\s*(?<names>.+)$", RegexOptions.IgnoreCase);
		static readonly Regex LegalForm = new Regex(@"\b(GmbH|AG|KG|UG|OHG|GbR|e\.\s?K\.|e\.\s?V\.|Ltd\.?|Inc\.?|mbH)\b");

		public override Contact ParseImprint(string imprint) {
			var contact = new Contact();
			var lines = (imprint ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(f => f.Trim()).Where(f => f.Length > 0).ToList();

			for (int i = 0; i < lines.Count; i++) {
				string line = lines[i];
				foreach (Match match in Email.Matches(line)) {
					AddOption(contact, ContactOptionType.Email, match.Value);
				}
				foreach (Match match in Website.Matches(line)) {
					AddOption(contact, ContactOptionType.Website, match.Value);
				}
				// Numbers are read only from lines without an email address, so its digits are not taken.
				Match phone = Email.IsMatch(line) ? Match.Empty : Phone.Match(line);
				if (phone.Success && !City.IsMatch(line)) {
					AddOption(contact, PhoneType(line), phone.Value.Trim());
				}

				Match person = PersonLine.Match(line);
				if (person.Success) {
					foreach (string name in Regex.Split(person.Groups["names"].Value, @",|\bund\b|&")) {
						var parts = name.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						if (parts.Length >= 2) {
							contact.Persons.Add(new ContactPerson { Firstname = string.Join(" ", parts.Take(parts.Length - 1)), Lastname = parts.Last() });
						}
					}
					continue;
				}

				Match city = City.Match(line);
				if (city.Success) {
					// The street stands on the same line before the postcode, or on the line above.
					Match street = Street.Match(line);
					if (!street.Success && i > 0) {
						street = Street.Match(lines[i - 1]);
					}
					contact.Addresses.Add(new ContactAddress {
						StreetName = street.Success ? street.Groups["name"].Value.Trim() : null,
						StreetNumber = street.Success ? street.Groups["number"].Value.Trim() : null,
						CityPostcode = city.Groups["postcode"].Value,
						CityName = city.Groups["city"].Value.Trim()
					});
					continue;
				}

				if (LegalForm.IsMatch(line) && !contact.ClientNames.Contains(line)) {
					contact.ClientNames.Add(line);
				}
			}

			// Without a legal form, the first line of an imprint is usually the company name.
			if (contact.ClientNames.Count == 0 && lines.Count > 0) {
				contact.ClientNames.Add(lines[0]);
			}
			return contact;
		}

		static ContactOptionType PhoneType(string line) {
			if (Regex.IsMatch(line, @"\bFax", RegexOptions.IgnoreCase)) {
				return ContactOptionType.Fax;
			}
			if (Regex.IsMatch(line, @"\b(Mobil|Handy|Mobile)", RegexOptions.IgnoreCase)) {
				return ContactOptionType.PhoneMobile;
			}
			return ContactOptionType.PhoneOffice;
		}

		static void AddOption(Contact contact, ContactOptionType type, string value) {
			if (!contact.ContactOptions.Any(f => f.Type == type && f.Value == value)) {
				contact.ContactOptions.Add(new ContactOption { Type = type, Value = value });
			}
		}
	}
}
