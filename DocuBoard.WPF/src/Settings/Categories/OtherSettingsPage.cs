/*
 * Category header page for other settings with nothing to edit; accepting changes always succeeds
 * and no search tags are offered.
 */
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.Categories
{
    public sealed class OtherSettingspage : SettingsPage
    {
        /// <summary>
        /// Passes false to the base constructor, unlike the content pages, which pass true.
        /// </summary>
        public OtherSettingspage() : base(false)
        {
            DisplayName = LocalizedStrings.OtherSettingspage_OtherSettingspage_SONSTIGES;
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
