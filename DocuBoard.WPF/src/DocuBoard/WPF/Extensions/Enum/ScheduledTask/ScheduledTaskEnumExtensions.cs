using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Scheduler;

namespace DocuBoard.WPF.Extensions.Enum.ScheduledTask
{
    public static class InventoryTypeExtensions
    {
        public static string GetReadableString(this InventoryType type)
        {
            return type switch
            {
                InventoryType.InventoryNow => LocalizedStrings.InventoryTypeExtensions_GetReadableString_EinmaligSofort,
                InventoryType.InventoryNowAndDelayed => LocalizedStrings.InventoryTypeExtensions_GetReadableString_SofortUndVerzögertOderRegelmäßig,
                InventoryType.InventoryDelayed => LocalizedStrings.InventoryTypeExtensions_GetReadableString_VerzögertOderRegelmäßig,
                _ => string.Empty
            };
        }
    }

    public static class ScheduledTaskFrequencyExtensions
    {
        public static string GetReadableString(this ScheduledTaskFrequency frequency)
        {
            return frequency == ScheduledTaskFrequency.Once
                ? LocalizedStrings.ScheduledTaskFrequencyExtensions_GetReadableString_Einmalig
                : LocalizedStrings.ScheduledTaskFrequencyExtensions_GetReadableString_Regelmäßig;
        }
    }

    public static class ScheduledTaskIntervallExtensions
    {
        public static string GetReadableString(this ScheduledTaskIntervall intervall)
        {
            return intervall == ScheduledTaskIntervall.Always
                ? LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Jede
                : LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Alle;
        }
    }
}
