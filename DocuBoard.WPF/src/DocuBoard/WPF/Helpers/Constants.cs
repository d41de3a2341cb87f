namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Field keys of the IIS server grid: each custom category column is keyed (and headed) by its field name.
    /// </summary>
    public static class Constants
    {
        public const string CustomCategoriesIIS_Article_Number = "Article_Number";

        public const string CustomCategoriesIIS_Building = "Building";

        public const string CustomCategoriesIIS_Configuration = "Configuration";

        public const string CustomCategoriesIIS_Contact = "Contact";

        public const string CustomCategoriesIIS_Cost = "Cost";

        public const string CustomCategoriesIIS_Cost_Bearer = "Cost_Bearer";

        public const string CustomCategoriesIIS_Cost_Unit = "Cost_Unit";

        public const string CustomCategoriesIIS_Customer = "Customer";

        public const string CustomCategoriesIIS_Department = "Department";

        public const string CustomCategoriesIIS_Floor = "Floor";

        public const string CustomCategoriesIIS_Inventory_Tag = "Inventory_Tag";

        public const string CustomCategoriesIIS_Lifecycle_Status = "Lifecycle_Status";

        public const string CustomCategoriesIIS_Location = "Location";

        public const string CustomCategoriesIIS_Maintenance_Contract_End = "Maintenance_Contract_End";

        public const string CustomCategoriesIIS_Maintenance_Contract_Start = "Maintenance_Contract_Start";

        public const string CustomCategoriesIIS_Manufacturer = "Manufacturer";

        public const string CustomCategoriesIIS_Mk_Article_Number = "Mk_Article_Number";

        public const string CustomCategoriesIIS_Mk_Building = "Mk_Building";

        public const string CustomCategoriesIIS_Mk_Configuration = "Mk_Configuration";

        public const string CustomCategoriesIIS_Mk_Contact = "Mk_Contact";

        public const string CustomCategoriesIIS_Mk_Cost = "Mk_Cost";

        public const string CustomCategoriesIIS_Mk_Cost_Bearer = "Mk_Cost_Bearer";

        public const string CustomCategoriesIIS_Mk_Cost_Unit = "Mk_Cost_Unit";

        public const string CustomCategoriesIIS_Mk_Customer = "Mk_Customer";

        public const string CustomCategoriesIIS_Mk_Department = "Mk_Department";

        public const string CustomCategoriesIIS_Mk_Floor = "Mk_Floor";

        public const string CustomCategoriesIIS_Mk_Inventory_Tag = "Mk_Inventory_Tag";

        public const string CustomCategoriesIIS_Mk_Lifecycle_Status = "Mk_Lifecycle_Status";

        public const string CustomCategoriesIIS_Mk_Location = "Mk_Location";

        public const string CustomCategoriesIIS_Mk_Maintenance_Contract_End = "Mk_Maintenance_Contract_End";

        public const string CustomCategoriesIIS_Mk_Maintenance_Contract_Start = "Mk_Maintenance_Contract_Start";

        public const string CustomCategoriesIIS_Mk_Manufacturer = "Mk_Manufacturer";

        public const string CustomCategoriesIIS_Mk_Model = "Mk_Model";

        public const string CustomCategoriesIIS_Mk_Outsourcing = "Mk_Outsourcing";

        public const string CustomCategoriesIIS_Mk_Purchase_Price = "Mk_Purchase_Price";

        public const string CustomCategoriesIIS_Mk_Purchased = "Mk_Purchased";

        public const string CustomCategoriesIIS_Mk_Room = "Mk_Room";

        public const string CustomCategoriesIIS_Mk_Serial_Number = "Mk_Serial_Number";

        public const string CustomCategoriesIIS_Mk_Status = "Mk_Status";

        public const string CustomCategoriesIIS_Mk_Type = "Mk_Type";

        public const string CustomCategoriesIIS_Mk_Vendor = "Mk_Vendor";

        public const string CustomCategoriesIIS_Mk_Warranty_End = "Mk_Warranty_End";

        public const string CustomCategoriesIIS_Mk_Warranty_Start = "Mk_Warranty_Start";

        public const string CustomCategoriesIIS_Model = "Model";

        public const string CustomCategoriesIIS_Outsourcing = "Outsourcing";

        public const string CustomCategoriesIIS_Purchase_Price = "Purchase_Price";

        public const string CustomCategoriesIIS_Purchased = "Purchased";

        public const string CustomCategoriesIIS_Room = "Room";

        public const string CustomCategoriesIIS_Serial_Number = "Serial_Number";

        public const string CustomCategoriesIIS_Status = "Status";

        public const string CustomCategoriesIIS_Type = "Type";

        public const string CustomCategoriesIIS_Vendor = "Vendor";

        public const string CustomCategoriesIIS_Warranty_End = "Warranty_End";

        public const string CustomCategoriesIIS_Warranty_Start = "Warranty_Start";

        public const string SyncStamp = "SyncStamp";
    }
}
