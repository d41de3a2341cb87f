/*
 * Converts a scheduled patch plan between its transfer object and an editable model, and back
 * again. The DTO constructor reads the seven weekday flags in one of two ways: as a single chosen
 * day when a monthly setting is present, or as seven independent flags otherwise. The
 * parameterless-style constructor fills defaults instead. ToDto reverses the mapping according to
 * the plan type. A monthly plan with a setting sets only the chosen day's flag, a Timed plan
 * copies the seven flags, and any other plan sends every day flag as false.
 */
using System;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.WinUpdates.Models.Policy
{
   public class WindowsUpdateTimedTimePlanSettingModel : RiverModel
   {
      private bool _friday;
      private bool _monday;
      private TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.MonthlyTimePlanSettings? _monthlyTimePlanSettings;
      private bool _patchOnSameDay;
      private DateTime _patchTime;
      private bool _saturday;
      private bool _sunday;
      private bool _thursday;
      private TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings _timePlanSettings;
      private bool _tuesday;
      private bool _wednesday;
      private int _windowsUpdateTimePlanSettingsI3D;
      private MonthlyDayOptions? _monthlyDayOption;

      /// <summary>
      /// Copies the DTO field by field and calls SetUnchanged only after every property has been
      /// assigned.
      /// </summary>
      public WindowsUpdateTimedTimePlanSettingModel(WindowsUpdateTimedTimePlanSettingDTO dto)
      {
         I3D = dto.I3D;
         WindowsUpdateTimePlanSettingsI3D = dto.WindowsUpdateTimePlanSettingsI3D;
         TimePlanSettings = dto.TimePlanSettings;
         MonthlyTimePlanSettings = dto.MonthlyTimePlanSettings;
         // In the monthly branch the seven weekday properties are never assigned, so they keep
         // their default false.
         if (MonthlyTimePlanSettings.HasValue)
         {
            // The flags are tested in Monday-to-Sunday order, so the first true one wins. If the
            // DTO has Tuesday and Friday both true, MonthlyDayOption becomes Tuesday. If no flag
            // is true, it becomes null.
            MonthlyDayOption = dto.Monday ? MonthlyDayOptions.Monday : dto.Tuesday ? MonthlyDayOptions.Tuesday : dto.Wednesday ? MonthlyDayOptions.Wednesday : dto.Thursday ? MonthlyDayOptions.Thursday : dto.Friday ? MonthlyDayOptions.Friday : dto.Saturday ? MonthlyDayOptions.Saturday : dto.Sunday ? MonthlyDayOptions.Sunday : (MonthlyDayOptions?)null;
         }
         else
         {
            Monday = dto.Monday;
            Tuesday = dto.Tuesday;
            Wednesday = dto.Wednesday;
            Thursday = dto.Thursday;
            Friday = dto.Friday;
            Saturday = dto.Saturday;
            Sunday = dto.Sunday;
         }

         PatchTime = dto.PatchTime;
         PatchOnSameDay = dto.PatchOnSameDay;
         SetUnchanged();
      }

      /// <summary>
      /// Builds a default plan: Daily, no monthly setting or day choice, no weekdays and no
      /// same-day patching. Only when fromLoading is true is I3D assigned, and it is set to -1.
      /// ToDto turns that -1 back into 0.
      /// </summary>
      public WindowsUpdateTimedTimePlanSettingModel(bool fromLoading)
      {
         if (fromLoading) {
            I3D = -1;
         }

         TimePlanSettings = TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Daily;
         MonthlyTimePlanSettings = null;
         MonthlyDayOption = null;
         // The default patch time is the moment of construction, date included, not a fixed time
         // of day.
         PatchTime = DateTime.Now;
         Monday = false;
         Tuesday = false;
         Wednesday = false;
         Thursday = false;
         Friday = false;
         Saturday = false;
         Sunday = false;
         PatchOnSameDay = false;
         SetUnchanged();
      }

      /// <summary>
      /// Unlike the schedule properties below, this one carries no ChangeObservation attribute.
      /// </summary>
      public int WindowsUpdateTimePlanSettingsI3D
      {
         get => _windowsUpdateTimePlanSettingsI3D;
         set => Set(ref _windowsUpdateTimePlanSettingsI3D, value, () => WindowsUpdateTimePlanSettingsI3D);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings TimePlanSettings
      {
         get => _timePlanSettings;
         set => Set(ref _timePlanSettings, value, () => TimePlanSettings);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.MonthlyTimePlanSettings? MonthlyTimePlanSettings
      {
         get => _monthlyTimePlanSettings;
         set => Set(ref _monthlyTimePlanSettings, value, () => MonthlyTimePlanSettings);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public MonthlyDayOptions? MonthlyDayOption
      {
         get => _monthlyDayOption;
         set => Set(ref _monthlyDayOption, value, () => MonthlyDayOption);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public DateTime PatchTime
      {
         get => _patchTime;
         set => Set(ref _patchTime, value, () => PatchTime);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Monday
      {
         get => _monday;
         set => Set(ref _monday, value, () => Monday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Tuesday
      {
         get => _tuesday;
         set => Set(ref _tuesday, value, () => Tuesday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Wednesday
      {
         get => _wednesday;
         set => Set(ref _wednesday, value, () => Wednesday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Thursday
      {
         get => _thursday;
         set => Set(ref _thursday, value, () => Thursday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Friday
      {
         get => _friday;
         set => Set(ref _friday, value, () => Friday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Saturday
      {
         get => _saturday;
         set => Set(ref _saturday, value, () => Saturday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool Sunday
      {
         get => _sunday;
         set => Set(ref _sunday, value, () => Sunday);
      }

      [ChangeObservation(ChangeObservationType.Property)]
      public bool PatchOnSameDay
      {
         get => _patchOnSameDay;
         set => Set(ref _patchOnSameDay, value, () => PatchOnSameDay);
      }

      /// <summary>
      /// Decides each outgoing day flag from the plan type instead of sending the stored flags
      /// unchanged. Flags kept from an earlier plan type therefore do not leak into the DTO.
      /// </summary>
      public WindowsUpdateTimedTimePlanSettingDTO ToDto()
      {
         // Both conditions are needed for monthly. With MonthlyFirstDayOfMonth and no monthly
         // setting, monthly is false. Because that plan is not Timed either, every day flag goes
         // out false.
         var monthly = TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.MonthlyFirstDayOfMonth && MonthlyTimePlanSettings.HasValue;
         // I3D -1 is sent as 0 and any other I3D is sent as is. MonthlyTimePlanSettings is sent
         // only for MonthlyFirstDayOfMonth and is null for every other plan. Example: Timed with
         // Monday and Wednesday true gives exactly those two flags. MonthlyFirstDayOfMonth with a
         // setting and MonthlyDayOption Friday gives only Friday true, whatever the weekday
         // properties hold.
         return new WindowsUpdateTimedTimePlanSettingDTO {
            I3D = I3D == -1 ? 0 : I3D,
            WindowsUpdateTimePlanSettingsI3D = WindowsUpdateTimePlanSettingsI3D,
            TimePlanSettings = TimePlanSettings,
            MonthlyTimePlanSettings = TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.MonthlyFirstDayOfMonth ? MonthlyTimePlanSettings : null,
            PatchTime = PatchTime,
            Monday = monthly ? MonthlyDayOption == MonthlyDayOptions.Monday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Monday),
            Tuesday = monthly ? MonthlyDayOption == MonthlyDayOptions.Tuesday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Tuesday),
            Wednesday = monthly ? MonthlyDayOption == MonthlyDayOptions.Wednesday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Wednesday),
            Thursday = monthly ? MonthlyDayOption == MonthlyDayOptions.Thursday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Thursday),
            Friday = monthly ? MonthlyDayOption == MonthlyDayOptions.Friday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Friday),
            Saturday = monthly ? MonthlyDayOption == MonthlyDayOptions.Saturday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Saturday),
            Sunday = monthly ? MonthlyDayOption == MonthlyDayOptions.Sunday : (TimePlanSettings == TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.TimePlanSettings.Timed && Sunday),
            PatchOnSameDay = PatchOnSameDay
         };
      }
   }
}
