/*
 * Pairs a display string with a MailTemplatesMode value as one bindable item; SetProperty raises
 * change notification only when a setter gets a different value.
 */
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.MailTemplates
{
    public class MailTemplateMode : BindableBase
    {
        private String _mode;
        public String Mode
        {
            get { return _mode; }
            set { SetProperty(ref _mode, value); }
        }

        private MailTemplatesMode _modeValue;

        public MailTemplatesMode ModeValue
        {
            get { return _modeValue; }
            set { SetProperty(ref _modeValue, value); }
        }
    }
}
