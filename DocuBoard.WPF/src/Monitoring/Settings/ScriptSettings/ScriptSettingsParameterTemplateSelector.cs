/*
 * Picks the editor template for a script or check parameter value. It accepts either a fill model
 * from the parameter fill dialog or a DevExpress grid cell whose row is one of three parameter
 * entity types. In every branch a non-null custom category column id takes precedence; otherwise
 * the value type maps to one of the five template properties, which are assigned where the
 * selector is declared. Items of other shapes get no template.
 */
using Bradefen.Interfaces.DocuBoard.MonScripts;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using RMM.Checks.Shared.Entities.PowershellCheck;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings;

public class ScriptSettingsParameterTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Any of these may stay null, and a null result means this selector supplies no template for
    /// the item.
    /// </summary>
    public DataTemplate? NumberTemplate { get; set; }
    public DataTemplate? DateTimeTemplate { get; set; }
    public DataTemplate? TextTemplate { get; set; }
    public DataTemplate? PasswordTemplate { get; set; }
    public DataTemplate? CustomCategoryTemplate { get; set; }

    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        // Fill dialog path: the item is the fill model itself rather than a grid cell.
        if (item is MonScriptParameterFillModel parameterFillModel)
        {
            // Check if it has custom category column first
            if (parameterFillModel.Parameter.AssetManagementCustomCategoryColumnI3D != null)
            {
                return CustomCategoryTemplate!;
            }
            
            // Example: a Password parameter without a column id gets PasswordTemplate, and an
            // unlisted value type yields null.
            return parameterFillModel.Parameter.ValueType switch
            {
                MonScriptParameterValueType.TextItem => TextTemplate,
                MonScriptParameterValueType.Number => NumberTemplate,
                MonScriptParameterValueType.DateTime => DateTimeTemplate,
                MonScriptParameterValueType.Password => PasswordTemplate,
                MonScriptParameterValueType.CustomCategory => CustomCategoryTemplate,
                _ => null
            };
        }

        // Grid path: cells supply the row object through RowData.Row; anything that is neither a
        // fill model nor a grid cell gets null.
        if (item is not EditGridCellData gridCellData)
        {
            return null;
        }

        var rowDataRow = gridCellData.RowData.Row;

        if (rowDataRow is MonScriptParameter parameter)
        {
            // Check if it has custom category column first
            if (parameter.AssetManagementCustomCategoryColumnI3D != null)
            {
                return CustomCategoryTemplate!;
            }
            
            return parameter.ValueType switch
            {
                MonScriptParameterValueType.TextItem => TextTemplate,
                MonScriptParameterValueType.Number => NumberTemplate,
                MonScriptParameterValueType.DateTime => DateTimeTemplate,
                MonScriptParameterValueType.Password => PasswordTemplate,
                MonScriptParameterValueType.CustomCategory => CustomCategoryTemplate,
                _ => null
            };
        }

        // Check input parameters use their own value-type enum, with the same five mapped members.
        if (rowDataRow is MonPowershellCheckInputParameter checkParameter)
        {
            // Check if it has custom category column first
            if (checkParameter.AssetManagementCustomCategoryColumnI3D != null)
            {
                return CustomCategoryTemplate!;
            }
            
            // Unlike the other branches, an unlisted value here throws ArgumentOutOfRangeException
            // instead of returning null.
            return checkParameter.ValueType switch
            {
                PowershellCheckInputValueType.TextItem => TextTemplate,
                PowershellCheckInputValueType.Number => NumberTemplate,
                PowershellCheckInputValueType.DateTime => DateTimeTemplate,
                PowershellCheckInputValueType.Password => PasswordTemplate,
                PowershellCheckInputValueType.CustomCategory => CustomCategoryTemplate,
                _ => throw new ArgumentOutOfRangeException()
            };
        }
        
        // Job parameters use the script parameter value-type enum, so the mapping matches the
        // script parameter branch.
        if (rowDataRow is MonJobScriptParameter jobParameter)
        {
            // Check if it has custom category column first
            if (jobParameter.AssetManagementCustomCategoryColumnI3D != null)
            {
                return CustomCategoryTemplate!;
            }
            
            return jobParameter.ValueType switch
            {
                MonScriptParameterValueType.TextItem => TextTemplate,
                MonScriptParameterValueType.Number => NumberTemplate,
                MonScriptParameterValueType.DateTime => DateTimeTemplate,
                MonScriptParameterValueType.Password => PasswordTemplate,
                MonScriptParameterValueType.CustomCategory => CustomCategoryTemplate,
                _ => null
            };
        }

        // Rows of any other type get no template.
        return null;
    }
}
