/*
 * Asks the user for a script's parameter values before a job runs. HandleScriptParametersAsync
 * returns an empty collection when there are no parameters. Otherwise it loads asset management
 * custom category columns for the parameters linked to one. It hands the parameters, the script
 * name and those columns to a fill dialog, which the injected window manager shows modally. A
 * cancelled dialog yields null, and a confirmed one yields one MonJobScriptParameter per dialog
 * entry.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using Newtonsoft.Json.Linq;
using GarteRex.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Services
{
    public class JobScriptParameterService : IJobScriptParameterService
    {
        private readonly IWindowManager _windowManager;

        public JobScriptParameterService(  IWindowManager windowManager)
        {
            _windowManager = windowManager;
        }

        /// <summary>
        /// Callers can tell the cases apart: an empty collection means nothing to fill, and null
        /// means the user did not confirm. The parameters list must not be null, because Any is
        /// called on it.
        /// </summary>
        public async Task<ObservableCollection<MonJobScriptParameter>> HandleScriptParametersAsync(List<MonScriptParameter> parameters, string scriptName)
        {
            var scriptParamsCollection = new ObservableCollection<MonJobScriptParameter>();

            // Gibt leere Liste zurück, wenn keine Parameter vorhanden sind
            if (!parameters.Any())
            {
                return scriptParamsCollection;
            }

            // Prüft, ob die übergebenen Parameter mit einer Assetmanagement Benutzerdefinierten Kategorie verbunden sind
            var assetManagementCustomCategoryColumnsI3d = parameters
                .Where(x => x.AssetManagementCustomCategoryColumnI3D.HasValue).ToList();

            // Holt die AssetManagement-Benutzerdefinierten-Kategorie-Spalten
            List<AssetManagementCustomCategoryColumnDTO> assetManagementCustomCategoryColumnDTOs = null;
            // The category service is called only when at least one parameter has a column id.
            // Otherwise the column list stays null and the dialog receives null.
            if (assetManagementCustomCategoryColumnsI3d.Any())
            {
                var assetManagentCustomCategoryColumnResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategoryColumnFilter()
                {
                    I3Ds = assetManagementCustomCategoryColumnsI3d
                    .Select(x => x.AssetManagementCustomCategoryColumnI3D.Value).ToList(),
                });
                assetManagementCustomCategoryColumnDTOs = assetManagentCustomCategoryColumnResult.Data;
            }

            var viewModel = IoC.Get<ScriptParameterFillViewModel>();
            viewModel.Initialize(parameters,scriptName, assetManagementCustomCategoryColumnDTOs);

            // ShowDialogAsync returns bool?, and the negation is lifted before ?? applies. With
            // true, !true gives false and the code continues. With false, !false gives true and
            // the method returns null. With null, !null is null, ?? turns it into true, and the
            // method also returns null.
            if (!await _windowManager.ShowDialogAsync(viewModel) ?? true)
            {
                return null;
            }

            // Each entry's Value comes from what the user entered in the dialog. The other fields
            // are copied from that entry's original parameter definition.
            scriptParamsCollection.AddRange(viewModel.Parameters.Select(x => new MonJobScriptParameter()
            {
                DisplayName = x.Parameter.DisplayName,
                Value = x.Value,
                IsRequired = x.Parameter.IsRequired,
                ParameterName = x.Parameter.ParameterName,
                ValueType = x.Parameter.ValueType,
                AssetManagementCustomCategoryColumnI3D = x.Parameter.AssetManagementCustomCategoryColumnI3D
            }));

            return scriptParamsCollection;
        }
    }
}
