/*
 * AutoMapper profile that registers conversions between the app's view models and the web service
 * DTOs. Most pairs map in both directions by matching member names. Only the antivirus scan
 * directories need a custom rule, because the DTO holds them as one semicolon-separated string
 * while the model holds a collection. For example, "a;;b; " becomes a collection of "a" and "b",
 * since empty and whitespace-only parts are dropped.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.EmployeeArea;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.Administration.Personal;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using DocuBoard.WPF.Views.WinUpdates.Models;
using System.Collections.ObjectModel;
using System.Linq;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork;

namespace DocuBoard.WPF.Utilities.AutoMapper;

public class RiverModelConfiguration : Profile
{
    public RiverModelConfiguration()
    {
        // Mapper for scanner directory of an antivirus policy

        CreateMap<AssetManagementAntivirusPolicyScanDTO, AssetManagementAntivirusPolicyScan>()
            .ForMember(x => x.Directories, x => x.MapFrom(y => y.Directories.Split(';').Where(f => !string.IsNullOrWhiteSpace(f)).ToObservableCollection()));
        
        // The reverse direction joins with semicolons, and a null collection becomes an empty
        // string; the collection "a", "b" gives "a;b".
        CreateMap<AssetManagementAntivirusPolicyScan, AssetManagementAntivirusPolicyScanDTO>().ForMember(x => x.Directories, x => x.MapFrom(y => string.Join(";", y.Directories??new ObservableCollection<string>())));
        
        // These pairs need no member rules; AutoMapper matches properties with the same names, so
        // renaming a property on only one side leaves it unmapped.
        CreateMap<VLanModel, AssetManagementVLanDTO>();
        CreateMap<AssetManagementVLanDTO, VLanModel>();
        
        CreateMap<PublicNetworkModel, AssetManagementPublicNetworkDTO>();
        CreateMap<AssetManagementPublicNetworkDTO,PublicNetworkModel>();

        CreateMap<WindowsUpdateCategoryModel, WindowsUpdateCategoryDTO>();
        CreateMap<WindowsUpdateCategoryDTO, WindowsUpdateCategoryModel>();

        CreateMap<EmployeeModel, EmployeeDTO>();
        CreateMap<EmployeeDTO, EmployeeModel>();
    }
}
