/*
 * Pairs a MyDay work item type with its display text, which the constructor produces once using
 * MyDayWorkItemTypeToTextConverter. The edit dialog lists these objects and sorts them by that
 * text.
 */
using System;
using System.Text;
using Bradefen.Controls.MyDay.Converters;
using Bradefen.Interfaces.MyDay;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay.WorkItems
{
    public class MyDayWorkItemTypeViewModel : ViewModelBase
    {
        #region Properties

        private string _displayText;

        public string DisplayText
        {
            get
            {
                return _displayText;
            }
            set
            {
                SetProperty(ref _displayText, value, () => DisplayText);
            }
        }

        private MyDayWorkItemType _type;

        public MyDayWorkItemType Type
        {
            get
            {
                return _type;
            }
            set
            {
                SetProperty(ref _type, value, () => Type);
            }
        }

        #endregion

        #region New instance

        public MyDayWorkItemTypeViewModel(MyDayWorkItemType type)
        {
            this.Type = type;
            // The converter is called directly with a null target type, parameter and culture;
            // DisplayText is not updated if Type changes later.
            DisplayText = (string) new MyDayWorkItemTypeToTextConverter().Convert(type, null, null, null);
        }

        #endregion
    }
}
