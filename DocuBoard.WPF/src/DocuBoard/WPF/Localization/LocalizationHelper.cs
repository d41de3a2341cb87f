using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Caliburn.Micro;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Dashboard;

namespace DocuBoard.WPF.Localization
{
    /// <summary>
    /// Sets the program's language: the WPF language of the elements, the culture loaded from the
    /// local storage, and the culture new threads start with.
    /// </summary>
    public class LocalizationHelper
    {
        /// <summary>
        /// Elements take the current culture as their language. The metadata can be overridden
        /// once per process; when the start-up has already done it, it stays as it is.
        /// </summary>
        public void ConfigureLocalization()
        {
            try
            {
                FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// The UI culture if it is one of the two supported ones, else the second; a language
        /// saved in the local storage wins over both.
        /// </summary>
        public void LoadCulture()
        {
            var cultureInfo = CultureInfo.CurrentUICulture;
            if (!cultureInfo.Name.Equals(beltetra.iid.i()) && !cultureInfo.Name.Equals(beltetra.iid.J()))
            {
                cultureInfo = new CultureInfo(beltetra.iid.J(), false);
            }

            var localLanguageInformation = IoC.Get<ILocalInformationStorageService>().LoadLocalInformation<LocalLanguageInformation>();
            if (localLanguageInformation?.SelectedLanguage != null)
            {
                cultureInfo = localLanguageInformation.SelectedLanguage;
            }

            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            CultureResources.ChangeCulture(cultureInfo);
        }

        /// <summary>
        /// Threads started from now on (tasks, timers) run in this culture too.
        /// </summary>
        public void SetCulture(CultureInfo cultureInfo)
        {
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        }
    }
}
