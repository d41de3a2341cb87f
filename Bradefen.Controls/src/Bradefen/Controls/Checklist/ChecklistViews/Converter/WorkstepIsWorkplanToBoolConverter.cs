using System;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;

namespace Bradefen.Controls.Checklist.ChecklistViews.Converter
{
    public class WorkstepIsWorkplanToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Liefert true, wenn value null ist; false, wenn value kein RBChecklistWorkplanDTO ist. Ist es ein RBChecklistWorkplanDTO, wird true geliefert,
        /// wenn das Plan-Objekt eine leere Worksteps-Liste enthält, sonst false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value counts as true, the same as a workplan without steps.
            if (value == null)
                return true;

            RBChecklistWorkplanDTO item = value as RBChecklistWorkplanDTO;

            if (item == null)
                return false;

            // A null Worksteps list yields false, because null == 0 is false.
            return item.Worksteps?.Count == 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
