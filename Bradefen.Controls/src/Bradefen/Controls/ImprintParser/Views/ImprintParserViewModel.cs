/*
 * Turns free-form imprint text into editable contact fields for a view. The constructor wires a
 * regex-only parser into a DelayedAction, seeds empty strings and picks a default country. When
 * ParseImprint runs, the parser's Contact result is split into one list per option type, and the
 * first entry of each list is preselected. Choosing an address or a person copies its parts into
 * the flat bindable fields. ParseImprint then raises two events by direct invocation, so both
 * handlers have to be attached before any parse runs.
 */
using Bradefen.Core.ImprintParser;
using Bradefen.Core.ImprintParser.DataModel;
using Bradefen.Core.Utils;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradefen.Controls.ImprintParser.Views
{
  /// <summary>
  /// Bindable view model whose setters raise change notifications through SetProperty, so the view
  /// sees both parsed results and user edits.
  /// </summary>
  public class ImprintParserViewModel : BindableBase
  {
    Core.ImprintParser.ImprintParser _parser;

    string _imprint;
    Contact _parsedContactData;
    List<string> _parsedEmailList;
    List<string> _parsedWebsiteList;
    List<string> _parsedPhoneList;
    List<string> _parsedFaxList;

    ContactAddress _selectedContactAddress;
    ContactPerson _selectedContactPerson;

    string _selectedClientName;

    /// <summary>
    /// Public delegate fields raised at the end of ParseImprint: the focus request first, then the
    /// completion notice.
    /// </summary>
    public EventHandler SetFocusToImprintTextEdit;
    public EventHandler FinishedImprintParsing;

    public ImprintParserViewModel(IList<ContactSalutationDTO> salutations, IList<CountryDTO> countries)
    {
      _parser = new ImprintParserRegexOnly();
      // ParseImprint is private, so callers start a parse only through this wrapper.
      DelayedParseImprint = new DelayedAction(ParseImprint);

      // These strings start out empty rather than null; the other text fields stay null until they
      // are set.
      Imprint = "";
      CityPostcode = "";
      StreetNumber = "";

      SalutationList = salutations;
      CountryList = countries;

      // Prefers the first country flagged Default and otherwise falls back to the first entry. For
      // the list [A, B(Default), C(Default)] this picks B. An empty list leaves Country null.
      CountryDTO defaultCountry = CountryList.FirstOrDefault((CountryDTO country) => { return country.Default; });
      Country = defaultCountry != null ? defaultCountry : CountryList.FirstOrDefault();
    }

    public DelayedAction DelayedParseImprint { get; private set; }

    public string Imprint
    {
      get => _imprint;
      set => SetProperty(ref _imprint, value, nameof(Imprint));
    }
    public Contact ParsedContactData
    {
      get => _parsedContactData;
      private set => SetProperty(ref _parsedContactData, value, nameof(ParsedContactData));
    }
    public List<string> ParsedEmailList
    {
      get => _parsedEmailList;
      private set => SetProperty(ref _parsedEmailList, value, nameof(ParsedEmailList));
    }
    public List<string> ParsedWebsiteList
    {
      get => _parsedWebsiteList;
      private set => SetProperty(ref _parsedWebsiteList, value, nameof(ParsedWebsiteList));
    }
    public List<string> ParsedPhoneList
    {
      get => _parsedPhoneList;
      private set => SetProperty(ref _parsedPhoneList, value, nameof(ParsedPhoneList));
    }
    public List<string> ParsedFaxList
    {
      get => _parsedFaxList;
      private set => SetProperty(ref _parsedFaxList, value, nameof(ParsedFaxList));
    }

    string _clientName;
    public string ClientName
    {
      get => _clientName;
      set => SetProperty(ref _clientName, value, nameof(ClientName));
    }
    public string SelectedClientName
    {
      get => _selectedClientName;
      set => SetProperty(ref _selectedClientName, value, nameof(SelectedClientName));
    }

    ContactSalutationDTO _salutation;
    public ContactSalutationDTO Salutation
    {
      get => _salutation;
      set => SetProperty(ref _salutation, value, nameof(Salutation));
    }
    public IList<ContactSalutationDTO> SalutationList { get; private set; }

    string _firstName;
    public string Firstname
    {
      get => _firstName;
      set => SetProperty(ref _firstName, value, nameof(Firstname));
    }
    string _lastName;
    public string Lastname
    {
      get => _lastName;
      set => SetProperty(ref _lastName, value, nameof(Lastname));
    }

    string _streetName;
    public string StreetName
    {
      get => _streetName;
      set => SetProperty(ref _streetName, value, nameof(StreetName));
    }

    string _streetNumber;
    public string StreetNumber
    {
      get => _streetNumber;
      set => SetProperty(ref _streetNumber, value, nameof(StreetNumber));
    }

    string _cityPostcode;
    public string CityPostcode
    {
      get => _cityPostcode;
      set => SetProperty(ref _cityPostcode, value, nameof(CityPostcode));
    }

    string _cityName;
    public string CityName
    {
      get => _cityName;
      set => SetProperty(ref _cityName, value, nameof(CityName));
    }

    CountryDTO _country;
    public CountryDTO Country
    {
      get => _country;
      set => SetProperty(ref _country, value, nameof(Country));
    }
    public IList<CountryDTO> CountryList { get; private set; }

    string _email;
    public string SelectedEmail
    {
      get => _email;
      set => SetProperty(ref _email, value, nameof(SelectedEmail));
    }

    string _website;
    public string SelectedWebsite
    {
      get => _website;
      set => SetProperty(ref _website, value, nameof(SelectedWebsite));
    }

    string _phone;
    public string SelectedPhone
    {
      get => _phone;
      set => SetProperty(ref _phone, value, nameof(SelectedPhone));
    }

    string _fax;
    public string SelectedFax
    {
      get => _fax;
      set => SetProperty(ref _fax, value, nameof(SelectedFax));
    }

    public ContactAddress SelectedContactAddress
    {
      get => _selectedContactAddress;
      set
      {
        // The field copies below run on every assignment, even when SetProperty reports no change,
        // so re-selecting the same address overwrites any manual edits to the street and city
        // fields. A null value sets all four fields to null.
        SetProperty(ref _selectedContactAddress, value, nameof(SelectedContactAddress));
        StreetName = value?.StreetName;
        StreetNumber = value?.StreetNumber;
        CityName = value?.CityName;
        CityPostcode = value?.CityPostcode;
      }
    }
    public ContactPerson SelectedContactPerson
    {
      get => _selectedContactPerson;
      set
      {
        // As with the address, assigning a person always rewrites Firstname and Lastname, and a
        // null value sets both to null.
        SetProperty(ref _selectedContactPerson, value, nameof(SelectedContactPerson));
        Firstname = value?.Firstname;
        Lastname = value?.Lastname;
      }
    }

    void ParseImprint()
    {
      // Parses whatever Imprint holds at the moment the delayed action fires.
      Contact parsedData = _parser.ParseImprint(Imprint);

      ParsedContactData = parsedData;
      // Each list keeps the parser's order for one option type. FirstOrDefault preselects its
      // first value, or null when that type was not found.
      ParsedEmailList = ParsedContactData.ContactOptions.Where((ContactOption co) => co.Type == ContactOptionType.Email).Select((ContactOption co) => co.Value).ToList();
      SelectedEmail = ParsedEmailList.FirstOrDefault();

      ParsedWebsiteList = ParsedContactData.ContactOptions.Where((ContactOption co) => co.Type == ContactOptionType.Website).Select((ContactOption co) => co.Value).ToList();
      SelectedWebsite = ParsedWebsiteList.FirstOrDefault();

      ParsedFaxList = ParsedContactData.ContactOptions.Where((ContactOption co) => co.Type == ContactOptionType.Fax).Select((ContactOption co) => co.Value).ToList();
      SelectedFax = ParsedFaxList.FirstOrDefault();

      // Mobile and office numbers share a single list, interleaved in the order the parser
      // returned them. For options [Office X, Mobile Y], the list is [X, Y] and X is preselected.
      ParsedPhoneList = ParsedContactData.ContactOptions.Where((ContactOption co) => co.Type == ContactOptionType.PhoneMobile || co.Type == ContactOptionType.PhoneOffice).Select((ContactOption co) => co.Value).ToList();
      SelectedPhone = ParsedPhoneList.FirstOrDefault();

      // The free-text ClientName is cleared, while SelectedClientName takes the first parsed name,
      // or null if none was found.
      ClientName = string.Empty;
      SelectedClientName = ParsedContactData.ClientNames.FirstOrDefault();
      // These assignments go through the setters above, so the name, street and city fields refill
      // from the first parsed person and address, or are set to null when none were found.
      SelectedContactPerson = ParsedContactData.Persons.FirstOrDefault();
      SelectedContactAddress = ParsedContactData.Addresses.FirstOrDefault();

      // The focus request is raised before the completion notice, so handlers of
      // FinishedImprintParsing run after focus has been requested.
      SetFocusToImprintTextEdit(this, EventArgs.Empty);
      FinishedImprintParsing(this, EventArgs.Empty);
    }
  }
}
