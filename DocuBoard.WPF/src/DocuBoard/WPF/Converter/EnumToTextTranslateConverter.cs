/*
 * Turns a value of the imported industry enum into a display label for WPF data bindings, in
 * English or German. Convert first checks that the bound value is of that enum type and reads the
 * thread's current culture once. A single switch then returns the first text of a pair when that
 * culture is exactly en-US, and the second, German text otherwise. Values the switch does not
 * list, other enums and non-enum values all drop to one fallback, which yields the enum member
 * name or the value itself. The converter keeps no state, so the order of calls does not matter,
 * and ConvertBack hands back null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bitdefender.Net.Contracts.Enums;

namespace DocuBoard.WPF.Converter {
  /// <summary>
  /// Implements the WPF IValueConverter contract, so a Binding can name it as its Converter,
  /// usually through a resource. The class declares no fields, so one instance can serve any number
  /// of bindings without one conversion influencing another.
  /// </summary>
  public class EnumToTextTranslateConverter : IValueConverter {
    /// <summary>
    /// Only the value argument is read. targetType and parameter are ignored, and the culture
    /// argument that WPF supplies (from ConverterCulture or the element's language) is not
    /// consulted either, because the language comes from CultureInfo.CurrentCulture below. The
    /// result is always a label string, the value passed in, a member name, or null.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // The type pattern matches only a boxed value of this exact enum type. Null, strings,
      // integers and members of other enums fail the test and skip straight to the fallback at the
      // end of the method. The pattern variable is named phoneType, but it holds the industry
      // value being converted.
      if (value is BitdefenderIndustryType phoneType) {
        // The culture is read on every call and compared as an exact, ordinal string, so only
        // en-US selects the first text of each pair. For example, en-GB, en-AU and de-DE all set
        // englishLanguage to false and get the German text. If CurrentCulture changes, only later
        // calls are affected; labels already on screen are not refreshed by this code.
        var englishLanguage = CultureInfo.CurrentCulture.Name == "en-US";

        // Each case is a braced block that returns, so control never passes from one case into
        // another, and there is no default branch. C# rejects two case labels with the same
        // constant, so every member listed below has its own underlying value. A value that
        // matches none of them, such as an integer cast to this enum, leaves the switch and
        // reaches the fallback.
        switch (phoneType) {
          // Worked case: with CurrentCulture set to de-DE, Other yields "Sonstige", and with en-US
          // it yields "Other". Every case below uses the same ternary, and the order of the cases
          // has no effect on which one matches.
          case BitdefenderIndustryType.Other: {
              return englishLanguage ? "Other" : "Sonstige";
            }

          // The Agriculture member is followed by members whose names extend it. Each of those
          // cases returns only its own label, without the parent wording. So
          // AgricultureCropProduction under en-US shows "Crop Production", not a combined parent
          // and child text.
          case BitdefenderIndustryType.Agriculture: {
              return englishLanguage ? "Agriculture" : "Landwirtschaft";
            }

          // Under de-DE this returns "Allgemeine Landwirtschaft". A list built from these labels
          // shows no indentation or other sign that it belongs under Agriculture.
          case BitdefenderIndustryType.AgricultureGeneralFarming: {
              return englishLanguage ? "General Farming" : "Allgemeine Landwirtschaft";
            }

          case BitdefenderIndustryType.AgricultureAnimalProduction: {
              return englishLanguage ? "Animal Production" : "Tierische Erzeugung";
            }

          case BitdefenderIndustryType.AgricultureCropProduction: {
              return englishLanguage ? "Crop Production" : "Pflanzenproduktion";
            }

          // The construction group runs through the Carpentry case below. The
          // SpecialistConstructionActivities members nest one level deeper by name, but they still
          // return only the innermost label.
          case BitdefenderIndustryType.ConstructionIndustry: {
              return englishLanguage ? "Construction Industry" : " Bauwirtschaft";
            }

          case BitdefenderIndustryType.ConstructionIndustryConstructionOfBuildings: {
              return englishLanguage ? "Construction of Buildings" : "Hochbau";
            }

          case BitdefenderIndustryType.ConstructionIndustryCivilEngineering: {
              return englishLanguage ? "Civil Engineering" : "Tiefbau";
            }

          // This member is the parent of the next seven cases, whose names all begin with
          // ConstructionIndustrySpecialistConstructionActivities. Its own English label is
          // "Specialist Construction Activities", and its German label is "Ausbau".
          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivities: {
              return englishLanguage ? "Specialist Construction Activities" : "Ausbau";
            }

          // However long the member name is, only the short label reaches the screen. Renaming the
          // enum member would break this case label at compile time, while the displayed text
          // would stay the same.
          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesAssemblyAndInstallationOfPrefabricatedBuildingComponents: {
              return englishLanguage ? "Assembly and installation of prefabricated building components" : "Montage/Einbau von vorgefertigten Gebäudebauteilen";
            }

          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesElectricalInstallation: {
              return englishLanguage ? "Electrical installation" : "Elektroinstallation";
            }

          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesPlumbingHeatingAndAirConditioningInstallation: {
              return englishLanguage ? "Plumbing, heating and air conditioning installation" : "Gas-, Wasser- und Heizungsinstallation";
            }

          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesInstallationOfBuildingCompletionWorks: {
              return englishLanguage ? "Installation of building completion works" : "Glaserei";
            }

          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesInstallationOfMetalConstructionWorks: {
              return englishLanguage ? "Installation of metal construction works" : "Schlosserei";
            }

          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesCivilEngineeringIntegratedConstructionWork: {
              return englishLanguage ? "Civil engineering integrated construction work" : "Tiefbauintegrierte Baumeisterleistungen";
            }

          // Last member of the construction group. Under a culture other than en-US it yields
          // "Tischlerei".
          case BitdefenderIndustryType.ConstructionIndustrySpecialistConstructionActivitiesCarpentry: {
              return englishLanguage ? "Carpentry" : "Tischlerei";
            }

          // The manufacturing parent's child cases here are the food and beverage members.
          // Chemical, electrical, mechanical engineering and automotive follow as members with
          // their own prefixes, not names that extend ManufacturingIndustry.
          case BitdefenderIndustryType.ManufacturingIndustry: {
              return englishLanguage ? "Manufacturing Industry" : "Verarbeitendes Gewerbe/Herstellung von Waren";
            }

          case BitdefenderIndustryType.ManufacturingIndustryFoodAndBeverageProduction: {
              return englishLanguage ? "Food and Beverage Production" : "Nahrungs- und Genussmittelproduktion";
            }

          case BitdefenderIndustryType.ManufacturingIndustryFoodAndBeverageProductionFoodManufacturing: {
              return englishLanguage ? "Food Manufacturing" : "Herstellung von Nahrungsmitteln";
            }

          // The wine and beer members include ManufactureOfBeverages in their names, but no case
          // in this switch is keyed on a member named for beverages alone. Such a member would
          // reach the fallback and show its identifier.
          case BitdefenderIndustryType.ManufacturingIndustryFoodAndBeverageProductionManufactureOfBeveragesManufactureOfWine: {
              return englishLanguage ? "Manufacture of Wine" : "Weinerzeugung";
            }

          case BitdefenderIndustryType.ManufacturingIndustryFoodAndBeverageProductionManufactureOfBeveragesManufactureOfBeerIncludingNonAlcoholic: {
              return englishLanguage ? "Production of Beer, including Non-Alcoholic" : "Bierherstellung, auch alkoholfrei";
            }

          // The chemical group has a single child case, which returns the longer text naming
          // chemicals and chemical products.
          case BitdefenderIndustryType.ChemicalIndustry: {
              return englishLanguage ? "Chemical Industry" : "Chemische Industrie";
            }

          case BitdefenderIndustryType.ChemicalIndustryManufactureOfChemicalsAndChemicalProducts: {
              return englishLanguage ? "Manufacture of Chemicals and Chemical Products" : "Herstellung von Chemikalien und chemischen Erzeugnissen";
            }

          // The electrical group has five child cases. Some English labels here are shorter than
          // the matching German ones: ElectricalIndustryManufactureOfConsumerElectronics returns
          // "Consumer electronics" under en-US, but the longer Herstellung wording elsewhere.
          case BitdefenderIndustryType.ElectricalIndustry: {
              return englishLanguage ? "Electrical Industry" : "Elektroindustrie";
            }

          case BitdefenderIndustryType.ElectricalIndustryManufactureOfElectronicComponentsAndBoards: {
              return englishLanguage ? "Manufacture of electronic components and boards" : "Herstellung von elektronischen Bauelementen und Platinen";
            }

          case BitdefenderIndustryType.ElectricalIndustryManufactureOfComputerAndPeripheralEquipment: {
              return englishLanguage ? "Computer and peripheral equipment" : "Herstellung von Datenverarbeitungsgeräten und peripheren Geräten";
            }

          case BitdefenderIndustryType.ElectricalIndustryManufactureOfCommunicationEquipment: {
              return englishLanguage ? "Manufacture of communication equipment" : "Herstellung von nachrichtentechnischen Geräten und Einrichtungen";
            }

          case BitdefenderIndustryType.ElectricalIndustryManufactureOfConsumerElectronics: {
              return englishLanguage ? "Consumer electronics" : "Herstellung von Geräten der Unterhaltungselektronik";
            }

          case BitdefenderIndustryType.ElectricalIndustryManufactureOfInstrumentsAndAppliancesForMeasuringTestingAndNavigationEtc: {
              return englishLanguage ? "Measuring, testing, navigation instruments" : "Herstellung von Mess-, Kontroll-, Navigations- u.ä. Instrumenten und Vorrichtungen";
            }

          // No case in this switch has a member name that extends MechanicalEngineering, so it
          // appears as a single entry.
          case BitdefenderIndustryType.MechanicalEngineering: {
              return englishLanguage ? "Mechanical Engineering" : "Maschinenbau";
            }

          // The automotive group has two child cases, cars and buses. Each returns its own
          // "Manufacture of Motor Vehicles" variant in English.
          case BitdefenderIndustryType.AutomotiveIndustry: {
              return englishLanguage ? "Automotive Industry" : "Automobilindustrie";
            }

          case BitdefenderIndustryType.AutomotiveIndustryManufactureOfMotorVehiclesCars: {
              return englishLanguage ? "Manufacture of Motor Vehicles and Cars" : "Herstellung von Kraftwagen/Kraftwagenteilen";
            }

          case BitdefenderIndustryType.AutomotiveIndustryManufactureOfMotorVehiclesBuses: {
              return englishLanguage ? "Manufacture of Motor Vehicles and Buses" : "Herstellung von Omnibussen/Teilen/Zubehör";
            }

          // WholesaleAndRetail splits into two subtrees. The Wholesale subtree runs down to the
          // nonspecified wholesale member, and the Retail subtree runs from
          // WholesaleAndRetailRetail down to the used arts and antiques member.
          case BitdefenderIndustryType.WholesaleAndRetail: {
              return englishLanguage ? "Wholesale and Retail" : "Handel";
            }

          // Worked case: WholesaleAndRetailWholesale yields "Wholesale" under en-US and
          // "Großhandel" otherwise. Its child cases that follow return only the product area, with
          // no mention of wholesale.
          case BitdefenderIndustryType.WholesaleAndRetailWholesale: {
              return englishLanguage ? "Wholesale" : "Großhandel";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleProcessingTechnologyAndNewMaterials: {
              return englishLanguage ? "Processing Technology and New Materials" : "Bearbeitungstechnik und neue Materialien";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleMachineryAndEquipment: {
              return englishLanguage ? "Machineryand Equipment" : "Maschinen und Anlagen";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleMechanicalAndFluidPowerEngineering: {
              return englishLanguage ? "Mechanical and Fluid Power Engineering" : "Maschinenbau- und Fluidtechnik";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleToolsForTheMetalworkingIndustry: {
              return englishLanguage ? "Tools for the metalworking industry" : "Werkzeuge für die metallbearbeitende Industrie";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleElectricalAndElectronicalMachines: {
              return englishLanguage ? "Electrical And Electronical Machines" : "Elektrische und elektronische Geräte";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleMachineElements: {
              return englishLanguage ? "Machine Elements" : "Maschinenelemente";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleWoodProcessing: {
              return englishLanguage ? "Wood Processing" : "Holzbearbeitung";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleHardwareAndPlumbingHeatingEquipment: {
              return englishLanguage ? "Hardwareand Plumbing Heating Equipment" : "Eisen-, Metallwaren, Sanitär-, Heizungsbedarf";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleConstructionSupplyTradeAndBuildersMerchants: {
              return englishLanguage ? "Construction Supply Trade and Builders Merchants" : "Baustoffhandel und Baubedarf";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesalePaintsVarnishesAndGlues: {
              return englishLanguage ? "Paints, Varnishes and Glues" : "Farben, Lacke, Schellack, Leim";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleToysAndPartyArticles: {
              return englishLanguage ? "Toys and Party Articles" : "Spielwaren, Scherzartikel";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleHomeAppliances: {
              return englishLanguage ? "Home Appliances" : "Hausgeräte";
            }

          // The member name Texteil is used as it stands. Its German text "Textilien" is also
          // returned by the retail Textiles case further down, so under any culture other than
          // en-US those two members display the same string.
          case BitdefenderIndustryType.WholesaleAndRetailWholesaleTexteil: {
              return englishLanguage ? "Texteil" : "Textilien";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleFashionandTextiles: {
              return englishLanguage ? "Fashion and Textiles" : "Bekleidung und Textilien";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleFootwear: {
              return englishLanguage ? "Footwear" : "Schuhe";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleTechnicalAndIndustrialSupplies: {
              return englishLanguage ? "Technical and Industrial Supplies" : "Technischer und industrieller Bedarf";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleChemicals: {
              return englishLanguage ? "Chemicals" : "Chemikalien";
            }

          // Under de-DE this yields "Sonstiger Spezial". The member after it covers wholesale with
          // an unspecified range of goods.
          case BitdefenderIndustryType.WholesaleAndRetailWholesaleOtherSpecial: {
              return englishLanguage ? "Other Special " : "Sonstiger Spezial";
            }

          case BitdefenderIndustryType.WholesaleAndRetailWholesaleOfNonSpecified: {
              return englishLanguage ? "Wholesale of nonspecified  " : "Großhandel mit nicht spezifiziertem Sortiment";
            }

          // Start of the retail subtree. Like the wholesale children, its child cases name only
          // the goods, so "Boats" or "Glass" carry no retail wording.
          case BitdefenderIndustryType.WholesaleAndRetailRetail: {
              return englishLanguage ? "Retail" : "Einzelhandel";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailTradeOfFoodstufffsBeveragesAndTobacco: {
              return englishLanguage ? "Trade of Foodstufffs, Beverages, And Tobacco" : "Einzelhandel Nahrungs-, Genussm., Tabak";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailOfForeignFoods: {
              return englishLanguage ? "Foreign Foods" : "Internationale Lebensmittel";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailSpecialFoods: {
              return englishLanguage ? "Special Foods" : "Spezialitäten";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailEthicalArticles: {
              return englishLanguage ? "Ethical Articles" : "Ethische Artikel";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailCraftsContemporaryDesign: {
              return englishLanguage ? "Crafts, Contemporary Design" : "Kunsthandwerk, Zeitgeistiges";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailCarsSpecialPurposeVehiclesAndSpareParts: {
              return englishLanguage ? "Cars, Special Purpose Vehicles and Spare parts" : "Autos, Sonderfahrzeuge und KFZ-Zubehör";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailOfFashion: {
              return englishLanguage ? "Fashion" : "Mode";
            }

          // A separate top-level Furniture member appears near the end of the switch. Both cases
          // return "Furniture" and "Möbel", so the text alone does not tell which member was
          // bound.
          case BitdefenderIndustryType.WholesaleAndRetailRetailFurniture: {
              return englishLanguage ? "Furniture" : "Möbel";
            }

          // The member name contains Spacial as it stands, and the English label returned is
          // "Special Lamps".
          case BitdefenderIndustryType.WholesaleAndRetailRetailSpacialLamps: {
              return englishLanguage ? "Special Lamps" : "Spezialleuchten";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailBoats: {
              return englishLanguage ? "Boats" : "Boote";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailBikes: {
              return englishLanguage ? "Bikes" : "Fahrräder";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailWood: {
              return englishLanguage ? "Wood" : "Holz";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailGlass: {
              return englishLanguage ? "Glass" : "Glas";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailStonesAndMetal: {
              return englishLanguage ? "Stones And Metal" : "Steine und Metalle";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailThematicAdvertising: {
              return englishLanguage ? "Thematic Advertising" : "Themenwerbung";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailTextiles: {
              return englishLanguage ? "Textiles" : "Textilien";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailOfUsedGoods: {
              return englishLanguage ? "Used goods" : "Gebrauchtwaren";
            }

          // Under a culture other than en-US, this returns the German wording for retail with an
          // unspecified range of goods. The wholesale counterpart above returns the matching
          // wholesale text.
          case BitdefenderIndustryType.WholesaleAndRetailRetailOfNonSpecified: {
              return englishLanguage ? "Retail of nonspecified" : "Einzelhandel mit nicht spezifiziertem Sortiment";
            }

          case BitdefenderIndustryType.WholesaleAndRetailRetailOfUsedArtsAndAntiques: {
              return englishLanguage ? "Used arts and antiques" : "Gebrauchte Kunstgegenstände und Antiquitäten";
            }

          // No case in this switch has a member name extending TransportAndStorage, so it stands
          // alone.
          case BitdefenderIndustryType.TransportAndStorage: {
              return englishLanguage ? "Transport and Storage" : " Verkehr und Lagerei";
            }

          // The accommodation group has two branches: Accommodation, with two child cases, and the
          // food and beverage service member. The food service member yields "Gastronomie" outside
          // en-US.
          case BitdefenderIndustryType.AccommodationAndFoodService: {
              return englishLanguage ? "Accommodation And Food Service" : "Beherbergung und Gastronomie";
            }

          case BitdefenderIndustryType.AccommodationAndFoodServiceAccommodation: {
              return englishLanguage ? "Accommodation" : "Beherbergung";
            }

          case BitdefenderIndustryType.AccommodationAndFoodServiceAccommodationShortTermAccommodationActivities: {
              return englishLanguage ? "Short-Term Accommodation Activities" : "Beherbergung im Bereich der kurzfristigen Beherbergung";
            }

          case BitdefenderIndustryType.AccommodationAndFoodServiceAccommodationCampingGroundsRecreationalVehicleParksAndTrailerParks: {
              return englishLanguage ? "Camping grounds, recreational vehicle parks and trailer parks" : "Campingplätze, Standplätze für Wohnwagen und Ausflugsfahrzeuge und Lager für Wohnwagen";
            }

          case BitdefenderIndustryType.AccommodationAndFoodServiceFoodAndBeverageServiceActivities: {
              return englishLanguage ? "Food and Beverage Service Activities" : "Gastronomie";
            }

          // The information group has two child cases, publishing and information services. The
          // archives member below extends the information services name by one more level.
          case BitdefenderIndustryType.InformationAndCommunication: {
              return englishLanguage ? "Information and Communication" : "Information und Kommunikation";
            }

          case BitdefenderIndustryType.InformationAndCommunicationPublishingActivities: {
              return englishLanguage ? "Publishing Activities" : "Verlegen von Büchern, Zeitschriften, Zeitungen und Software";
            }

          case BitdefenderIndustryType.InformationAndCommunicationInformationServiceActivities: {
              return englishLanguage ? "Information Service Activities" : "Informationsdienstleistungen";
            }

          case BitdefenderIndustryType.InformationAndCommunicationInformationServiceActivitiesArchivesandLibrariesServices: {
              return englishLanguage ? "Archives and Libraries Services" : "Archive, Bibliotheken";
            }

          // The finance group nests by name three levels deep. For example,
          // FinancialAndInsuranceActivitiesInsuranceReinsuranceAndPensionFundingReinsurance
          // returns just "Reinsurance" under en-US.
          case BitdefenderIndustryType.FinancialAndInsuranceActivities: {
              return englishLanguage ? "Financial and Insurance Activities" : "Finanz- und Versicherungsdienstleistungen";
            }

          case BitdefenderIndustryType.FinancialAndInsuranceActivitiesInsuranceReinsuranceAndPensionFunding: {
              return englishLanguage ? "Insurance, Reinsurance And Pension Funding" : "Versicherungen, Rückversicherungen und Pensionskassen";
            }

          case BitdefenderIndustryType.FinancialAndInsuranceActivitiesInsuranceReinsuranceAndPensionFundingInsuranceOtherThanLifeInsurance: {
              return englishLanguage ? "Insurance Other Than Life Insurance" : "Schadens-, Unfallversicherung";
            }

          case BitdefenderIndustryType.FinancialAndInsuranceActivitiesInsuranceReinsuranceAndPensionFundingReinsurance: {
              return englishLanguage ? "Reinsurance" : "Rückversicherung";
            }

          case BitdefenderIndustryType.FinancialAndInsuranceActivitiesInsuranceReinsuranceAndPensionFundingPensionFunding: {
              return englishLanguage ? "Pension Funding" : "Pensionskassenwesen";
            }

          case BitdefenderIndustryType.FinancialAndInsuranceActivitiesAuxiliaryToInsuranceAndPensionFunding: {
              return englishLanguage ? "Auxiliary To Insurance And Pension Funding" : "Mit Versicherungen und Pensionskassen verbundene Tätigkeiten";
            }

          // Two child cases follow with near-identical names. Their distinct labels are what
          // separate them in a list.
          case BitdefenderIndustryType.RealEstateActivities: {
              return englishLanguage ? "Real Estate Activities" : "Grundstücks- und Wohnungswesen";
            }

          case BitdefenderIndustryType.RealEstateActivitiesRealEstateActivitiesWithOwnProperty: {
              return englishLanguage ? "Real Estate Activities with Own Property" : "Grundstücks- und Wohnungswesen mit eigenem Grundbesitz";
            }

          // Despite the OrContract part of its name, this member returns the fee-only label. The
          // contract label belongs to the RealEstateActivitiesOnAContractBasis case that follows,
          // so keep the two case labels apart when editing.
          case BitdefenderIndustryType.RealEstateActivitiesRealEstateActivitiesOnAFeeOrContractBasis: {
              return englishLanguage ? "Real Estate Activities On A Fee" : "Grundstücks- und Wohnungswesen gegen Gebühr";
            }

          case BitdefenderIndustryType.RealEstateActivitiesRealEstateActivitiesOnAContractBasis: {
              return englishLanguage ? "Real Estate Activities On Contract Basis" : "Grundstücks- und Wohnungswesen auf Vertragsbasis";
            }

          case BitdefenderIndustryType.ProfessionalScientificAndTechnicalActivities: {
              return englishLanguage ? "Professional, Scientific and Technical Activities" : "Sonstige freiberufliche, wissenschaftliche und technische Dienstleistungen";
            }

          // Unlike most child cases, the professional-activity children put the parent wording, a
          // hyphen and the specific activity into one label. For example, the veterinary member
          // under en-US gives "Scientific And Technical Activities - Veterinary Activities".
          case BitdefenderIndustryType.ProfessionalScientificAndTechnicalActivitiesProfessionalScientificAndTechnicalActivitiesLegalAndAccountingActivities: {
              return englishLanguage ? "Scientific And Technical Activities - Legal And Accounting Activities" : "Sonstige freiberufliche wisserschaftliche und technische Tätigkeiten - Rechts- und Steuerberatung, Wirtschaftsprüfung";
            }

          case BitdefenderIndustryType.ProfessionalScientificAndTechnicalActivitiesProfessionalScientificAndTechnicalActivitiesArchitecturalAndEngineeringActivitiesTechnicalTestingAndAnalysis: {
              return englishLanguage ? "Scientific and Technical Activities - Architectural and Engineering Activities, Technical Testing and Analysis" : "Sonstige freiberufliche wisserschaftliche und technische Tätigkeiten - Architektur- und Ingenieurbüros; technische, physikalische und chemische Untersuchung";
            }

          case BitdefenderIndustryType.ProfessionalScientificAndTechnicalActivitiesProfessionalScientificAndTechnicalActivitiesAdvertisingAndMarketResearch: {
              return englishLanguage ? "Scientific and Technical Activities -  Advertising And Market Research" : "Sonstige freiberufliche wisserschaftliche und technische Tätigkeiten - Werbung und Marktforschung";
            }

          case BitdefenderIndustryType.ProfessionalScientificAndTechnicalActivitiesProfessionalScientificAndTechnicalActivitiesVeterinaryActivities: {
              return englishLanguage ? "Scientific And Technical Activities - Veterinary Activities" : "Sonstige freiberufliche wisserschaftliche und technische Tätigkeiten - Tierärztinnen/Tierärzte";
            }

          // The administrative group has two single-level children, followed by four children
          // whose labels combine parent and activity with a hyphen in both languages, as in the
          // professional group above.
          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivities: {
              return englishLanguage ? "Administrative and Support Service Activities" : "Sonstige wirtschaftliche Dienstleistungen";
            }

          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivitiesRentalAndLeasingActivities: {
              return englishLanguage ? "Renting And Leasing Activities" : "Vermietung beweglicher Sachen";
            }

          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivitiesSpecialRegulationsForProfessionalAnglers: {
              return englishLanguage ? "Special regulations Professional anglers" : "Vermietung von Freizeitanglern";
            }

          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivitiesAdministrativeAndSupportServiceActivitiesEmploymentActivities: {
              return englishLanguage ? "Administrative and Support Service Activities - Employment Activities" : "Sonstige wirtschaftliche Dienstleistungen - Beschäftigungsmonitoring";
            }

          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivitiesAdministrativeAndSupportServiceActivitiesTravelAgencyTourOperatorReservationServiceAndRelatedActivities: {
              return englishLanguage ? "Administrative And Support Service Activities - Travel agency, tour operator reservation service and related activities" : "Sonstige wirtschaftliche Dienstleistungen - Stand-, Messe,- Kongressorganisatoren";
            }

          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivitiesAdministrativeAndSupportServiceActivitiesSecurityAndInvestigationActivities: {
              return englishLanguage ? "Administrative And Support Service Activities - Security And Investigation Activities" : "Sonstige wirtschaftliche Dienstleistungen - Sicherheitsagenturen";
            }

          case BitdefenderIndustryType.AdministrativeAndSupportServiceActivitiesAdministrativeAndSupportServiceActivitiesOfficeAdministrativeOfficeSupportAndOtherBusinessSupportActivities: {
              return englishLanguage ? "Administrative And Support Service Activities - Office Administrative, Support And Other Business Support Activities" : "Sonstige wirtschaftliche Dienstleistungen - Büro und sonstige Geschäftsleistungen";
            }

          // No case in this switch has a member name extending this one, so public administration
          // is a single entry.
          case BitdefenderIndustryType.PublicAdministrationAndDefenseCompulsorySocialSecurity: {
              return englishLanguage ? "Public Administration and Defense; Compulsory social security" : "öffentl. Verwaltung, Sozialversicherung";
            }

          // Education1 and Education2 are matched by their names as they stand. The digits play no
          // part beyond picking the case, and the user sees only the label text, such as "Daycare"
          // for Education2 under en-US.
          case BitdefenderIndustryType.Education: {
              return englishLanguage ? "Education" : "Unterricht";
            }

          case BitdefenderIndustryType.Education1: {
              return englishLanguage ? "Kindergarden, Day Care and Other Education Activities" : "Kindergärten, Tagesbetreuungen u. ä. Bildungseinrichtungen";
            }

          case BitdefenderIndustryType.Education2: {
              return englishLanguage ? "Daycare" : "Tagesbetreuungen";
            }

          // The health group nests three levels by name: human health activities, hospital
          // activities, then private, psychiatric and the ZKA member.
          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivities: {
              return englishLanguage ? "Human Health And Social Work Activities" : "Gesundheits- und Sozialwesen";
            }

          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivities: {
              return englishLanguage ? "Human Health Activities" : "Gesundheitswesen";
            }

          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivitiesHospitalActivities: {
              return englishLanguage ? "Hospital Activities" : "Krankenhäuser";
            }

          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivitiesHospitalActivitiesPrivateHospitals: {
              return englishLanguage ? "Private Hospitals" : "Privatkliniken";
            }

          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivitiesHospitalActivitiesPsychiatricHospitals: {
              return englishLanguage ? "Psychiatric Hospitals" : "Psychiatrische Krankenanstalten";
            }

          // Both branches of this ternary return "ZKA", so the culture has no effect on this
          // member.
          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivitiesHospitalActivitiesZKA: {
              return englishLanguage ? "ZKA" : "ZKA";
            }

          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivitiesMedicalAndDentalPracticeActivities: {
              return englishLanguage ? "Medical And Dental Practice Activities" : "Arzt- und Zahnarztpraxis";
            }

          // Its German text equals that of HumanHealthActivities above, so the two members look
          // the same outside en-US. Only under en-US do their labels differ.
          case BitdefenderIndustryType.HumanHealthAndSocialWorkActivitiesHumanHealthActivitiesOtherHumanHealthActivities: {
              return englishLanguage ? "Other Human Health Activities" : "Gesundheitswesen";
            }

          // Under cultures other than en-US, this parent returns "Kunst und Unterhaltung", which
          // is also the German text of the arts1 case below.
          case BitdefenderIndustryType.ArtsEntertainmentAndRecreation: {
              return englishLanguage ? "Arts, Entertainment and Recreation" : "Kunst und Unterhaltung";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts: {
              return englishLanguage ? "Arts" : "Kunst";
            }

          // The numbered arts members are matched by their names as they stand. The user sees only
          // the label, for example "Promoters Of Arts Events" for arts12 under en-US.
          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts1: {
              return englishLanguage ? "Creative, Arts And Entertainment Activities" : "Kunst und Unterhaltung";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts11: {
              return englishLanguage ? "Performing Arts" : "Darstellende Künste";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts12: {
              return englishLanguage ? "Promoters Of Arts Events" : "Veranstalter von Kunstveranstaltungen";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts13: {
              return englishLanguage ? "Artists" : "Künstler";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts14: {
              return englishLanguage ? "Facilities Supporting Arts Activities" : "Einrichtungen zum Betrieb von Kunstveranstaltungen";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts2: {
              return englishLanguage ? "Libraries, Archives, Museums And Other Cultural Activities" : "Bibliotheken, Archive, Museen usw.";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts21: {
              return englishLanguage ? "Libraries, Archives and Museums" : "Bibliotheken und Archive";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts22: {
              return englishLanguage ? "Botanical And Zoological Gardens And Nature Reserves Activities" : "Botanische Gärten, Tierparks usw.";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts23: {
              return englishLanguage ? "Archaeological monument services" : "Archäologische Dienstleistungen im Zusammenhang mit historischen Stätten und Bauten";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts24: {
              return englishLanguage ? "Museums" : "Museen";
            }

          // Worked case: arts3 under de-DE returns "Klassische Spiele und Wetten", and under en-US
          // it returns "Gambling And Betting Activities".
          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts3: {
              return englishLanguage ? "Gambling And Betting Activities" : "Klassische Spiele und Wetten";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts4: {
              return englishLanguage ? "Sports, Amusement And Recreation Activities" : "Sport-, Unterhaltungs- und Erholungseinrichtungen";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts41: {
              return englishLanguage ? "Operation Of Sports Facilities" : "Erbringung von Dienstleistungen des Sports";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts42: {
              return englishLanguage ? "Ski Lift And Ski Tow Operation" : "Betrieb von Ski-, Sessel- und Schleppliften";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts43: {
              return englishLanguage ? "Amusement And Theme Parks" : "Vergnügungs- und Themenparks";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts44: {
              return englishLanguage ? "Fairs And Amusement Parks" : "Jahrmärkte, Spiel- u. Vergnügungsplätze";
            }

          case BitdefenderIndustryType.ArtsEntertainmentAndRecreationarts5: {
              return englishLanguage ? "Other Service Activities" : "Erbringung von Dienstleistungen von Vereinen und Verbänden";
            }

          // The other-services group has three child cases: the scientific association member and
          // two numbered members.
          case BitdefenderIndustryType.OtherServiceActivities: {
              return englishLanguage ? "Other Service Activities " : "Erbringung von sonstigen Dienstleistungen";
            }

          case BitdefenderIndustryType.OtherServiceActivitiesScientificCareerAssociation701: {
              return englishLanguage ? "Scientific Career Association" : "Wissenschaftliche Fachgesellschaften";
            }

          // For OtherServiceActivities2 and OtherServiceActivities3, the English labels carry the
          // numbers while the German labels describe the activity. Users under en-US therefore see
          // less descriptive text than users under other cultures.
          case BitdefenderIndustryType.OtherServiceActivities2: {
              return englishLanguage ? "Other Service Activities 2" : "Erbringung von persönlichen Dienstleistungen";
            }

          case BitdefenderIndustryType.OtherServiceActivities3: {
              return englishLanguage ? "Other Service Activities 3" : "Haushalte/Souvénirerzeugung innerhalb d. eigenen Haushalts";
            }

          // Telecommunications and Telecommunications1 return the same pair of strings. A bound
          // control shows identical text for either member in every culture.
          case BitdefenderIndustryType.Telecommunications: {
              return englishLanguage ? "Telecommunications" : "Telekommunikation";
            }

          case BitdefenderIndustryType.Telecommunications1: {
              return englishLanguage ? "Telecommunications" : "Telekommunikation";
            }

          case BitdefenderIndustryType.Telecommunications2: {
              return englishLanguage ? "Telecommunication Network Operators" : "Betreiber von Telekommunikationsnetzen";
            }

          // This member is the label for data that has no fitting tag. It is separate from the
          // fallback below, which handles values that have no case at all.
          case BitdefenderIndustryType.UndefinedUndefined: {
              return englishLanguage ? "Undefined (no fitting tag found)" : "nicht definiert (kein passendes Schlagwort gefunden)";
            }

          // RealEstateActivities1 is not matched by the real estate cases above. Its labels, "Real
          // Estate Activities 1" and the German building-and-property text, come only from this
          // case.
          case BitdefenderIndustryType.RealEstateActivities1: {
              return englishLanguage ? "Real Estate Activities 1" : "Bauwesen-und Immobilien";
            }

          // ItAndItServices701, 702 and 703 get English labels numbered 2, 3 and 4. So under
          // en-US, ItAndItServices702 shows "IT And IT Services 3", while other cultures get the
          // Firmenberatung wording.
          case BitdefenderIndustryType.ItAndItServices: {
              return englishLanguage ? "IT and IT Services" : "IT und IT-Dienstleistungen";
            }

          case BitdefenderIndustryType.ItAndItServices701: {
              return englishLanguage ? "IT And IT Services 2" : "Software-, Workflow- und Datenbank-Lösungen";
            }

          case BitdefenderIndustryType.ItAndItServices702: {
              return englishLanguage ? "IT And IT Services 3" : "Firmenberatung im Spezialbereich der Informationsstechnologie";
            }

          case BitdefenderIndustryType.ItAndItServices703: {
              return englishLanguage ? "IT And IT Services 4" : "Programmieren für individuelle Kundendatenstrukturen";
            }

          // From here on the members share no category prefix. Each one is a flat entry with its
          // own pair of labels.
          case BitdefenderIndustryType.ChocolatesConfectionery: {
              return englishLanguage ? "Chocolates/Confectionery" : "Schokoladenwaren/Konfekt";
            }

          case BitdefenderIndustryType.DrugstoreAndEcoliveProductHousemark: {
              return englishLanguage ? "Drugstore And Ecolive Product Housemark" : "Drogerie und ECOLIVE Produkt Housemark";
            }

          case BitdefenderIndustryType.PackagingMaterial: {
              return englishLanguage ? "Packaging Material" : "Packmittel";
            }

          // This returns the same "Furniture" and "Möbel" pair as the retail furniture case, so
          // the two members cannot be told apart by their text.
          case BitdefenderIndustryType.Furniture: {
              return englishLanguage ? "Furniture" : "Möbel";
            }

          case BitdefenderIndustryType.CraftArtsAndGifts: {
              return englishLanguage ? "Craft Arts And Gifts" : "Kunstgewerbe und Geschenke";
            }

          case BitdefenderIndustryType.SkinPollutionAndEar: {
              return englishLanguage ? "Skin Pollution And Ear" : "Haut Schadstoffe und Ohr";
            }

          case BitdefenderIndustryType.FoodPollutionAndEnvironment: {
              return englishLanguage ? "Food Pollution And Environment" : "Nahrung Schadstoffe und Umwelt";
            }

          case BitdefenderIndustryType.CraftEquipmentAndInstruments: {
              return englishLanguage ? "Craft, Equipment and Instruments" : "Gerätschaften und Zubehör";
            }

          case BitdefenderIndustryType.IndustrialGases: {
              return englishLanguage ? "Industrial Gases" : "Industriegase";
            }

          case BitdefenderIndustryType.AluminiumAndHydraulic: {
              return englishLanguage ? "Aluminium And Hydraulic" : "Aluminium und Hydraulik ";
            }

          case BitdefenderIndustryType.ElectricalAndElectronic: {
              return englishLanguage ? "Electrical And Electronic" : "Elektro und Elektronik";
            }

          case BitdefenderIndustryType.MechanicsTechnologyBetriebsmittel: {
              return englishLanguage ? "Mechanics Technology Betriebsmittel" : "Mechanik, Verfahrenstechnik o. ä.";
            }

          case BitdefenderIndustryType.ToolsConstructionMachines: {
              return englishLanguage ? "Tools Construction Machines" : "Werkzeuge Baumaschinen";
            }

          case BitdefenderIndustryType.FurnitureLighting: {
              return englishLanguage ? "Furniture Lighting" : "Möbelleuchten";
            }

          case BitdefenderIndustryType.LightsHomeConceptsLuminaires: {
              return englishLanguage ? "Lights - Home Concepts - Luminaires" : "Lampen - Wohnkonzepte - Leuchten";
            }

          case BitdefenderIndustryType.SignsWoodworking: {
              return englishLanguage ? "Signs Woodworking" : "Holzfachanschläge";
            }

          case BitdefenderIndustryType.SplinterMaterial: {
              return englishLanguage ? "Splinter Material" : "Splittermaterial";
            }

          case BitdefenderIndustryType.ToyMechanics: {
              return englishLanguage ? "Toy Mechanics" : "Spielzeug Mechanik";
            }

          case BitdefenderIndustryType.RepairMaterial: {
              return englishLanguage ? "Repair Material" : "Reparaturmaterial";
            }

          case BitdefenderIndustryType.HousingBuildingConstruction: {
              return englishLanguage ? "Housing Building Construction" : "Hausbau, Gewerbe und Haussanierung";
            }

          case BitdefenderIndustryType.CarAccessories: {
              return englishLanguage ? "Car Accessories" : "Autozubehör";
            }

          case BitdefenderIndustryType.WeaponParadePolice: {
              return englishLanguage ? "Weapon Parade Police" : "Waffen, Parade, Polizei";
            }

          // Both branches return the English words "Reinforcement Wires", so the culture has no
          // effect on this member.
          case BitdefenderIndustryType.ReinforcementWires: {
              return englishLanguage ? "Reinforcement Wires" : "Reinforcement Wires";
            }

          case BitdefenderIndustryType.Transition: {
              return englishLanguage ? "Transition" : "Übergang";
            }

          case BitdefenderIndustryType.LandscapingGreenSpace: {
              return englishLanguage ? "Landscaping Green Space" : "Greenspace und Landschaftskonzepte";
            }

          case BitdefenderIndustryType.Potting: {
              return englishLanguage ? "Potting" : "Topfmaterial";
            }

          case BitdefenderIndustryType.ShoeMaterials: {
              return englishLanguage ? "Shoe Materials" : "Schuhmaterial";
            }

          // This is the last case. Any value not listed in the switch, including an undeclared
          // integer, continues to the fallback below.
          case BitdefenderIndustryType.PieceGoodsStorageBags: {
              return englishLanguage ? "Piece Goods Storage Bags" : "Meterware, Säcke";
            }
        }
      }

      // Fallback for every value not returned above. An enum value, including an unlisted value of
      // the industry enum, is turned into its declared member name by Enum.GetName, which returns
      // null when no member has that value; for example, DayOfWeek.Monday gives "Monday". A
      // non-enum value, such as a string, an int or null, is returned unchanged.
      return value is Enum enumType ? Enum.GetName(enumType.GetType(), enumType) : value;
    }

    /// <summary>
    /// Returns null for every input, whatever the target sends back. Because several members share
    /// the same display text, a label could not in any case identify one member.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      return null;
    }
  }
}
