/*
 * Carries one job item to be sent for publishing, together with a check flag that starts true.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;

namespace EVBERA.PackAndGo
{
    /// <summary>
    /// The object that should be checked to send a job for publishing
    /// </summary>
    internal class PackAndGoJobRequest
    {
        public PackAndGoJobRequest()
        {
            Checked = true;
        }

        #region Private Methods

        /// <summary>
        /// Results is a new empty list on each read.
        /// </summary>
        private List<ResultItem> GetResults()
        {
            try
            {
                List<ResultItem> retval = new List<ResultItem>();
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileGettingListOfResults, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Internal Properties

        internal bool Checked { get; set; }

        internal PublisherJobItem PublisherJob { get; set; }

        internal List<ResultItem> Results
        {
            get
            {
                return GetResults();
            }
        }

        #endregion
    }
}
