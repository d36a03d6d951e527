/*
 * Reads the property sets of an open Apprentice document and turns each into a named collection of
 * property descriptors. Four sets are read by GUID in a fixed order, and each becomes one
 * collection named after the set's own display name. The entries carry the property's internal
 * name, display name and set GUID, so they equal catalogue entries with the same name and set.
 */
using System.Collections.Generic;
using System.Linq;
using InventorApprentice = Inventor;   


namespace EVBERA.VaultPublisherConfiguration.PropertiesSelector
{
    class InventorDocumentPropertyInfoCollectionsProvider : IInventorPropertyInfoCollectionsProvider
    {
        private readonly InventorApprentice.Application inventor;

        public const string SummaryInformation = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
        public const string DocumentSummaryInformation = "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}";
        public const string DesignTrackingProperties = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
        public const string UserDefinedProperties = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";

        public InventorDocumentPropertyInfoCollectionsProvider(InventorApprentice.Application inventor)
        {
            this.inventor = inventor;
        }

        private InventorPropertyInfoCollection[] UpdateByActiveDocument(InventorApprentice.ApprenticeServerDocument document)
        {
            string[] propertySetsGuidsToProcess = new[] { SummaryInformation, DocumentSummaryInformation, DesignTrackingProperties, UserDefinedProperties };
            // Matched by exact, case-sensitive name; these two entries are dropped from every set.
            string[] propertyNameToSkip = new[] { "Thumbnail", "Part Icon" };

            var result = new List<InventorPropertyInfoCollection>();

            foreach (string set in propertySetsGuidsToProcess)
            {
                var propertySet = document.PropertySets[set];

                var propertyList = new List<InventorPropertyInfo>();

                foreach (InventorApprentice.Property property in propertySet)
                {
                    if (propertyNameToSkip.Any(x => property.Name == x))
                    {
                        continue;
                    }

                    // BomPropertyType is not assigned here, so it stays at the enum's default
                    // value; equality ignores that field, so these entries still match catalogue
                    // entries.
                    propertyList.Add(
                        new InventorPropertyInfo
                        {
                            PropertyName = property.Name,
                            PropertyDisplayName = property.DisplayName,
                            PropertySetGuid = set
                        });
                }

                var newSet = new InventorPropertyInfoCollection
                {
                    Name = propertySet.DisplayName,
                    PropertySyncs = propertyList.ToArray()
                };
                // A set whose properties are all skipped still yields a collection, with an empty
                // array.
                result.Add(newSet);
            }

            return result.ToArray();
        }

        #region Implementation of IInventorPropertyInfoCollectionsProvider

        InventorPropertyInfoCollection[] IInventorPropertyInfoCollectionsProvider.InventorPropertySyncCollections
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}
