/*
 * Loads Active Directory data for one customer and flattens it into untyped row lists for
 * documentation pages. All five loaders follow one pipeline: fetch every asset-management domain,
 * keep the identifiers whose customer matches, return an error when none match, then fetch each
 * full domain in turn and flatten one collection found under its forests. A domain whose full
 * fetch returns null data is dropped silently, so a success result can still hold an empty list.
 * The trust loader also removes mirrored trust pairs and returns expando objects with readable
 * type and direction names added. Each call resolves its services from the IoC container again.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagement;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.Domains;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DocuBoard.BL;
using DocuBoard.Common;
using DocuBoard.Contracts;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Serialization;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting.Native;
using System.Net.Http;
using DevExpress.Xpf.RichEdit.Export;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.RichEdit.Implementation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Scanner;
using SimpleImpersonation;
using System.Web.UI;
using DevExpress.Xpf.RichEdit.Localization.Cloned;
using RMM.Agent.Shared;
using TaldaLia.Bradefen.WebServices.Monitoring.Inventory;
using Microsoft.Win32;
using DevExpress.Xpf.Printing;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Licenses;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.Spreadsheet;
using TaldaLia.Bradefen.WebServices.Entities.Common;
using System.Data;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;

public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
{
    #region active directory stuff

    /// <summary>
    /// Returns every site across all forests of the customer's domains, boxed as objects so a
    /// generic grid can show them.
    /// </summary>
    private async Task<Result<List<object>>> GetActiveDirectoryAdSites(int customerI3D)
    {
        DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> domainsResult =
            await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
        // Filters the full domain list on the client by customer; this assumes domainsResult.Data is
        // not null even when the service call fails.
        List<int> domainI3Ds = domainsResult.Data.Where(x => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();

        // A customer with no matching domain gets an error result. The same localized message is
        // used by all five loaders, whatever they were asked to load.
        if (domainI3Ds.Count==0)
        {
            return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
        }

        var fullDomains=new List<AssetManagementDomainDTO>();
        // Full domains are requested one after another, each awaited before the next. A null Data
        // entry is skipped, so one failed domain does not fail the whole result.
        foreach (int domainI3D in domainI3Ds)
        {
            DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> fullDomain = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(domainI3D);
            if (fullDomain.Data!=null)
                fullDomains.Add(fullDomain.Data);
        }

        // Sites are flattened over forests. A domain with two forests of three sites each adds six
        // entries. Nothing is de-duplicated, so a site reported under two domains appears twice.
        var data = fullDomains.SelectMany(x => (x.Forests.SelectMany(y => y.Sites))).ToList();

        return Result<List<object>>.AsSuccess(data.Cast<object>().ToList());
    }

    /// <summary>
    /// Same pipeline as the site loader, but it yields the site links of each forest.
    /// </summary>
    private async Task<Result<List<object>>> GetActiveDirectoryAdSiteLinks(int customerI3D)
    {
        DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> domainsResult =
            await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
        List<int> domainI3Ds = domainsResult.Data.Where(x => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();

        if (domainI3Ds.Count==0)
        {
            return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
        }

        var fullDomains=new List<AssetManagementDomainDTO>();
        foreach (int domainI3D in domainI3Ds)
        {
            DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> fullDomain = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(domainI3D);
            if (fullDomain.Data!=null)
                fullDomains.Add(fullDomain.Data);
        }

        var data = fullDomains.SelectMany(x => (x.Forests.SelectMany(y => y.SiteLinks))).ToList();

        return Result<List<object>>.AsSuccess(data.Cast<object>().ToList());
    }

    /// <summary>
    /// Same pipeline as the site loader, but it yields the replication entries of each forest.
    /// </summary>
    private async Task<Result<List<object>>> GetActiveDirectoryReplications(int customerI3D)
    {
        DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> domainsResult =
            await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
        List<int> domainI3Ds = domainsResult.Data.Where(x => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();

        if (domainI3Ds.Count==0)
        {
            return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
        }

        var fullDomains=new List<AssetManagementDomainDTO>();
        foreach (int domainI3D in domainI3Ds)
        {
            DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> fullDomain = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(domainI3D);
            if (fullDomain.Data!=null)
                fullDomains.Add(fullDomain.Data);
        }

        var data = fullDomains.SelectMany(x => (x.Forests.SelectMany(y => y.Replications))).ToList();

        return Result<List<object>>.AsSuccess(data.Cast<object>().ToList());
    }

    /// <summary>
    /// Trusts are gathered from every domain inside every forest, so a trust seen from both of its
    /// ends can arrive twice before filtering.
    /// </summary>
    private async Task<Result<List<object>>> GetActiveDirectoryAdTrusts(int customerI3D)
    {
        DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> domainsResult =
            await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
        List<int> domainI3Ds = domainsResult.Data.Where(x => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();

        if (domainI3Ds.Count==0)
        {
            return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
        }

        var fullDomains=new List<AssetManagementDomainDTO>();
        foreach (int domainI3D in domainI3Ds)
        {
            DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> fullDomain = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(domainI3D);
            if (fullDomain.Data!=null)
                fullDomains.Add(fullDomain.Data);
        }

        // Trusts are nested three levels deep: forest, then domain, then trust. This differs from
        // the other loaders, which read straight from the forest.
        var data = fullDomains.SelectMany(x => x.Forests.SelectMany(y => y.Domains).SelectMany(z => z.Trusts)).ToList();

        List<AssetManagementADTrustDTO> filteredTrusts = new List<AssetManagementADTrustDTO>();

        // Keeps the first trust of each mirrored pair. If A to B of type T is already kept, a
        // later B to A of type T is dropped. Two entries with the same Domain1 and Domain2 do not
        // match this test, and both stay.
        foreach (AssetManagementADTrustDTO trust in data)
        {
            if (!filteredTrusts.Any(x =>
                    x.Domain1 == trust.Domain2 && x.Domain2 == trust.Domain1 && x.Type == trust.Type))
            {
                filteredTrusts.Add(trust);
            }
        }

        // Conversion to ExpandoObject lets extra display columns be added by key without changing
        // the trust type.
        List<ExpandoObject> filteredTrustsExpando =
            filteredTrusts.Select(x => x.ToExpandoObject()).ToList();

        foreach (IDictionary<string, object> trust in filteredTrustsExpando)
        {
            // The stored enum values are cast back to ADTrustKind and AdTrustDirection, and their
            // names are stored under separate keys. A value with no named member becomes its
            // number as text. The unboxing cast throws if the stored value is not boxed as that
            // enum or its underlying type.
            trust[ADPropertyConstants.TrustTypeName] = (((ADTrustKind) trust[ADPropertyConstants.TrustType]).ToString() ?? string.Empty);
            trust[ADPropertyConstants.TrustDirectionName] = (((AdTrustDirection) trust[ADPropertyConstants.TrustDirection]).ToString() ?? string.Empty);
        }

        return Result<List<object>>.AsSuccess(filteredTrustsExpando.Cast<object>().ToList());
    }

    /// <summary>
    /// Same pipeline as the site loader, but it yields subnets, which sit one level deeper, under
    /// each site.
    /// </summary>
    private async Task<Result<List<object>>> GetActiveDirectoryAdSubnets(int customerI3D)
    {
        DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> domainsResult =
            await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
        List<int> domainI3Ds = domainsResult.Data.Where(x => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();

        if (domainI3Ds.Count==0)
        {
            return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
        }

        var fullDomains=new List<AssetManagementDomainDTO>();
        foreach (int domainI3D in domainI3Ds)
        {
            DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> fullDomain = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(domainI3D);
            if (fullDomain.Data!=null)
                fullDomains.Add(fullDomain.Data);
        }

        // For example, one forest with two sites holding 2 and 3 subnets yields 5 subnet entries.
        var data = fullDomains.SelectMany(x => (x.Forests.SelectMany(
            y => (y.Sites.SelectMany(z => z.Subnets))))).ToList();

        return Result<List<object>>.AsSuccess(data.Cast<object>().ToList());
    }

    #endregion
}
