using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DocuBoard.Contracts.ExchangeServer.DataObjects
{
    /// <summary>
    /// Container for multiple web service instances
    /// </summary>
    [DataContract]
    public class WebServiceInstancesCollectionDTO : ILocalInformation
    {
        /// <summary>
        /// List of all available instances
        /// </summary>
        [DataMember]
        public List<WebServiceInstanceDTO> Instances { get; set; }

        /// <summary>
        /// The instance that is currently selected/active
        /// </summary>
        [DataMember]
        public Guid ActiveInstanceId { get; set; }

        /// <summary>
        /// Starts with an empty list and an empty ActiveInstanceId, which matches no instance
        /// created here.
        /// </summary>
        public WebServiceInstancesCollectionDTO()
        {
            Instances = new List<WebServiceInstanceDTO>();
        }

        /// <summary>
        /// Gets the currently active instance
        /// </summary>
        public WebServiceInstanceDTO GetActiveInstance()
        {
            // Looks first for the stored active id, then any instance flagged active, then the
            // first one; with an empty list it returns null.
            var activeInstance = Instances.FirstOrDefault(i => i.InstanceId == ActiveInstanceId);
            // Fallback to any active instance
            if (activeInstance == null)
            {
                activeInstance = Instances.FirstOrDefault(i => i.IsActive) ??
                                Instances.FirstOrDefault();
            }
            return activeInstance;
        }

        /// <summary>
        /// Sets the specified instance as active
        /// </summary>
        public void SetActiveInstance(Guid instanceId)
        {
            // Deactivate all instances
            foreach (var instance in Instances)
            {
                instance.IsActive = false;
            }

            // Activate the selected instance
            var targetInstance = Instances.FirstOrDefault(i => i.InstanceId == instanceId);
            // An unknown id leaves all instances inactive and keeps the old ActiveInstanceId.
            if (targetInstance != null)
            {
                targetInstance.IsActive = true;
                targetInstance.LastUsedAt = DateTime.Now;
                ActiveInstanceId = instanceId;
            }
        }

        /// <summary>
        /// Adds a new instance to the collection
        /// </summary>
        public void AddInstance(WebServiceInstanceDTO instance)
        {
            // A null instance is ignored without error.
            if (instance == null) return;

            // Ensure unique id
            if (Instances.Any(i => i.InstanceId == instance.InstanceId))
            {
                instance.InstanceId = Guid.NewGuid();
            }

            Instances.Add(instance);

            // If this is the first instance, make it active
            if (Instances.Count == 1)
            {
                SetActiveInstance(instance.InstanceId);
            }
        }

        /// <summary>
        /// Removes an instance from the collection
        /// </summary>
        public void RemoveInstance(Guid instanceId)
        {
            var instance = Instances.FirstOrDefault(i => i.InstanceId == instanceId);
            if (instance == null) return;

            // Checks both the flag and the stored id, since the two can disagree after
            // deserialization.
            bool wasActive = instance.IsActive || ActiveInstanceId == instanceId;
            Instances.Remove(instance);

            // If we removed the active instance, activate another one
            if (wasActive && Instances.Any())
            {
                // The first remaining instance takes over; when the list ends up empty
                // ActiveInstanceId keeps the removed id, and GetActiveInstance then returns null.
                SetActiveInstance(Instances.First().InstanceId);
            }
        }

        /// <summary>
        /// Names compare ignoring case, so "Prod" and "prod" clash; the exclude id lets a rename
        /// ignore the instance itself.
        /// </summary>
        private bool InstanceNameExists(string name, Guid? excludeInstanceId = null)
        {
            return Instances.Any(i =>
                string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)
                && (!excludeInstanceId.HasValue || i.InstanceId != excludeInstanceId.Value));
        }

        /// <summary>
        /// Returns the name unchanged when free, otherwise appends a number from two upwards, for
        /// example "Prod" then "Prod (2)", "Prod (3)".
        /// </summary>
        public string GetUniqueName(string proposedName)
        {
            var tempName = proposedName;
            if (!InstanceNameExists(tempName))
                return proposedName;

            int counter = 2;
            string tempName2;
            do
            {
                tempName2 = $"{proposedName} ({counter})";
                counter++;
            }
            while (InstanceNameExists(tempName2));

            return tempName2;
        }
    }
}
