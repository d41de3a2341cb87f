/*
 * Category header page for agent settings with nothing to edit; accepting always succeeds and it
 * offers no search tags.
 */
using System.Threading.Tasks;
using DocuBoard.Common.Helper;

namespace DocuBoard.WPF.Views.Settings.Categories
{
    public sealed class ZenvirixAgentSettingspage : SettingsPage
    {
        /// <summary>
        /// Shown as it stands, unlike the other categories, whose names come from LocalizedStrings.
        /// </summary>
        private const string AgentCategoryDisplayName = "ZENVIRIX AGENT";

        public ZenvirixAgentSettingspage() : base(false)
        {
            DisplayName = AgentCategoryDisplayName;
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
