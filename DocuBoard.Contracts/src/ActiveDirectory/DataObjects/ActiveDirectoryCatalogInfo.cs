/*
 * Adds a catalog name, location and DSN to the mapping list inherited from ActiveDirectoryInfo.
 * Each property reads and writes its backing field directly, with no checks.
 */
namespace DocuBoard.Contracts.ActiveDirectory.DataObjects
{
    public class ActiveDirectoryCatalogInfo : ActiveDirectoryInfo
    {
        #region Fields

        private string catalogName;
        private string location;
        private string dsn;

        #endregion
		#region Public Properties

		public string CatalogName
		{
			get
			{
				return catalogName;
			}

			set
			{
				catalogName = value;
			}
		}

		public string Location
		{
			get
			{
				return location;
			}

			set
			{
				location = value;
			}
		}

		public string DSN
		{
			get
			{
				return dsn;
			}

			set
			{
				dsn = value;
			}
		}

		#endregion Public Properties
	}
}
