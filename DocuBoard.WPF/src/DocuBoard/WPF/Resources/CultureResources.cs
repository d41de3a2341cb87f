/*
 * Keeps a fixed list of two supported cultures and switches the application's localization to one
 * of them on request. ChangeCulture ignores any culture not in that list. Otherwise it sets the
 * culture on LocalizedStrings, refreshes the ObjectDataProvider from the application resources so
 * bindings reread their strings, and passes the same culture on to the culture classes of two
 * other control libraries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows;
using DocuBoard.WPF;
using System.Windows.Data;

namespace DocuBoard.WPF.Resources
{
    public static class CultureResources
    {
        #region Variables

            /// <summary>
            /// Filled once by the static constructor. ChangeCulture checks it with Contains, so
            /// only cultures equal to one of these entries are accepted.
            /// </summary>
            static List<CultureInfo> pSupportedCultures = new List<CultureInfo>();
            
        #endregion

        #region Constructor

            static CultureResources()
            {
                // Passing false builds the culture with its default settings rather than the
                // user's regional overrides.
                pSupportedCultures.Add(new CultureInfo(beltetra.iid.i(), false));
                pSupportedCultures.Add(new CultureInfo(beltetra.iid.J(), false));
                
            }

        #endregion

        #region Public Methods

            /// <summary>
            /// Creates a new LocalizedStrings object
            /// </summary>
            /// <returns>LocalizedStrings</returns>
            public static LocalizedStrings GetResourceInstance()
            {
                return new LocalizedStrings();
            }

            private static ObjectDataProvider m_provider;

            /// <summary>
            /// Retrieve the resource manager for this project.
            /// </summary>
            public static ObjectDataProvider ResourceProvider
            {
                get
                {
                    // The provider is looked up once and then cached, which needs
                    // Application.Current and the resource to exist on first access.
                    if (m_provider == null)
                        m_provider = (ObjectDataProvider)Application.Current.FindResource(beltetra.iid.aGY());

                    return m_provider;
                }
            }

            /// <summary>
            /// Change the current culture used in the application.
            /// </summary>
            /// <param name="culture">Culture to change.</param>
            public static void ChangeCulture(CultureInfo culture)
            {
                // An unsupported culture is ignored without any error.
                if (pSupportedCultures.Contains(culture))
                {
                    LocalizedStrings.Culture = culture;
                    // The culture is set before Refresh so the provider's data is reread with the
                    // new culture.
                    ResourceProvider.Refresh();
                    Zenvirix.Controls.Resources.CultureResources.ChangeCulture(culture);
                    Bradefen.Controls.Resources.CultureResources.ChangeCulture(culture);
                }
            }

        #endregion
    }
}
