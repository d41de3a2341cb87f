using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdatePolicyDTO
    {
        public System.Guid? ArticleWuid { get; set; }

        public WindowsUpdatePolicyAutoApprovalSettingDTO AutoApprovalSetting { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public int Priority { get; set; }

        public WindowsUpdateRebootSettingDTO RebootSetting { get; set; }

        public PatchSetting Setting { get; set; }

        public WindowsUpdateTimingSettingDTO TimingSetting { get; set; }

        public List<WindowsUpdatePolicyDTO> ObjectToList()
        {
            return new List<WindowsUpdatePolicyDTO> { this };
        }
    }
}
