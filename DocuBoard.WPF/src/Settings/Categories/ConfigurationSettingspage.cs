/*
 * Category header page for configuration settings; it has no values to edit, so accepting changes
 * always succeeds and it offers no search tags.
 */
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.Categories
{
    public sealed class ConfigurationSettingspage : SettingsPage
    {
        /// <summary>
        /// Passes false to the base constructor, unlike the content pages, which pass true.
        /// </summary>
        public ConfigurationSettingspage() : base(false)
        {
            DisplayName = LocalizedStrings.KONFIGURATION;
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
