/*
 * Reads SupRemo information lists and SupRemo settings asynchronously, each selected by its own
 * filter object and returned inside a Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;

namespace Zenvirix.DevExpressControls.Interfaces;

public interface ISupRemoService
{
    Task<Result<List<SupRemoInformationDTO>>> GetSupRemoInformation(SupRemoInformationFilter filter);
    Task<Result<SupRemoSettingsDTO>> GetSupRemoSettings(SupRemoSettingsFilter filter);
}
