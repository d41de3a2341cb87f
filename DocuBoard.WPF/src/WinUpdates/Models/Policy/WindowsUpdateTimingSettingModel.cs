/*
 * Wraps a policy's installation timing together with a nested timed plan model. The nested model
 * is always present, but it is read from the DTO and written back to it only when
 * InstallationSettings is Timed.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.WinUpdates.Models.Policy
{
   public class WindowsUpdateTimingSettingModel : RiverModel
   {
      private InstallationSetting _installationSettings;
      private int _policyI3D;
      private WindowsUpdateTimedTimePlanSettingModel _windowsUpdateTimedTimePlanSettingModel;

      /// <summary>
      /// When the setting is not Timed, dto.TimedTimePlanSetting is not read. A default plan whose
      /// I3D is -1 is created in its place.
      /// </summary>
      public WindowsUpdateTimingSettingModel(WindowsUpdateTimingSettingDTO dto)
      {
         I3D = dto.I3D;
         PolicyI3D = dto.PolicyI3D;
         InstallationSettings = dto.InstallationSettings;
         WindowsUpdateTimedTimePlanSettingModel = InstallationSettings == InstallationSetting.Timed ? new WindowsUpdateTimedTimePlanSettingModel(dto.TimedTimePlanSetting) : new WindowsUpdateTimedTimePlanSettingModel(true);
         SetUnchanged();
      }

      /// <summary>
      /// A new timing setting starts as Immediately with a default plan built with fromLoading
      /// false, so that plan's I3D is not set to -1.
      /// </summary>
      public WindowsUpdateTimingSettingModel()
      {
         InstallationSettings = InstallationSetting.Immediately;
         WindowsUpdateTimedTimePlanSettingModel = new WindowsUpdateTimedTimePlanSettingModel(false);
         SetUnchanged();
      }

      public int PolicyI3D
      {
         get => _policyI3D;
         set => Set(ref _policyI3D, value, () => PolicyI3D);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public InstallationSetting InstallationSettings
      {
         get => _installationSettings;
         set => Set(ref _installationSettings, value, () => InstallationSettings);
      }

      /// <summary>
      /// Replacing the nested model goes through Set, but the property has no ChangeObservation
      /// attribute.
      /// </summary>
      public WindowsUpdateTimedTimePlanSettingModel WindowsUpdateTimedTimePlanSettingModel
      {
         get => _windowsUpdateTimedTimePlanSettingModel;
         set => Set(ref _windowsUpdateTimedTimePlanSettingModel, value, () => WindowsUpdateTimedTimePlanSettingModel);
      }

      /// <summary>
      /// For any setting other than Timed, TimedTimePlanSetting is sent as null, so edits made to
      /// the nested plan are not included. The nested ToDto also maps a plan I3D of -1 to 0.
      /// </summary>
      public WindowsUpdateTimingSettingDTO ToDto()
      {
         return new WindowsUpdateTimingSettingDTO {
            I3D = I3D,
            PolicyI3D = PolicyI3D,
            InstallationSettings = InstallationSettings,
            TimedTimePlanSetting = InstallationSettings == InstallationSetting.Timed ? WindowsUpdateTimedTimePlanSettingModel.ToDto() : null
         };
      }
   }
}
