/*
 * Service for custom entity lookups built on the shared core from BaseService; its id lookup wraps
 * any failure in an exception formatted from a resource with the class name, method name, entity
 * id and inner message.
 */
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using Autodesk.DataManagement.Client.Framework.Vault.Forms.Currency;
using Autodesk.DataManagement.Client.Framework.Vault.Settings;
using System;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class CustomEntityLibrary : BaseService
    {
        #region Constructors

        public CustomEntityLibrary(PublisherConfigurationCore vpCore) : base(vpCore) { }

        #endregion Constructors

        #region Methods


        internal EntityItem GetEntityItemByEntityId(long entityId)
        {
            EntityItem entityItem = null;

            try
            {
                return entityItem;
            }
            catch (Exception ex)
            {
                // The resource format takes four arguments in order: class name, method name, the
                // requested entity id and the inner exception's message.
                throw new Exception(string.Format(VaultPublisherConfiguration.Properties.Resources.ErrorGettingUserObjectEntityByIterationId, GetType().Name, MethodInfo.GetCurrentMethod().Name, entityId, ex.Message));
            }
        }

        #endregion Methods
    }
}
