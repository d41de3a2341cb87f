namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        public static string DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimLadenDesTreibersAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BcG(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsView_Hersteller {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcg(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsView_LadeModelle {
            get {
                return ResourceManager.GetString(beltetra.iid.BcH(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsView_Modelle {
            get {
                return ResourceManager.GetString(beltetra.iid.Bch(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsView_Scannen {
            get {
                return ResourceManager.GetString(beltetra.iid.BcI(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsViewModel_DriverDepotSelectModelsViewModel_ModelAuswahl {
            get {
                return ResourceManager.GetString(beltetra.iid.Bci(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsViewModel_SaveNewModel_EsIstFolgenderFehlerBeimAnlegenDesModellsAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BcJ(), resourceCulture);
            }
        }
        public static string DriverDepotSelectModelsViewModel_ScanNewModels_EsIstFolgenderFehlerBeimScannenNeuerModelleAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcj(), resourceCulture);
            }
        }
        public static string DriverDepotSelectOperatingSystemsView_Architektur {
            get {
                return ResourceManager.GetString(beltetra.iid.BcK(), resourceCulture);
            }
        }
        public static string DriverDepotSelectOperatingSystemsView_Betriebssysteme {
            get {
                return ResourceManager.GetString(beltetra.iid.Bck(), resourceCulture);
            }
        }
        public static string DriverDepotSelectOperatingSystemsView_LadeBetriebssysteme {
            get {
                return ResourceManager.GetString(beltetra.iid.BcL(), resourceCulture);
            }
        }
        public static string DriverDepotSelectOperatingSystemsViewModel_DriverDepotSelectOperatingSystemsViewModel_BetriebssystemAuswahl {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcl(), resourceCulture);
            }
        }
        public static string DriverDepotSelectOperatingSystemsViewModel_SaveNewOperatingSystem_EsIstFolgenderFehlerBeimAnlegenDesBetriebssystemsAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BcM(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsView_DriverDepotServer {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcm(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsView_LokalerDriverDepotCache {
            get {
                return ResourceManager.GetString(beltetra.iid.BcN(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsView_Pfad {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcn(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsView_ProgrammVerzeichnis {
            get {
                return ResourceManager.GetString(beltetra.iid.BcO(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsView_Übertragungsprotokoll {
            get {
                return ResourceManager.GetString(beltetra.iid.Bco(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsViewModel_DriverDepotSettingsViewModel_DriverDepot {
            get {
                return ResourceManager.GetString(beltetra.iid.BcP(), resourceCulture);
            }
        }
        public static string DriverDepotSettingsViewModel_TestConnection_DieVerbindungIstFehlgeschlagen01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcp(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_AlleModelleEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.BcQ(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_DateienHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcq(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_IstStandardVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.BcR(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_TreiberAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcr(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_TreiberBeschreibung {
            get {
                return ResourceManager.GetString(beltetra.iid.BcS(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_UnterstützteModelle {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcs(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_VersionAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.BcT(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_VersionBeschreibung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bct(), resourceCulture);
            }
        }
        public static string DriverDepotUploadView_VerzeichnisHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.BcU(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDerAusgewähltenVersionAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcu(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDerTreiberDateiAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BcV(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDesAusgewähltenTreibersAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcv(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriver_MöchtenSieDenAusgewähltenTreiberWirklichLöschen0DamitWerdenAuchDieDazugehörigenVersionenGelöscht {
            get {
                return ResourceManager.GetString(beltetra.iid.BcW(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriver_TreiberLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcw(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriverVersion_MöchtenSieDieAusgewählteVersionWirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BcX(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DeleteSelectedDriverVersion_VersionLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcx(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_DriverDepotUploadViewModel_TreiberHochladen {
            get {
                return ResourceManager.GetString(beltetra.iid.BcY(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveChanges_EsIstFolgenderFehlerBeimHochladenDerTreiberDateienAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcy(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveChanges_EsSindFolgendeFehlerBeimSpeicherAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BcZ(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveModel_EsIstFolgenderFehlerBeimImportierenDesModellsAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bcz(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveNewDriver_EsIstFolgenderFehlerBeimSpeichernDesTreibersAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BDA(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveNewDriverVersion_EsIstFolgenderFehlerBeimSpeichernDerTreiberGruppeAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BDa(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveNewDriverVersion_EsIstFolgenderFehlerBeimSpeichernDerTreiberVersionAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BDB(), resourceCulture);
            }
        }
        public static string DriverDepotUploadViewModel_SaveNewDriverVersion_EsIstFolgenderFehlerBeimZuweisenDerTreiberGruppeAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BDb(), resourceCulture);
            }
        }
        public static string DriverRootTreeItemViewModel_Startmodus {
            get {
                return ResourceManager.GetString(beltetra.iid.BDC(), resourceCulture);
            }
        }
        public static string DriverRootTreeItemViewModel_Treibername {
            get {
                return ResourceManager.GetString(beltetra.iid.BDc(), resourceCulture);
            }
        }
        public static string DriverRootTreeItemViewModel_TreiberStatus {
            get {
                return ResourceManager.GetString(beltetra.iid.BDD(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsTreeItemViewModel_Verfahrensanweisung {
            get {
                return ResourceManager.GetString(beltetra.iid.BDd(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsView_DokumentHochladen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDE(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsView_GrößeDesDokuments {
            get {
                return ResourceManager.GetString(beltetra.iid.BDe(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsView_NameDesDokuments {
            get {
                return ResourceManager.GetString(beltetra.iid.BDF(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsView_NeueVerfahrensanweisungHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDf(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsView_VerfahrensanweisungEnLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDG(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsViewModel_DeleteData_FolgenderFehlerIstBeimSpeichernAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BDg(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsViewModel_DeleteData_VerfahrensanweisungenLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDH(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsViewModel_DeleteData_VerfahrensanweisungLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDh(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsViewModel_DeleteData_WollenSieDieVerfahrensanweisungenWirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDI(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsViewModel_DeleteData_WollenSieDieVerfahrensanweisungWirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDi(), resourceCulture);
            }
        }
        public static string DsgvoHandlingInstructionsViewModel_LoadHandlingInstructionsFromDb_EsIstFolgenderFehlerBeimLadenDerVerfahrensanweisungenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BDJ(), resourceCulture);
            }
        }
        public static string DsgvoTreeItemViewModel_Datenschutz {
            get {
                return ResourceManager.GetString(beltetra.iid.BDj(), resourceCulture);
            }
        }
        public static string DsgvoTreeItemViewModel_DsgvoTreeItemViewModel_AlsDSGVORelevantMarkiert {
            get {
                return ResourceManager.GetString(beltetra.iid.BDK(), resourceCulture);
            }
        }
        public static string DsgvoTreeItemViewModel_KlassifiziertAls {
            get {
                return ResourceManager.GetString(beltetra.iid.BDk(), resourceCulture);
            }
        }
        public static string DsgvoTreeItemViewModel_Produktname {
            get {
                return ResourceManager.GetString(beltetra.iid.BDL(), resourceCulture);
            }
        }
        public static string Duplizieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BDl(), resourceCulture);
            }
        }
        public static string DurchgeführteInventarisierungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDM(), resourceCulture);
            }
        }
        public static string dx_WaitIndicator_Content {
            get {
                return ResourceManager.GetString(beltetra.iid.BDm(), resourceCulture);
            }
        }
        public static string dxb_BarButtonItem_Content {
            get {
                return ResourceManager.GetString(beltetra.iid.BDN(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddDiagramForm____Ohne_Kategorie___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDn(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddDiagramForm____Ohne_Kategorie____Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDO(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddDiagramForm____Ohne_Kategorie____Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDo(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Beim_Speichern_der_Shapes {
            get {
                return ResourceManager.GetString(beltetra.iid.BDP(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Beim_Speichern_der_Shapes_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDp(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Beim_Speichern_der_Shapes_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDQ(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Es_wurden_keine_geeigneten {
            get {
                return ResourceManager.GetString(beltetra.iid.BDq(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Es_wurden_keine_geeigneten_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDR(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Es_wurden_keine_geeigneten_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDr(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Shapes_werden_hinzugefügt___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDS(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Shapes_werden_hinzugefügt____Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDs(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_AddFolder_Shapes_werden_hinzugefügt____Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDT(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DeleteShape_Beim_Löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BDt(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DeleteShape_Beim_Löschen_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDU(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DeleteShape_Beim_Löschen_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDu(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DeleteShape_Wollen_Sie_die_ausgewählte {
            get {
                return ResourceManager.GetString(beltetra.iid.BDV(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DeleteShape_Wollen_Sie_die_ausgewählte_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDv(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DeleteShape_Wollen_Sie_die_ausgewählte_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDW(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DxDiagramFormManagementViewModel_Diagramm_Shapes_Management {
            get {
                return ResourceManager.GetString(beltetra.iid.BDw(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DxDiagramFormManagementViewModel_Diagramm_Shapes_Management_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDX(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_DxDiagramFormManagementViewModel_Diagramm_Shapes_Management_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDx(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_Initialize_Lade_shapes___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDY(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_Initialize_Lade_shapes____Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDy(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_Initialize_Lade_shapes____Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BDZ(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_LoadDiagramForms_Beim_Laden {
            get {
                return ResourceManager.GetString(beltetra.iid.BDz(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_LoadDiagramForms_Beim_Laden_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BdA(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_LoadDiagramForms_Beim_Laden_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bda(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_LoadDiagramForms_Lade_Diagramm_Shapes___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BdB(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_LoadDiagramForms_Lade_Diagramm_Shapes____Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdb(), resourceCulture);
            }
        }
        public static string DxDiagramFormManagementViewModel_LoadDiagramForms_Lade_Diagramm_Shapes____Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BdC(), resourceCulture);
            }
        }
        public static string dxlc_LayoutGroup_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdc(), resourceCulture);
            }
        }
        public static string dxlc_LayoutItem_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BdD(), resourceCulture);
            }
        }
        public static string dxr_RibbonPageGroup_Caption {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdd(), resourceCulture);
            }
        }
        public static string EachUserTreeItem_Jeder {
            get {
                return ResourceManager.GetString(beltetra.iid.BdE(), resourceCulture);
            }
        }
        public static string EasyMode {
            get {
                return ResourceManager.GetString(beltetra.iid.Bde(), resourceCulture);
            }
        }
        public static string EasyMode_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BdF(), resourceCulture);
            }
        }
        public static string EditDalrotiaEmailTemplateView_BearbeitenDesEmailTemplates {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdf(), resourceCulture);
            }
        }
        public static string EditDalrotiaEmailTemplateView_BittePassenSieHierDasEmailTemplateAnWelchesInDiesemFallVersendetWerdenSoll {
            get {
                return ResourceManager.GetString(beltetra.iid.BdG(), resourceCulture);
            }
        }
        public static string EditDalrotiaEmailTemplateView_Nachrichtentext {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdg(), resourceCulture);
            }
        }
        public static string EditDalrotiaEmailTemplateView_VerfügbareVariablen {
            get {
                return ResourceManager.GetString(beltetra.iid.BdH(), resourceCulture);
            }
        }
        public static string EditDalrotiaEmailTemplateViewModel_EditDalrotiaEmailTemplateViewModel_EmailTemplate {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdh(), resourceCulture);
            }
        }
        public static string EditCreateWindowViewModel_AddEntry {
            get {
                return ResourceManager.GetString(beltetra.iid.BdI(), resourceCulture);
            }
        }
        public static string EditCreateWindowViewModel_EditEntry {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdi(), resourceCulture);
            }
        }
        public static string EditDiagramItemRichTextWrapperViewModel_EditText {
            get {
                return ResourceManager.GetString(beltetra.iid.BdJ(), resourceCulture);
            }
        }
        public static string EditDiagramItemZLevelWrapperViewModel_EditLayers {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdj(), resourceCulture);
            }
        }
        public static string EditGroupNameWindowViewModel_AddGroup {
            get {
                return ResourceManager.GetString(beltetra.iid.BdK(), resourceCulture);
            }
        }
        public static string Editieren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdk(), resourceCulture);
            }
        }
        public static string EditNetworkMapViewWrapperViewModel_NewDiagram {
            get {
                return ResourceManager.GetString(beltetra.iid.BdL(), resourceCulture);
            }
        }
        public static string EditOrgUnitMangementView_Organisationseinheit {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdl(), resourceCulture);
            }
        }
        public static string EditOrgUnitMangementViewModel_EditOrgUnitMangementViewModel_NeueOrganisationseinheitAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.BdM(), resourceCulture);
            }
        }
        public static string EditProcessView_ProzessName {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdm(), resourceCulture);
            }
        }
        public static string EditProcessView_ProzessVerwalten {
            get {
                return ResourceManager.GetString(beltetra.iid.BdN(), resourceCulture);
            }
        }
        public static string EditProcessViewModel_EditProcessViewModel_ProzessAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdn(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationView_KlassifizierungLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BdO(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationView_NeueKlassifizierung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdo(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationView_Reihenfolge {
            get {
                return ResourceManager.GetString(beltetra.iid.BdP(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationView_UnterklassifizierungErstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdp(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationViewModel_RemoveClassificationImpl_DSGVOKannNichtEntferntWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BdQ(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationViewModel_RemoveClassificationImpl_NichtErlaubt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdq(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationViewModel_SaveImpl_DSGVOKannNichtGeändertWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BdR(), resourceCulture);
            }
        }
        public static string EditSoftwareClassificationViewModel_SaveImpl_FürAlleKlassifizierungenMussEinNameVergebenSein {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdr(), resourceCulture);
            }
        }
        public static string EigeneFelder {
            get {
                return ResourceManager.GetString(beltetra.iid.BdS(), resourceCulture);
            }
        }
        public static string Eigenes_Paket {
            get {
                return ResourceManager.GetString(beltetra.iid.Bds(), resourceCulture);
            }
        }
        public static string Eigenes_Paket_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BdT(), resourceCulture);
            }
        }
        public static string Eigenes_Paket_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdt(), resourceCulture);
            }
        }
        public static string EigenesPasswortWaehlen {
            get {
                return ResourceManager.GetString(beltetra.iid.BdU(), resourceCulture);
            }
        }
        public static string Eigenschaft {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdu(), resourceCulture);
            }
        }
        public static string EigenschaftBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.BdV(), resourceCulture);
            }
        }
        public static string EigenschaftEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdv(), resourceCulture);
            }
        }
        public static string Ein_Zeitraum_ueber_30_Tagen_kann_zu_einer_laengeren_Ausfuehrungsdauer_fuehren {
            get {
                return ResourceManager.GetString(beltetra.iid.BdW(), resourceCulture);
            }
        }
        public static string Einfügen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdw(), resourceCulture);
            }
        }
        public static string Eingeloggter_Nutzer {
            get {
                return ResourceManager.GetString(beltetra.iid.BdX(), resourceCulture);
            }
        }
        public static string EinGerät {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdx(), resourceCulture);
            }
        }
        public static string Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BdY(), resourceCulture);
            }
        }
        public static string EinstellungenFürDas {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdy(), resourceCulture);
            }
        }
        public static string ElaubenSieAllenBenutzerkontenEinenScanZuStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.BdZ(), resourceCulture);
            }
        }
        public static string EMailArchivePruefen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bdz(), resourceCulture);
            }
        }
        public static string EmailCacheTreeItemView_MaxDaysInCache_OnMouseEnter_InDiesemFeldIstDieMaximaleSpeicherdauerEinerEmailInTagenEingegebenNachDieserZeitWirdDieEmailAusDemZwischenspeicherEntfernt {
            get {
                return ResourceManager.GetString(beltetra.iid.BEA(), resourceCulture);
            }
        }
        public static string EmailCacheTreeItemView_MaximaleAnzahlEmailsImZwischenspeicher {
            get {
                return ResourceManager.GetString(beltetra.iid.BEa(), resourceCulture);
            }
        }
        public static string EmailCacheTreeItemView_MaximaleSpeicherungEinerEmailInTagen {
            get {
                return ResourceManager.GetString(beltetra.iid.BEB(), resourceCulture);
            }
        }
        public static string EmailCacheTreeItemView_MaxMailsInCache_OnMouseEnter_InDiesemFeldWirdDieMaximaleAnzahlDerEmailsEingegebenDieDerEmailSchutzImZwischenspeicherAufbewahrtEsWerdenJeweilsDieÄltestenEmailsGelöscht {
            get {
                return ResourceManager.GetString(beltetra.iid.BEb(), resourceCulture);
            }
        }
        public static string EmailCacheTreeItemView_OptionenDesZwischenspeichers {
            get {
                return ResourceManager.GetString(beltetra.iid.BEC(), resourceCulture);
            }
        }
        public static string EmailCacheTreeItemViewModel_Zwischenspeicher {
            get {
                return ResourceManager.GetString(beltetra.iid.BEc(), resourceCulture);
            }
        }
        public static string EmailExceptionTreeItemView_EmailAdresse {
            get {
                return ResourceManager.GetString(beltetra.iid.BED(), resourceCulture);
            }
        }
        public static string EmailExceptionTreeItemView_EmailAdressenDieNichtÜberprüftWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BEd(), resourceCulture);
            }
        }
        public static string EmailExceptionTreeItemView_MailAddress_OnMouseEnter_InDiesemFeldGebenSieDieEmailAdresseEinDieSieInDieListeDerNichtZuPrüfendenEmailAdressenHinzufügenWollenDieEmailAdresseWirdInZukunftAbhängigVonIhrenEinstellungenNichtMehrVomEmailSchutzÜberprüft {
            get {
                return ResourceManager.GetString(beltetra.iid.BEE(), resourceCulture);
            }
        }
        public static string EmailExceptionTreeItemView_Malware {
            get {
                return ResourceManager.GetString(beltetra.iid.BEe(), resourceCulture);
            }
        }
        public static string EmailExceptionTreeItemViewModel_Ausnahmen {
            get {
                return ResourceManager.GetString(beltetra.iid.BEF(), resourceCulture);
            }
        }
        public static string EmailSecurityTreeItem_EmailSchutz {
            get {
                return ResourceManager.GetString(beltetra.iid.BEf(), resourceCulture);
            }
        }
        public static string Empfänger {
            get {
                return ResourceManager.GetString(beltetra.iid.BEG(), resourceCulture);
            }
        }
        public static string Endzeitpunkt {
            get {
                return ResourceManager.GetString(beltetra.iid.BEg(), resourceCulture);
            }
        }
        public static string Enter {
            get {
                return ResourceManager.GetString(beltetra.iid.BEH(), resourceCulture);
            }
        }
        public static string Enter_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BEh(), resourceCulture);
            }
        }
        public static string EnterEmail {
            get {
                return ResourceManager.GetString(beltetra.iid.BEI(), resourceCulture);
            }
        }
    }
}
