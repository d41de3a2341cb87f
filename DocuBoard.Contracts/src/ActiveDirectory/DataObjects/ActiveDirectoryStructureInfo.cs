/*
 * Describes a directory structure entry by object name, container and schema name, on top of the
 * inherited mapping list. All three are plain strings passed straight to and from their fields, so
 * null or empty values pass through unchanged and are never validated.
 */
namespace DocuBoard.Contracts.ActiveDirectory.DataObjects
{
    public class ActiveDirectoryStructureInfo : ActiveDirectoryInfo
    {
        #region Fields

        private string objectName;
        private string container;
        private string schemaName;

        #endregion Fields

        #region Properties

        public string ObjectName
        {
            get
            {
                return objectName;
            }

            set
            {
                objectName = value;
            }
        }

        public string Container
        {
            get
            {
                return container;
            }

            set
            {
                container = value;
            }
        }

        public string SchemaName
        {
            get
            {
                return schemaName;
            }

            set
            {
                schemaName = value;
            }
        }

        #endregion Properties
    }
}
