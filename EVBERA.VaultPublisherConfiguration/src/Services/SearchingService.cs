/*
 * Searches the Vault by name for files or items and wraps each hit in an EntityItem.
 * FindEntitiesBySearchCondition builds search conditions for the requested entity class. It then
 * passes them to a paged find method that calls the web service repeatedly with a shared bookmark
 * and gathers the results. entitiesCount and totalHits are passed by reference so the caller gets
 * the counts back. The condition builders look up property definition ids by system name in
 * VPCCore's property list, and each failure is rethrown with the class and method names formatted
 * into a resource message.
 */
namespace EVBERA.VaultPublisherConfiguration.Services
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;

	using Autodesk.Connectivity.WebServices;
	using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
	using Folder = Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder;
	
	using EVBERA.VaultPublisherConfiguration.CentralConfig;
	using EVBERA.VaultPublisherConfiguration.Enums;
	using EVBERA.VaultPublisherConfiguration.Properties;

	public class SearchingService : BaseService
	{
		public SearchingService(PublisherConfigurationCore vpcCore) : base(vpcCore) { }

		/// <summary>
		/// CustomEntity returns an empty list. entitiesCount is increased from its incoming value,
		/// while totalHits is overwritten with the service's total.
		/// </summary>
		public List<EntityItem> FindEntitiesBySearchCondition(
			EntityClassIds entityClassId, string selectLookingForText, Folder vaultRootFolder, bool hiddenFiles, ref int entitiesCount, ref int totalHits)
		{
			List<EntityItem> retval               = new List<EntityItem>();
			List<IEntity> entities                = new List<IEntity>();
			List<SrchCond> allSearchConditions    = new List<SrchCond>();
			string searchBookmark                 = string.Empty;         // Search string used to set and get the bookmark associated with search results
			if (vaultRootFolder == null) { vaultRootFolder = VPCCore.FolderServices.VaultRootFolder; }    // If we have to find in all Vault

			// Building search parameters
			switch (entityClassId)
			{
				case EntityClassIds.File:
					allSearchConditions = GetFileBasicSearchConditions(selectLookingForText, hiddenFiles);
					// File searches are scoped to vaultRootFolder, which was set to the Vault root
					// above when null.
					entities = FindFiles(allSearchConditions, vaultRootFolder, ref searchBookmark, ref entitiesCount, ref totalHits);
					break;
				case EntityClassIds.Item:
					allSearchConditions = GetBasicSearchConditions(selectLookingForText);
					entities = FindItems(allSearchConditions, ref searchBookmark, ref entitiesCount, ref totalHits);
					break;
				case EntityClassIds.CustomEntity:
					break;
			}

			// Wraps every found entity in order; for the CustomEntity case the list is empty.
			entities.ForEach(e => retval.Add(new EntityItem(e)));
			return retval;
		}

		// Files
		private List<IEntity> FindFiles(
			List<SrchCond> searchConditions, Folder vaultRootFolder, ref string searchBookmark, ref int entitiesCount, ref int totalHits)
		{
			List<IEntity> retval = new List<IEntity>();
			SrchStatus srchStatus = null;
			try
			{
				// The search is paged through the bookmark; the loop ends once all hits reported
				// by the service have been fetched or a page comes back empty.
				while (srchStatus == null || retval.Count < srchStatus.TotalHits)
				{
					File[] foundFiles = VPCCore.Connection.WebServiceManager.DocumentService.FindFilesBySearchConditions(
						searchConditions.ToArray(), null, new long[] { vaultRootFolder.EntityIterationId }, true, true, ref searchBookmark, out srchStatus);
					totalHits = srchStatus.TotalHits;
					// Stopping on an empty page keeps the loop from spinning when the service
					// returns fewer files than TotalHits reports.
					if (foundFiles == null || foundFiles.Length == 0) break;
					foundFiles.ToList().ForEach(f => retval.Add(new FileIteration(VPCCore.Connection, f)));
					// For example, pages of 100 and 50 files with TotalHits 150 end the loop when
					// retval reaches 150, and entitiesCount rises by 150.
					entitiesCount += foundFiles.Length;
				}
				return retval;
			}
			catch (Exception exc)
			{
				// The resource message receives this class's name, the failing method's name and
				// the inner message.
				throw new Exception(string.Format(Resources.ErrorFindingFiles, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		// Folders
		private List<IEntity> FindFolders(
			List<SrchCond> searchConditions, Folder vaultRootFolder, ref string searchBookmark, ref int entitiesCount, ref int totalHits)
		{
			List<IEntity> retval = new List<IEntity>();
			SrchStatus srchStatus = null;
			try
			{
				if (vaultRootFolder == null) return retval;
				while (srchStatus == null)
				{
					Autodesk.Connectivity.WebServices.Folder[] foundFolders = VPCCore.Connection.WebServiceManager.DocumentService.FindFoldersBySearchConditions(
						searchConditions.ToArray(), null, new long[] { vaultRootFolder.Id }, true, ref searchBookmark, out srchStatus);
					totalHits = srchStatus.TotalHits;
					if (foundFolders != null) entitiesCount += foundFolders.Length;
				}
				return retval;
			}
			catch (Exception exc)
			{
				throw new Exception(string.Format(Resources.ErrorFindingFolders, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		// Items
		private List<IEntity> FindItems(List<SrchCond> searchConditions, ref string searchBookmark, ref int entitiesCount, ref int totalHits)
		{
			List<IEntity> retval = new List<IEntity>();
			SrchStatus srchStatus = null;
			try
			{
				// Pages the same way as FindFiles, but the item search takes no folder scope.
				while (srchStatus == null || retval.Count < srchStatus.TotalHits)
				{
					Item[] foundItems = VPCCore.Connection.WebServiceManager.ItemService.FindItemRevisionsBySearchConditions(
						searchConditions.ToArray(), null, true, ref searchBookmark, out srchStatus);
					totalHits = srchStatus.TotalHits;
					if (foundItems == null || foundItems.Length == 0) break;
					foundItems.ToList().ForEach(i => retval.Add(new ItemRevision(VPCCore.Connection, i)));
					entitiesCount += foundItems.Length;
				}
				return retval;
			}
			catch (Exception exc)
			{
				throw new Exception(string.Format(Resources.ErrorFindingItems, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		// User objects
		private List<IEntity> FindCustentObjects(List<SrchCond> searchConditions, ref string searchBookmark, ref int entitiesCount, ref int totalHits)
		{
			List<IEntity> retval = new List<IEntity>();
			SrchStatus srchStatus = null;
			try
			{
				while (srchStatus == null)
				{
					CustEnt[] foundCustEnts = VPCCore.Connection.WebServiceManager.CustomEntityService.FindCustomEntitiesBySearchConditions(
						searchConditions.ToArray(), null, ref searchBookmark, out srchStatus);
					totalHits = srchStatus.TotalHits;
					if (foundCustEnts != null) entitiesCount += foundCustEnts.Length;
				}
				return retval;
			}
			catch (Exception exc)
			{
				throw new Exception(string.Format(Resources.ErrorFindingUserObjects, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		#region Building search conditions

		private List<SrchCond> GetBasicSearchConditions(string selectLookingForText)
		{
			try
			{
				// A single name condition, used for item searches.
				return new List<SrchCond>
					{
						BasicFounding(selectLookingForText)
					};
			}
			catch (Exception exc)
			{
				throw new Exception(string.Format(
					Resources.UnableToAddBasicSearchCriterion, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		private List<SrchCond> GetFileBasicSearchConditions(string selectLookingForText, bool hiddenFiles)
		{
			try
			{
				List<SrchCond> retval = new List<SrchCond>();
				retval.Add(BasicFounding(selectLookingForText));
				// Hidden files are filtered out only when hiddenFiles is false; in that case the
				// extra condition always carries the text "False". When hiddenFiles is true, no
				// hidden filter is added, so both hidden and visible files match.
				if (!hiddenFiles) retval.Add(HiddenFilesFounding(hiddenFiles));

				return retval;
			}
			catch (Exception exc)
			{
				throw new Exception(string.Format(
					Resources.UnableToAddBasicSearchCriterion, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		private List<SrchCond> GetBasicCustEntSearchConditions(string selectLookingForText)
		{
			try
			{
				return new List<SrchCond>
					{
						CustEntBasicFounding(),
						BasicFounding(selectLookingForText)
					};
			}
			catch (Exception exc)
			{
				throw new Exception(string.Format(
					Resources.UnableToAddBasicSearchCriterionForUserObjects, GetType().Name, MethodBase.GetCurrentMethod().Name, exc.Message));
			}
		}

		private SrchCond BasicFounding(string selectLookingForText)
		{
			// The "Name" property is found by system name, ignoring case. If it is missing, Find
			// returns null and reading VdfProperty throws, which the calling builder rethrows with
			// its own message.
			return new SrchCond
				{
					PropDefId = VPCCore.VaultPropertiesServices.AllProperties.Find(
						new Predicate<PropertyItemSettingConfiguration>(
							p => p.VdfProperty.SystemName.Equals("Name", StringComparison.OrdinalIgnoreCase)
						)).VdfProperty.Id,
					SrchTxt = selectLookingForText,
					SrchOper = 1,
					PropTyp = PropertySearchType.SingleProperty,
					SrchRule = SearchRuleType.Must
				};
		}

		private SrchCond HiddenFilesFounding(bool hiddenFiles)
		{
			// Matches the "Hidden" property by system name; bool.ToString gives the text "True" or
			// "False".
			return new SrchCond
			{
				PropDefId = VPCCore.VaultPropertiesServices.AllProperties.Find(
					new Predicate<PropertyItemSettingConfiguration>(
						p => p.VdfProperty.SystemName.Equals("Hidden", StringComparison.OrdinalIgnoreCase)
					)).VdfProperty.Id,
				SrchTxt = hiddenFiles.ToString(),
				SrchOper = 3
			};
		}

		private SrchCond CustEntBasicFounding()
		{
			return new SrchCond
				{
					PropDefId = VPCCore.VaultPropertiesServices.AllProperties.Find(
						new Predicate<PropertyItemSettingConfiguration>(
							p => p.VdfProperty.SystemName.Equals("CustomEntityName", StringComparison.OrdinalIgnoreCase)
						)).VdfProperty.Id,
					SrchOper = 3,
					PropTyp = PropertySearchType.SingleProperty,
					SrchRule = SearchRuleType.Must
				};
		}
		#endregion
	}
}
