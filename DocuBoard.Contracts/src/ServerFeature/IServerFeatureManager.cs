/*
 * Reads operating system features for a list of external system machines and returns a list of
 * Results that each wrap a feature list, so one Result can fail while others hold features;
 * progress arrives as strings.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ServerFeature
{
    public interface IServerFeatureManager
    {
        Task<IList<Result<IList<AssetManagementOSFeatureDTO>>>> GetServerFeaturesAsync(
            IList<ExternalSystemMachine> ipAddresses, IProgress<string> progress, System.Threading.CancellationToken token);
    }
}
