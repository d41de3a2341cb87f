namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement
{
    /// <summary>
    /// The employee article management mode.
    /// </summary>
    public enum EmployeeArticleManagementMode
    {
        /// <summary>
        /// The copy.
        /// </summary>
        Copy,

        /// <summary>
        /// The new.
        /// </summary>
        New,

        /// <summary>
        /// The assignment.
        /// </summary>
        Assignment,
    }
}
