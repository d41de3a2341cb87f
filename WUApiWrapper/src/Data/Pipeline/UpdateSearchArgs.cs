/*
 * Collects optional search filters and turns them into a query string. ToQuery adds one term for
 * each non-null filter it tests and joins the terms with " And ". It then always appends a
 * DeploymentAction term last, so the result is never empty.
 */
using System;
using System.Text;

namespace WUApiWrapper.Data.Pipeline
{
    public class UpdateSearchArgs : UpdateTaskArgs
    {
        public URType? UpdateType { get; set; }
        public string ServiceID { get; set; }
        public URDeploymentAction DeploymentAction { get; set; } = URDeploymentAction.Installation;
        public bool? IsInstalled { get; set; }
        public bool? IsHidden { get; set; }
        public bool? IsAssigned { get; set; }
        public bool? IsPresent { get; set; }
        public bool? RebootRequired { get; set; }
        public bool? BrowseOnly { get; set; }
        public bool? AutoSelectOnWebSites { get; set; }
        public bool SearchOnline { get; set; } = true;
        public Guid? UpdateID { get; set; }
        public Guid? CategoryIDs { get; set; }
        public int? RevisionNumber { get; set; }

        /// <summary>
        /// URDeploymentAction.All becomes the wildcard "*". Any other value is written as its enum
        /// name, so the default Installation gives 'Installation'.
        /// </summary>
        private string DeploymentActionString => DeploymentAction switch
        {
            URDeploymentAction.All => "*",
            _ => DeploymentAction.ToString()
        };

        /// <summary>
        /// Null counts as false, but ToQuery calls this only after a non-null check, so a term gets
        /// 1 for true and 0 for false.
        /// </summary>
        private static int BoolToInt(bool? b) => b.GetValueOrDefault() ? 1 : 0;

        /// <summary>
        /// Only the properties tested below add terms. For example, IsInstalled=false gives "
        /// IsInstalled = 0  And  DeploymentAction = 'Installation' ".
        /// </summary>
        public string ToQuery()
        {
            var sb = new StringBuilder();

            if (UpdateType != null)
                AppendQuery(sb, $" Type = '{UpdateType}' ");

            if (IsInstalled != null)
                AppendQuery(sb, $" IsInstalled = {BoolToInt(IsInstalled)} ");

            if (IsHidden != null) 
                AppendQuery(sb, $" IsHidden = {BoolToInt(IsHidden)}");

            if (IsAssigned != null) 
                AppendQuery(sb, $" IsAssigned = {BoolToInt(IsAssigned)}");

            if (IsPresent != null) 
                AppendQuery(sb, $" IsPresent = {BoolToInt(IsPresent)}");

            if (RebootRequired != null) 
                AppendQuery(sb, $" RebootRequired = {BoolToInt(RebootRequired)}");

            if (BrowseOnly != null) 
                AppendQuery(sb, $" BrowseOnly = {BoolToInt(BrowseOnly)}");

            if (AutoSelectOnWebSites != null) 
                AppendQuery(sb, $" AutoSelectOnWebSites = {BoolToInt(AutoSelectOnWebSites)}");

            // This term is appended unconditionally. With no filters set the query holds only this
            // term; otherwise it follows the filter terms after an " And ".
            AppendQuery(sb, $" DeploymentAction = '{DeploymentActionString}' ");

            return sb.ToString();
        }

        private static void AppendQuery(StringBuilder sb, string value)
        {
            // The separator goes only between terms, because the builder is still empty when the
            // first term is appended.
            if (sb.Length > 0)
                sb.Append(" And ");

            sb.Append(value);
        }
    }
}
