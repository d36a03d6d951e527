using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.VaultPublisherConfiguration.Services;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.CentralConfig;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// A drawing sheet name whose source text may carry a colon-separated suffix. The list name
    /// comes from the part before the colon.
    /// </summary>
    public class DrawingSheetName
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingSheetName"/> class.
        /// </summary>
        public DrawingSheetName()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingSheetName"/> class.
        /// </summary>
        /// <param name="sourceListName">Name of the source list.</param>
        /// <param name="listNumber">The list number.</param>
        public DrawingSheetName(string sourceListName, int listNumber)
        {
            SourceListName = sourceListName;
            ListNumber = listNumber;
        }

        /// <summary>
        /// Gets the normalized name of the list with list number.
        /// </summary>
        /// <value>The normalized name of the list with list number.</value>
        public string NormalizedListNameWithListNumber 
        {
            get
            {
                // This joins the list name and the number with an underscore. With SourceListName
                // "Sheet:3" and ListNumber 2 it gives "Sheet_2". The number comes from ListNumber,
                // not from the text after the colon. A null name gives "_2".
                return String.Format("{0}_{1}", ListName, ListNumber);
            }
        }
        /// <summary>
        /// Gets the name of the normalized list without list number.
        /// </summary>
        /// <value>The name of the normalized list without list number.</value>
        public string NormalizedListNameWithoutListNumber
        {
            get
            {
                return ListName;
            }
        }

        /// <summary>
        /// Gets or sets the name of the source list.
        /// </summary>
        /// <value>The name of the source list.</value>
        public string SourceListName { get; set; }

        /// <summary>
        /// Gets the name of the list.
        /// </summary>
        /// <value>The name of the list.</value>
        public string ListName
        {
            get
            {
                // Only the text before the first colon is kept. For example, "Sheet:3" gives
                // "Sheet", and a name with no colon is returned whole. Null gives null.
                return this.SourceListName?.Split(':')[0];
            }
        }

        /// <summary>
        /// Gets or sets the number of the list.
        /// </summary>
        /// <value>The number of the list.</value>
        public int ListNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [IS exist duplicate sheet name].
        /// </summary>
        /// <value><c>true</c> if [IS exist duplicate sheet name]; otherwise, <c>false</c>.</value>
        public Boolean IsExistDuplicateSheetName { get; set; }
    }

    public class PackAndGoIdSearching
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackAndGoIdSearching"/> class.
        /// </summary>
        /// <param name="iterationId">The iteration id.</param>
        /// <param name="masterId">The master id.</param>
        /// <param name="perentId">The perent id.</param>
        /// <param name="entityClassId">The entity class id.</param>
        public PackAndGoIdSearching(Int64 iterationId, Int64 masterId, Int64 perentId, Enums.EntityClassIds entityClassId)
        {
            this.IterationId = iterationId;
            this.MasterId = masterId;
            this.PerentId = perentId;
            this.EntityClassId = entityClassId;
        }

        /// <summary>
        /// Gets or sets the iteration id.
        /// </summary>
        /// <value>The iteration id.</value>
        public Int64 IterationId { get; set; }
        /// <summary>
        /// Gets or sets the master id.
        /// </summary>
        /// <value>The master id.</value>
        public Int64 MasterId { get; set; }
        /// <summary>
        /// Gets or sets the perent id.
        /// </summary>
        /// <value>The perent id.</value>
        public Int64 PerentId { get; set; }
        /// <summary>
        /// Gets or sets the entity class id.
        /// </summary>
        /// <value>The entity class id.</value>
        public Enums.EntityClassIds EntityClassId { get; set; }
    }

    /// <summary>
    /// Describes one file to publish, together with its target, its module and the result recorded
    /// for it.
    /// </summary>
    public class PublishFile : ICloneable
    {
        public PublishFile(string fullFileName, Enums.PublishingTargetTypes targetType, Enums.PublishModuleTypes publishModuleType)
        {
            this.FullFileName = fullFileName;
            this.TargetType = targetType;
            this.PublishModuleType = publishModuleType;
            // The source entity, the published file and the configuration stay null until later
            // steps fill them in.
            this.SourceEntity = null;
            this.PublishedFile = null;
            this.IsFilePublished = false;
            // Each file starts with an empty result that reports success, so a file that no step
            // reports on reads as successful.
            this.ResultItm = new ResultItem();
            this.PublishingSettingConfig = null;
            
        }

        public Object Clone()
        {
            // This is a shallow copy, so the clone shares ResultItm, SourceEntity, PublishedFile
            // and PublishingSettingConfig with the original. A result recorded through one copy
            // shows in the other.
            return this.MemberwiseClone();
        }

        public EntityItem SourceEntity { get; set; }

        public Enums.PublishingTargetTypes TargetType { get; set; }

        public String FullFileName { get; set; }

        public EntityItem PublishedFile { get; set; }

        public Boolean IsFilePublished { get; set; }

        public ResultItem ResultItm { get; set; }

        public Enums.PublishModuleTypes PublishModuleType { get; set; }

        public PublishingModuleConfiguration PublishingSettingConfig { get; set; }
    }

    public class ResultItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultItem"/> class.
        /// </summary>
        public ResultItem() {
            this.VdfEntity = null;
            this.EntityName = String.Empty;
            this.Message = String.Empty;
            // The default result is success, and merging only raises a result, so a stored item
            // never falls back to it.
            this.Result = Enums.Results.Success;
            this.Tag = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultItem"/> class.
        /// </summary>
        /// <param name="vdfEntity">The VDF entity.</param>
        /// <param name="message">The message.</param>
        /// <param name="result">The result.</param>
        /// <param name="tag">The tag.</param>
        public ResultItem(IEntity vdfEntity, String message, Enums.Results result = Enums.Results.Success, object tag = null)
        {
            this.VdfEntity = vdfEntity;
            // The name is copied once at construction and EntityName has no setter, so later
            // changes to VdfEntity do not rename the item or change how it merges. A null entity
            // throws here.
            this.EntityName = VdfEntity.EntityName;
            this.Message = message;
            this.Result = result;
            this.Tag = tag;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultItem"/> class.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="message">The message.</param>
        /// <param name="result">The result.</param>
        /// <param name="tag">The tag.</param>
        public ResultItem(String entityName, String message, Enums.Results result = Enums.Results.Success, object tag = null)
        {
            // This overload leaves VdfEntity null and does not set its own defaults, so a null
            // message stays null until a merge appends to it.
            this.EntityName = entityName;
            this.Message = message;
            this.Result = result;
            this.Tag = tag;
        }

        /// <summary>
        /// Gets or sets the VDF entity.
        /// </summary>
        /// <value>The VDF entity.</value>
        public IEntity VdfEntity { get; set; }

        /// <summary>
        /// Gets the name of the entity.
        /// </summary>
        /// <value>The name of the entity.</value>
        public String EntityName { get; }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public Object Tag { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public String Message { get; set; }
        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public Enums.Results Result { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // A null or whitespace name yields an empty string, never null, so the equality check
            // used in merging cannot throw.
            var result = String.Empty;

            if (!String.IsNullOrWhiteSpace(this.EntityName))
            {
                result = this.EntityName;
            }

            return result;
        }
    }

    /// <summary>
    /// Collects per-item results, merging entries with the same entity name, and shows them in a
    /// modal dialog.
    /// </summary>
    public class Results : BaseService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Results"/> class.
        /// </summary>
        /// <param name="vpcCore">The VPC core.</param>
        /// <param name="infoText">The info text.</param>
        public Results(PublisherConfigurationCore vpcCore, String infoText = "") : base(vpcCore)
        {
            InfoText = infoText;
            // The list is created here and the property is private with no other assignment, so
            // the null checks elsewhere never trigger in the shown code.
            InitializationComponents();
        }

        /// <summary>
        /// Initializations the components.
        /// </summary>
        private void InitializationComponents()
        {
            ResultItems = new List<ResultItem>();
        }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <param name="ri">The ri.</param>
        public void AddItem(ResultItem ri)
        {
            AddItemResult(ri);
        }

        /// <summary>
        /// Adds the items.
        /// </summary>
        /// <param name="ris">The ris.</param>
        public void AddItems(List<ResultItem> ris)
        {
            if (ris != null)
            {
                // A null list is ignored. Each entry is merged one at a time, so duplicates inside
                // the same list also collapse into one item.
                ris.ForEach(AddItemResult);
            }
        }

        /// <summary>
        /// Adds the result.
        /// </summary>
        /// <param name="vdfEntity">The VDF entity.</param>
        /// <param name="message">The message.</param>
        /// <param name="result">The result.</param>
        /// <param name="tag">The tag.</param>
        public void AddResult(IEntity vdfEntity, String message, Enums.Results result, object tag = null)
        {
            ResultItem ri = new ResultItem (vdfEntity, message, result, tag);
            AddItemResult(ri);
        }

        /// <summary>
        /// Adds the result.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="message">The message.</param>
        /// <param name="result">The result.</param>
        /// <param name="tag">The tag.</param>
        public void AddResult (String entityName, String message, Enums.Results result, object tag = null)
        {
            ResultItem ri = new ResultItem (entityName, message, result, tag);
            AddItemResult(ri);
        }

        /// <summary>
        /// Adds the item result.
        /// </summary>
        /// <param name="ri">The ri.</param>
        private void AddItemResult (ResultItem ri)
        {
            // Two items count as the same when their ToString values match, which is the entity
            // name, or an empty string when the name is null or whitespace. So every nameless
            // result merges into the first nameless item already held.
            ResultItem sameItem = ResultItems?.Find(r => 
            {
                return r.ToString().Equals(ri.ToString());
            });
            if (sameItem != null)
            {
                // The merged item keeps the greater of the two results by enum order, so the
                // existing item's result can rise but never fall.
                if (ri.Result>sameItem.Result)
                {
                    sameItem.Result = ri.Result;
                }
                // The incoming message is appended after the existing text with a trailing
                // carriage return. The existing message is not given a separator first, so the
                // first merge joins the two texts directly.
                sameItem.Message += String.Format("{0}\r", ri.Message);

            }
            else
            {
                // The first item for a name is stored as the same instance that was passed in, so
                // later merges change that caller's object.
                ResultItems?.Add(ri);
            }
        }

        /// <summary>
        /// Clears the result items.
        /// </summary>
        public void ClearResultItems()
        {
            // Clearing keeps the same list instance, so later additions go into the list created
            // in the constructor.
            ResultItems?.Clear();
        }

        /// <summary>
        /// Shows the results.
        /// </summary>
        public void ShowResults()
        {
            // No dialog is shown when nothing has been collected.
            if (ResultItems != null && ResultItems.Any() )
            {
                ResultsControl resultsControl = new ResultsControl(this.VPCCore, this.ResultItems, InfoText );
                // The form is disposed when the dialog closes. The results control is built on the
                // live list, not a copy.
                using (StandardForm standardForm = new StandardForm(this.VPCCore, resultsControl, false))
                {
                   
                    // The dialog only reports results. OK is disabled and Cancel is relabelled, so
                    // Close is the only way out.
                    standardForm.ButtonCancelText = "Close";
                    standardForm.ButtonOkEnable = false;
                    standardForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Gets or sets the result items.
        /// </summary>
        /// <value>The result items.</value>
        public List<ResultItem> ResultItems { get; private set; }

        /// <summary>
        /// Gets or sets the info text.
        /// </summary>
        /// <value>The info text.</value>
        public String InfoText { get; set; }
    }

    /// <summary>
    /// Holds the entities and vault lifecycle, state, revision scheme and category details used to
    /// synchronise a published file with its source.
    /// </summary>
    public class SynchronizeInfo
    {
        public EntityItem SourceEntity { get; set; }

        public EntityItem PublishingFile { get; set; }

        public EntityItem PublishedFile { get; set; }

        public CategoryItemSettingConfiguration SynchronizeCategory { get; set; }

        public VaultLifecycle SynchronizeLifecycle { get; set; }

        public VaultLifecycleState SynchronizeLifecycleState { get; set; }

        public VaultRevisionScheme SynchronizeRevisionScheme { get; set; }

        public Enums.EntityClassIds SourceRevisionIndex { get; set; }

        public String RevisionIndex { get; set; }
    }
}
