/*
 * One row of the Pack and Go list, built around a source entity. Its check state is kept on that
 * source entity rather than on the row. The row holds lists of files already published from the
 * source and of files found for publishing, and it reports results taken from the published files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.PackAndGo
{
    public class PackAndGoEntity
    {
        /// <summary>
        /// Every list starts empty rather than null, so callers can add to them right away.
        /// </summary>
        public PackAndGoEntity(EntityItem sourceEntity)
        {
            SourceEntity = sourceEntity;
            PublishingEntity = null;
            PackAndGoEntityType = PackAndGoEntityTypes.NA;
            SourcePublishedFiles = new List<PublishFile>();
            FoundedPublishingFiles = new List<PublishFile>();
            TargetPublishingFiles = new List<PublishFile>();
        }

        #region Private Methods

        /// <summary>
        /// Builds a fresh list on every read, with one entry per source published file in the same
        /// order.
        /// </summary>
        private List<ResultItem> GetResults()
        {
            try
            {
                List<ResultItem> retval = new List<ResultItem>();
                SourcePublishedFiles.ForEach(pf => retval.Add(pf.ResultItm));
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Properties.Resources.ErrorWhileGettingListOfResults, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The check state is passed through to the source entity, so it is shared with every row
        /// that uses the same EntityItem. With no source entity the value reads false and writes
        /// are ignored.
        /// </summary>
        internal bool Checked
        {
            get
            {
                bool retval = false;

                if (SourceEntity != null)
                {
                    retval = SourceEntity.Checked;
                }

                return retval;
            }
            set
            {
                if (SourceEntity != null)
                {
                    SourceEntity.Checked = value;
                }
            }
        }
        internal EntityItem SourceEntity { get; set; }

        internal EntityItem PublishingEntity { get; set; }

        internal List<PublishFile> SourcePublishedFiles { get; set; }

        internal List<PublishFile> FoundedPublishingFiles { get; set; }

        internal List<PublishFile> TargetPublishingFiles { get; set; }

        internal Icon EntityIcon
        {
            get { return SourceEntity?.EntityIcon; }
        }


        internal List<ResultItem> Results
        {
            get
            {
                return GetResults();
            }
        }


        internal PackAndGoEntityTypes PackAndGoEntityType { get; set; }

        #endregion
    }
}
