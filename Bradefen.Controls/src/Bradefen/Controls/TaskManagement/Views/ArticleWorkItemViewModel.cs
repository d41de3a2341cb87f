/*
 * Builds article work item view models, each with the master data list and contract that belong to
 * its item. CreateFor first gathers the ObjectI3D of every item with ObjectKind 25 and loads those
 * lists through the connector. It then loads the contracts those lists reference. Finally it pairs
 * each item with its list and contract, and drops items whose contract has State 2. The
 * constructor checks that the list and contract it is given fit the item and each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.TaskManagement.Interfaces;
using Bradefen.Core;
using Bradefen.Data.Entities.Sales.CustomerAssets.Contracts.ClickContracts;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.CustomerAssets.Contracts;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManagement.Views;

public class ArticleWorkItemViewModel : BindableBase
{
    private MasterDataListPreviewDTO _masterDataList;

    private ContractDTO _contract;

    public MasterDataListPreviewDTO MasterDataList
    {
        get => _masterDataList;
        set => SetProperty(ref _masterDataList, value, nameof(MasterDataList));
    }

    public ContractDTO Contract
    {
        get => _contract;
        set => SetProperty(ref _contract, value, nameof(Contract));
    }

    public ArticleWorkItemDTO ArticleWorkItem { get; }

    public ArticleWorkItemViewModel(ArticleWorkItemDTO dto, MasterDataListPreviewDTO masterDataList, ContractDTO contract)
    {
        Guard.NotNull(dto, "dto");
        ArticleWorkItem = dto;
        MasterDataList = masterDataList;
        Contract = contract;
        // A list may only accompany an item whose ObjectKind is 25. The condition passed to
        // Guard.Not is true for any other kind.
        if (MasterDataList != null)
        {
            Guard.Not(!(ArticleWorkItem.ObjectKind == 25), "A masterDataList has been assigned to an article work item, that shall not have one");
        }
        MasterDataListPreviewDTO assignedMasterDataList = MasterDataList;
        // The contract check runs only when the list names a contract and a contract was passed.
        // The condition passed to Guard.Not is true when ContractI3D differs from Contract.I3D,
        // for example 7 against 9.
        if (assignedMasterDataList?.ContractI3D != null && Contract != null)
        {
            int? contractI3D = MasterDataList.ContractI3D;
            int i3D = Contract.I3D;
            Guard.Not(!(contractI3D.GetValueOrDefault() == i3D && contractI3D.HasValue), "The contract does not fit the masterDataList");
        }
    }

    public static async Task<List<ArticleWorkItemViewModel>> CreateFor(ITaskManagmentConnector connector, IList<ArticleWorkItemDTO> articleWorkItems)
    {
        // Null or empty input returns an empty list without calling the connector.
        if (articleWorkItems == null || articleWorkItems.Count == 0)
        {
            return new List<ArticleWorkItemViewModel>();
        }
        List<int> masterDataListI3Ds = articleWorkItems.Where((ArticleWorkItemDTO f) => f != null && f.ObjectKind == 25).Select((ArticleWorkItemDTO g) => g.ObjectI3D).ToList();
        MasterDataFilter filter = new MasterDataFilter
        {
            I3Ds = masterDataListI3Ds
        };
        IList<MasterDataListPreviewDTO> masterDataLists = await connector.SearchMasterDataListsThroughPaging(filter);
        // Lists without a ContractI3D contribute no id, so the contract query can ask for fewer
        // ids than there are lists.
        IEnumerable<int> contractI3Ds = from f in masterDataLists
            where f.ContractI3D.HasValue
            select f.ContractI3D.Value;
        ContractFilter contractFilter = new ContractFilter
        {
            I3Ds = contractI3Ds.ToList()
        };
        // Contracts can only be fetched after the lists, because their ids come from the list
        // results.
        IList<ContractDTO> contracts = await connector.GetContractByFilter(contractFilter);
        List<ArticleWorkItemViewModel> result = new List<ArticleWorkItemViewModel>();
        using IEnumerator<ArticleWorkItemDTO> enumerator = articleWorkItems.GetEnumerator();
        while (enumerator.MoveNext())
        {
            ArticleWorkItemDTO articleWorkItemDto = enumerator.Current;
            MasterDataListPreviewDTO masterDataListForArticleWorkItem = null;
            ContractDTO contractDTO = null;
            if (articleWorkItemDto.ObjectKind == 25)
            {
                // First throws if the fetched lists lack this item's ObjectI3D. The same holds
                // below for a referenced contract that is missing from the contracts result.
                masterDataListForArticleWorkItem = masterDataLists.First((MasterDataListPreviewDTO f) => f.I3D == articleWorkItemDto.ObjectI3D);
                if (masterDataListForArticleWorkItem.ContractI3D.HasValue)
                {
                    contractDTO = contracts.First((ContractDTO f) => f.I3D == masterDataListForArticleWorkItem.ContractI3D.Value);
                }
                if (contractDTO?.State == 2)
                {
                    continue;
                }
            }
            ArticleWorkItemViewModel item = new ArticleWorkItemViewModel(articleWorkItemDto, masterDataListForArticleWorkItem, contractDTO);
            result.Add(item);
        }
        return result;
    }
}
