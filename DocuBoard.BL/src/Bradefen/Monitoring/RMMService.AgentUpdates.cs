/*
 * Fetches agent update groups and the available agent version manifest from a remote REST
 * connection singleton, and adds, updates or deletes update groups through it; each request
 * carries the current ticket and throws if the result reports an error. It also caches whether any
 * update group targets a version older than the newest version on its channel. ClearCache drops
 * that cached flag so the next check computes it again.
 */
using System;
using RMM.Agent.Shared.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Nova.Connections.Logic.RMMMonitoring.Agents;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.BL.Bradefen.Monitoring
{
	public class RMMAgentUpdateGroupService : IRMMAgentUpdateGroupService
	{
        /// <summary>
        /// Null until the first check and after ClearCache; otherwise it holds the last computed
        /// flag.
        /// </summary>
        private CachedObject<bool> _agentUpdateAvailable = null;

        /// <summary>
        /// Only the first manifest in the response is returned.
        /// </summary>
        public async Task<AgentUpdateManifestDTO> GetAvailableAgentVersions()
        {
            return (await ConnectionGenericRestfulService.Instance.GetAvailableAgentVersions(new global::Bradefen.Host.Messages.Request()
            {
                Ticket = TicketManager.Ticket
            })).ThrowIfError().First();
        }

        public async Task<List<RMMAgentUpdateGroupDTO>> GetRMMAgentUpdateGroups()
        {
            return (await ConnectionGenericRestfulService.Instance.GetRMMAgentUpdateGroups(new global::Bradefen.Host.Messages.Request()
            {
                Ticket = TicketManager.Ticket
            })).ThrowIfError();
        }

        public async Task<List<RMMAgentUpdateGroupDTO>> SaveOrUpdateRMMAgentUpdateGroups(List<SaveRMMAgentUpdateGroupRequest> updateGroupRequests)
        {
            return (await ConnectionGenericRestfulService.Instance.SaveOrUpdateRMMAgentUpdateGroups(updateGroupRequests, new global::Bradefen.Host.Messages.Request()
            {
                Ticket = TicketManager.Ticket
            })).ThrowIfError();
        }

        public async Task DeleteRMMAgentUpdateGroup(int updateGroupI3D)
        {
            (await ConnectionGenericRestfulService.Instance.DeleteRMMAgentUpdateGroup(updateGroupI3D, new global::Bradefen.Host.Messages.Request()
            {
                Ticket = TicketManager.Ticket
            })).ThrowIfError();
        }

        /// <summary>
        /// The next RMMAgentUpdateAvailable call rebuilds the flag with fresh remote calls.
        /// </summary>
        public void ClearCache()
        {
            _agentUpdateAvailable = null;
        }

        /// <summary>
        /// A cached flag is returned while IsOlderThan(60) is false; otherwise the flag is
        /// recomputed and cached again, even when it is false.
        /// </summary>
        public async Task<bool> RMMAgentUpdateAvailable()
        {
            if (_agentUpdateAvailable != null && !_agentUpdateAvailable.IsOlderThan(60 * 1))
            {
                return _agentUpdateAvailable.Data;
            }

            var updateAvailable = await RMMAgentUpdateAvailableInternal();
            _agentUpdateAvailable = new CachedObject<bool>(updateAvailable);

            return _agentUpdateAvailable.Data;
        }

        /// <summary>
        /// Groups are fetched first, so the version manifest is requested only when at least one
        /// group exists.
        /// </summary>
        private async Task<bool> RMMAgentUpdateAvailableInternal()
        {
            var rmmAgentUpdateGroups = await GetRMMAgentUpdateGroups();

            // If there are no update groups → no update available
            if (rmmAgentUpdateGroups.Count == 0)
                return false;

            var versions = await GetAvailableAgentVersions();

            // Each channel maps to its highest version string that parses. Unparsable strings are
            // dropped. The value is null when the channel list is null or nothing in it parses.
            var maxVersionByChannel = new Dictionary<string, Version>
            {
                ["stable"] = versions.Stable?
                    .Select(v =>
                    {
                        System.Version parsed;
                        return System.Version.TryParse(v.Version, out parsed) ? parsed : null;
                    })
                    .Where(v => v != null)
                    .Max(),

                ["beta"] = versions.Beta?
                    .Select(v =>
                    {
                        System.Version parsed;
                        return System.Version.TryParse(v.Version, out parsed) ? parsed : null;
                    })
                    .Where(v => v != null)
                    .Max(),

                ["nightly"] = versions.Nightly?
                    .Select(v =>
                    {
                        System.Version parsed;
                        return System.Version.TryParse(v.Version, out parsed) ? parsed : null;
                    })
                    .Where(v => v != null)
                    .Max()
            };

            // For example, a group on "beta" targeting "1.2.0" with beta versions "1.3.0" and "x"
            // gives a beta maximum of 1.3.0, and 1.2.0 < 1.3.0 yields true.
            bool updateAvailable = rmmAgentUpdateGroups.Any(group =>
            {
                if (!System.Version.TryParse(group.TargetVersion, out var groupVersion))
                    return false;

                if (group.Channel == null)
                    return false;

                // The dictionary uses the default case-sensitive key comparison, so a channel such
                // as "Stable" matches no key and counts as no update.
                if (!maxVersionByChannel.TryGetValue(group.Channel, out var channelMax))
                    return false;

                if (channelMax == null)
                    return false;

                // Version comparison treats missing parts as lower, so a target of "1.2" is less
                // than a maximum of "1.2.0".
                return groupVersion < channelMax;
            });

            return updateAvailable;
        }

	}
}
