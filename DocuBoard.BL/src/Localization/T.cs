namespace DocuBoard.BL.Localization
{
    /// <summary>
    /// Localization keys of the SNMP and Mac inventories.
    /// Each key is its own value; the language file holds the text.
    /// </summary>
    public static class T
    {
        public const string COULDNT_SAVE = nameof(COULDNT_SAVE);
        public const string COULDNT_SAVE_CLASSES = nameof(COULDNT_SAVE_CLASSES);
        public const string FINISHED = nameof(FINISHED);
        public const string FOR_MAC = nameof(FOR_MAC);
        public const string FOR_SNMP = nameof(FOR_SNMP);
        public const string INITIALIZE_ASSET = nameof(INITIALIZE_ASSET);
        public const string IPRANGE_BEING_SCANNED_COUNT = nameof(IPRANGE_BEING_SCANNED_COUNT);
        public const string ITEMBETWEENASSETTINGSANDVARIABLEWIZARD = nameof(ITEMBETWEENASSETTINGSANDVARIABLEWIZARD);
        public const string LOAD = nameof(LOAD);
        public const string MACS_WILL_BE_SCANNED_COUNT = nameof(MACS_WILL_BE_SCANNED_COUNT);
        public const string REMOVING_SNMP_CLASSES = nameof(REMOVING_SNMP_CLASSES);
        public const string SAVING_CLASSES = nameof(SAVING_CLASSES);
        public const string SERVER_COULDNT_SAVE_SNMP_DETAILS = nameof(SERVER_COULDNT_SAVE_SNMP_DETAILS);
        public const string SERVER_DECIVONS_WE_REMOVING_EXISTING_CLASS = nameof(SERVER_DECIVONS_WE_REMOVING_EXISTING_CLASS);
        public const string SNMPCONTROLLER_SERVER_COULDNT_REMOVE_SNMP_CLASSES = nameof(SNMPCONTROLLER_SERVER_COULDNT_REMOVE_SNMP_CLASSES);
        public const string SNMPCONTROLLER_SERVER_COULDNT_SAVE_CLASSES = nameof(SNMPCONTROLLER_SERVER_COULDNT_SAVE_CLASSES);
        public const string SNMPCONTROLLER_SERVER_REMOVING_SNMP_CLASSES = nameof(SNMPCONTROLLER_SERVER_REMOVING_SNMP_CLASSES);
        public const string SNMP_IMPORTER_CONNECTION_TIMEOUT = nameof(SNMP_IMPORTER_CONNECTION_TIMEOUT);
        public const string SNMP_IMPORTER_GENERAL_STATUS_INIT_ASSET = nameof(SNMP_IMPORTER_GENERAL_STATUS_INIT_ASSET);
        public const string SNMP_IMPORTER_GENERAL_STATUS_LOAD = nameof(SNMP_IMPORTER_GENERAL_STATUS_LOAD);
        public const string SNMP_IMPORT_DETAILED_TASKS_PREPARATION_ADDRESSES_CALCULATE = nameof(SNMP_IMPORT_DETAILED_TASKS_PREPARATION_ADDRESSES_CALCULATE);
        public const string SNMP_IMPORT_DETAILED_TASKS_SUMMARY = nameof(SNMP_IMPORT_DETAILED_TASKS_SUMMARY);
        public const string TASK_ABORTED = nameof(TASK_ABORTED);
        public const string TASK_ABORTED__TEXT = nameof(TASK_ABORTED__TEXT);
        public const string TEXT_PROGRESS_MIDDLE = nameof(TEXT_PROGRESS_MIDDLE);
        public const string VARWIZARD_INVENTORYCHOOSER_TEXT = nameof(VARWIZARD_INVENTORYCHOOSER_TEXT);
        public const string VAR_WIZARD_PAGE_RESULT_FINISHED = nameof(VAR_WIZARD_PAGE_RESULT_FINISHED);
        public const string VAR_WIZARD_PAGE_START_BACKGROUND_TASK_PROGRESS_MIDDLE = nameof(VAR_WIZARD_PAGE_START_BACKGROUND_TASK_PROGRESS_MIDDLE);
        public const string WIZARD_SNPM_INVENTORY_PROGRESS_FINISHED = nameof(WIZARD_SNPM_INVENTORY_PROGRESS_FINISHED);
        public const string WIZARD_SNPM_INVENTORY_PROGRESS_MESSAGE_1_SAVING_CLASSES = nameof(WIZARD_SNPM_INVENTORY_PROGRESS_MESSAGE_1_SAVING_CLASSES);
    }
}
