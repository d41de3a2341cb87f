/*
 * Category header page for monitoring settings with nothing to edit; accepting changes always
 * succeeds and no search tags are offered.
 */
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.Categories
{
    public sealed class MonitoringSettingspage : SettingsPage
    {
        /// <summary>
        /// Passes false to the base constructor, unlike the content pages, which pass true.
        /// </summary>
        public MonitoringSettingspage() : base(false)
        {
            DisplayName = LocalizedStrings.MonitoringSettingspage_MonitoringSettingspage_MONITORING;
        }

        public override Task<Result> AcceptChanges()
        {
            return Task.FromResult(Result.AsSuccess());
        }

        protected override string[] GetTags()
        {
            return new string[]{};
        }
    }
}
