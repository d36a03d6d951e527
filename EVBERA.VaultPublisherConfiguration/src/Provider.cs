using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// The publisher as other Vault add-ins use it: they load this class by reflection
    /// (EVBERA.VaultCommon.VaultPublisher.Provider) with their connection.
    /// </summary>
    public class Provider
    {
        public Provider(Connection connection)
        {
            VPCCore = new PublisherConfigurationCore(connection, InitializationApplications.VaultExplorer);
        }

        private PublisherConfigurationCore VPCCore { get; set; }

        /// <summary>
        /// The publishing jobs that the configurations with the given names (all when none are
        /// given) make for an entity, not yet queued.
        /// </summary>
        public List<IJob> GetPublisherJobs(IEntity sourceEntity, List<string> configNames)
        {
            try
            {
                return VPCCore.JobServices.GetPublishingJobItems(new List<EntityItem> { new EntityItem(sourceEntity) }, configNames)
                    .Select(ji => (IJob)new PublisherJob(VPCCore.Connection.Vault, ji)).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Shows the configuration dialog: all of it for an empty class id, else the tab of the
        /// entity class with that Vault class id ("FILE", "ITEM").
        /// </summary>
        public void ShowConfigurationDialog(string vaultEntityClassID)
        {
            VPCCore.ShowConfigurationDialog(string.IsNullOrEmpty(vaultEntityClassID) ? EntityClassIds.NA : vaultEntityClassID.ToEntityClassIdByVaultClassId());
        }

        /// <summary>
        /// A publishing job that is described but not queued.
        /// </summary>
        private class PublisherJob : IJob
        {
            public PublisherJob(string vaultName, PublisherJobItem jobItem)
            {
                VaultName = vaultName;
                JobType = jobItem.JobType;
                Description = jobItem.Description;
                Priority = jobItem.Priority;
                Params = jobItem.JobParams.ToDictionary(p => p.Name, p => p.Val);
            }

            public long Id => 0;
            public string VaultName { get; }
            public string JobType { get; }
            public string Description { get; }
            public int Priority { get; }
            public IDictionary<string, string> Params { get; }
        }
    }
}
