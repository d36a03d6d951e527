// Stand-in for the Autodesk Vault SDK (Autodesk.Connectivity.WebServices): the web services and the members that the
// project's files call, working on the stand-in store (StandIns.Vault.VaultStore). Not part of the product.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIns.Vault;

namespace Autodesk.Connectivity.WebServices
{
	/// <summary>What every service knows: who is signed in.</summary>
	public abstract class ServiceBase
	{
		protected ServiceBase(long userId, string userName)
		{
			UserId = userId;
			UserName = userName;
		}

		protected long UserId { get; }

		protected string UserName { get; }
	}

	public class DocumentService : ServiceBase
	{
		internal DocumentService(long userId, string userName) : base(userId, userName) { }

		#region Folders

		public Folder GetFolderRoot()
		{
			return VaultStore.Read(d => d.Folders.First(f => f.ParId == -1));
		}

		public Folder GetFolderById(long folderId)
		{
			return VaultStore.Read(d => d.FolderById(folderId));
		}

		/// <summary>The folder at a vault path such as "$/Designs"; a missing folder raises error 1024.</summary>
		public Folder GetFolderByPath(string path)
		{
			string wanted = (path ?? string.Empty).TrimEnd('/');
			return VaultStore.Read(d => d.Folders.FirstOrDefault(f => f.FullName.Equals(wanted, StringComparison.OrdinalIgnoreCase))
				?? throw VaultQuery.Error(VaultQuery.FolderNotFound, "No folder " + path));
		}

		public Folder[] GetFoldersByIds(long[] folderIds)
		{
			return VaultStore.Read(d => folderIds.Select(id => d.FolderById(id)).ToArray());
		}

		public Folder[] GetFoldersByParentId(long parentFolderId, bool recurse)
		{
			return VaultStore.Read(d => d.Folders.Where(f => f.Id != parentFolderId && d.IsInFolder(f.ParId, new[] { parentFolderId }, recurse))
				.OrderBy(f => f.FullName).ToArray());
		}

		public Folder AddFolder(string name, long parentFolderId, bool isLibrary)
		{
			return VaultStore.Write(d =>
			{
				Folder parent = d.FolderById(parentFolderId);
				string fullName = parent.FullName + "/" + name;
				if (d.Folders.Any(f => f.FullName.Equals(fullName, StringComparison.OrdinalIgnoreCase)))
				{
					throw VaultQuery.Error(VaultQuery.NameExists, "The folder " + fullName + " exists");
				}
				Folder folder = new Folder { Id = d.NewId(), ParId = parent.Id, Name = name, FullName = fullName, IsLib = isLibrary };
				d.Folders.Add(folder);
				return folder;
			});
		}

		#endregion

		#region Files

		public File GetFileById(long fileId)
		{
			return VaultStore.Read(d => d.FileById(fileId));
		}

		public File[] GetFilesByIds(long[] fileIds)
		{
			return VaultStore.Read(d => fileIds.Select(id => d.FileById(id)).ToArray());
		}

		/// <summary>Every version of a file, the oldest first.</summary>
		public File[] GetFilesByMasterId(long fileMasterId)
		{
			return VaultStore.Read(d => d.Files.Where(f => f.MasterId == fileMasterId).OrderBy(f => f.VerNum).ToArray());
		}

		public File[] GetLatestFilesByMasterIds(long[] fileMasterIds)
		{
			return VaultStore.Read(d => fileMasterIds.Select(id => d.LatestFile(id)).ToArray());
		}

		/// <summary>The latest version of the file that each given version belongs to.</summary>
		public File[] GetLatestFilesByIds(long[] fileIds)
		{
			return VaultStore.Read(d => fileIds.Select(id => d.LatestFile(d.FileById(id).MasterId)).ToArray());
		}

		public File[] GetLatestFilesByFolderId(long folderId, bool includeHidden)
		{
			return VaultStore.Read(d => d.LatestFiles().Where(f => f.FolderId == folderId && (includeHidden || !f.Hidden)).OrderBy(f => f.Name).ToArray());
		}

		/// <summary>For each name, the latest files of that name with their vault paths.</summary>
		public FilePathArray[] GetLatestFilePathsByNames(string[] fileNames)
		{
			return VaultStore.Read(d => fileNames.Select(n => new FilePathArray
			{
				FilePaths = d.LatestFiles().Where(f => f.Name.Equals(n, StringComparison.OrdinalIgnoreCase))
					.Select(f => new FilePath { Path = d.FilePath(f), File = f }).ToArray()
			}).ToArray());
		}

		/// <summary>The latest file at each vault path ("$/Folder/Name.ext"), null where none is.</summary>
		public File[] FindLatestFilesByPaths(string[] filePaths)
		{
			return VaultStore.Read(d => filePaths.Select(p => d.LatestFiles().FirstOrDefault(f => d.FilePath(f).Equals(p, StringComparison.OrdinalIgnoreCase))).ToArray());
		}

		/// <summary>For each version: every version of its file, or with AllPreviousRevisionVersions those up to it.</summary>
		public FileArray[] GetFilesByHistoryType(long[] fileIds, FileHistoryTypeOptions historyType)
		{
			return VaultStore.Read(d => fileIds.Select(id =>
			{
				File file = d.FileById(id);
				return new FileArray
				{
					Files = d.Files.Where(f => f.MasterId == file.MasterId && (historyType == FileHistoryTypeOptions.None || f.VerNum <= file.VerNum))
						.OrderByDescending(f => f.VerNum).ToArray()
				};
			}).ToArray());
		}

		public bool GetUniqueFileNameRequired()
		{
			return VaultStore.Read(d => d.UniqueFileNames);
		}

		/// <summary>The vault path of the Inventor project file (null when none is set).</summary>
		public string GetInventorProjectFileLocation()
		{
			return VaultStore.Read(d => d.InventorProjectFile);
		}

		/// <summary>
		/// Sets property values of files checked out by this user (one array of values per file); the values go into
		/// the version that the check-in makes.
		/// </summary>
		public void UpdateFileProperties(long[] fileMasterIds, PropInstParamArray[] propertyValues)
		{
			VaultStore.Write(d =>
			{
				for (int i = 0; i < fileMasterIds.Length; i++)
				{
					File latest = d.LatestFile(fileMasterIds[i]);
					if (!latest.CheckedOut || latest.CkOutUserId != UserId)
					{
						throw VaultQuery.Error(VaultQuery.CheckedOutByOther, latest.Name + " is not checked out by " + UserName);
					}
					foreach (PropInstParam value in propertyValues[i].Items ?? new PropInstParam[0])
					{
						if (!d.PropDefsOf("FILE").Any(p => p.Id == value.PropDefId))
						{
							throw VaultQuery.Error(VaultQuery.NotFound, "No file property definition " + value.PropDefId);
						}
						d.PendingPropValues.RemoveAll(v => v.EntityId == latest.MasterId && v.PropDefId == value.PropDefId);
						d.PendingPropValues.Add(new PropInst { EntityId = latest.MasterId, PropDefId = value.PropDefId, Val = value.Val });
					}
				}
				return true;
			});
		}

		/// <summary>Releases a check-out; the contents of the file version are handed back.</summary>
		public void UndoCheckoutFile(long fileMasterId, out ByteArray downloadTicket)
		{
			downloadTicket = VaultStore.Write(d =>
			{
				File latest = d.LatestFile(fileMasterId);
				if (latest.CheckedOut && latest.CkOutUserId != UserId)
				{
					throw VaultQuery.Error(VaultQuery.CheckedOutByOther, latest.Name + " is checked out by another user");
				}
				d.Files.Where(f => f.MasterId == fileMasterId).ToList().ForEach(f => { f.CheckedOut = false; f.CkOutUserId = 0; f.CkOutSpec = null; });
				d.PendingPropValues.RemoveAll(v => v.EntityId == fileMasterId);
				return new ByteArray { Bytes = System.IO.File.ReadAllBytes(VaultStore.ContentPath(latest.Id)) };
			});
		}

		#endregion

		#region Associations

		/// <summary>For each file version, the files associated with it (see Associations); there are no related-documentation links here.</summary>
		public FileAssocArray[] GetFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse,
			FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden)
		{
			return VaultStore.Read(d => fileIds.Select(id => new FileAssocArray
			{
				FileAssocs = Associations(d, id, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeHidden, true)
					.Select(a => new FileAssoc { CldFile = d.FileById(a.CldFileId) }).ToArray()
			}).ToArray());
		}

		/// <summary>As GetFileAssociationsByIds, for the latest version of each file (all versions count as released here).</summary>
		public FileAssocArray[] GetLatestFileAssociationsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse,
			FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased)
		{
			return VaultStore.Read(d => GetFileAssociationsByIds(fileMasterIds.Select(id => d.LatestFile(id).Id).ToArray(),
				parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden));
		}

		/// <summary>The associations of file versions as stored (Actual: to the versions they were made with).</summary>
		public FileAssocLite[] GetFileAssociationLitesByIds(long[] fileIds, FileAssocAlg algorithm, FileAssociationTypeEnum parentAssociationType, bool parentRecurse,
			FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeLibraryContents, bool includeRelatedDocuments, bool includeHidden)
		{
			return VaultStore.Read(d => fileIds.SelectMany(id => Associations(d, id, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeHidden, includeLibraryContents))
				.GroupBy(a => a.Id).Select(g => g.First()).ToArray());
		}

		/// <summary>
		/// The associations of a file version: to its parents and to its children, of the given types, followed on when
		/// recursing; hidden files and files in library folders only when asked.
		/// </summary>
		internal static List<FileAssocLite> Associations(VaultData d, long fileId, FileAssociationTypeEnum parentTypes, bool parentRecurse,
			FileAssociationTypeEnum childTypes, bool childRecurse, bool includeHidden, bool includeLibraryContents)
		{
			List<FileAssocLite> result = new List<FileAssocLite>();
			Func<File, bool> shown = f => (includeHidden || !f.Hidden) && (includeLibraryContents || !d.FolderById(f.FolderId).IsLib);
			Follow(d, fileId, a => a.CldFileId, a => a.ParFileId, parentTypes, parentRecurse, shown, result);
			Follow(d, fileId, a => a.ParFileId, a => a.CldFileId, childTypes, childRecurse, shown, result);
			return result;
		}

		private static void Follow(VaultData d, long fileId, Func<FileAssocLite, long> from, Func<FileAssocLite, long> to,
			FileAssociationTypeEnum types, bool recurse, Func<File, bool> shown, List<FileAssocLite> result)
		{
			foreach (FileAssocLite a in d.FileAssocs.Where(a => from(a) == fileId && Allowed(a.Typ, types)).ToList())
			{
				File other = d.Files.FirstOrDefault(f => f.Id == to(a));
				if (other == null || !shown(other) || result.Contains(a))
				{
					continue;
				}
				result.Add(a);
				if (recurse)
				{
					Follow(d, other.Id, from, to, types, true, shown, result);
				}
			}
		}

		internal static bool Allowed(AssociationType typ, FileAssociationTypeEnum types)
		{
			return (typ == AssociationType.Dependency && types.HasFlag(FileAssociationTypeEnum.Dependency))
				|| (typ == AssociationType.Attachment && types.HasFlag(FileAssociationTypeEnum.Attachment));
		}

		/// <summary>Attaches a visualization file to a file version.</summary>
		public void AddDesignVisualizationFileAttachment(long fileId, FileAssocParam attachment)
		{
			VaultStore.Write(d =>
			{
				d.FileById(fileId);
				d.FileById(attachment.CldFileId);
				d.FileAssocs.RemoveAll(a => a.ParFileId == fileId && a.CldFileId == attachment.CldFileId);
				d.FileAssocs.Add(new FileAssocLite
				{
					Id = d.NewId(), ParFileId = fileId, CldFileId = attachment.CldFileId, Typ = AssociationType.Attachment,
					RefId = attachment.RefId, Source = attachment.Source, ExpectedVaultPath = attachment.ExpectedVaultPath
				});
				return true;
			});
		}

		public void SetDesignVisualizationAttachmentStatusById(long fileId, DesignVisualizationAttachmentStatus status)
		{
			VaultStore.Write(d => d.FileById(fileId).DesignVisAttmtStatus = status);
		}

		#endregion

		#region Searches

		/// <summary>The files that meet the conditions, in the given folders (and below when recursing); all hits come in one page.</summary>
		public File[] FindFilesBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders,
			bool latestOnly, ref string bookmark, out SrchStatus searchStatus)
		{
			File[] found = VaultStore.Read(d => (latestOnly ? d.LatestFiles() : d.Files)
				.Where(f => d.IsInFolder(f.FolderId, folderIds, recurseFolders) && d.Matches("FILE", f.Id, conditions))
				.OrderBy(f => f.Name).ThenBy(f => f.VerNum).ToArray());
			searchStatus = new SrchStatus { TotalHits = found.Length };
			bookmark = "end";
			return found;
		}

		public Folder[] FindFoldersBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders,
			ref string bookmark, out SrchStatus searchStatus)
		{
			Folder[] found = VaultStore.Read(d => d.Folders
				.Where(f => f.ParId != -1 && d.IsInFolder(f.ParId, folderIds, recurseFolders) && d.Matches("FLDR", f.Id, conditions))
				.OrderBy(f => f.FullName).ToArray());
			searchStatus = new SrchStatus { TotalHits = found.Length };
			bookmark = "end";
			return found;
		}

		/// <summary>As FindFilesBySearchConditions, each file with its folder.</summary>
		public FileFolder[] FindFileFoldersBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders,
			bool latestOnly, ref string bookmark, out SrchStatus searchStatus)
		{
			File[] files = FindFilesBySearchConditions(conditions, sortConditions, folderIds, recurseFolders, latestOnly, ref bookmark, out searchStatus);
			return VaultStore.Read(d => files.Select(f => new FileFolder { Folder = d.FolderById(f.FolderId) }).ToArray());
		}

		#endregion

		/// <summary>A new file number from a file numbering scheme; the inputs fill its free-text and list fields in order.</summary>
		public string GenerateFileNumber(long numberingSchemeId, string[] fieldInputs)
		{
			return VaultStore.Write(d => NumberingService.Generate(d, numberingSchemeId, fieldInputs));
		}
	}

	/// <summary>Changes of a file's behaviours (category, lifecycle, revision); each makes a new version.</summary>
	public class DocumentServiceExtensions : ServiceBase
	{
		internal DocumentServiceExtensions(long userId, string userName) : base(userId, userName) { }

		public File[] UpdateFileCategories(long[] fileMasterIds, long[] categoryIds, string comment)
		{
			return Update(fileMasterIds, comment, (d, f, i) =>
			{
				StoreCategory cat = d.Categories.FirstOrDefault(c => c.Id == categoryIds[i]) ?? throw VaultQuery.Error(VaultQuery.NotFound, "No category " + categoryIds[i]);
				f.Cat = new Cat { CatId = cat.Id, CatName = cat.Name };
			});
		}

		public File[] UpdateFileLifeCycleDefinitions(long[] fileMasterIds, long[] lifeCycleDefinitionIds, long[] lifeCycleStateIds, string comment)
		{
			return Update(fileMasterIds, comment, (d, f, i) =>
			{
				LfCycDef def = d.LifeCycles.FirstOrDefault(l => l.Id == lifeCycleDefinitionIds[i]) ?? throw VaultQuery.Error(VaultQuery.NotFound, "No lifecycle " + lifeCycleDefinitionIds[i]);
				LfCycState state = def.StateArray?.FirstOrDefault(s => s.Id == lifeCycleStateIds[i]) ?? def.StateArray?.FirstOrDefault(s => s.IsDflt)
					?? throw VaultQuery.Error(VaultQuery.NotFound, "No state " + lifeCycleStateIds[i] + " in lifecycle " + def.DispName);
				f.FileLfCyc = new FileLfCyc { LfCycDefId = def.Id, LfCycStateId = state.Id, LfCycStateName = state.DispName };
			});
		}

		public File[] UpdateFileLifeCycleStates(long[] fileMasterIds, long[] lifeCycleStateIds, string comment)
		{
			return Update(fileMasterIds, comment, (d, f, i) =>
			{
				LfCycDef def = d.LifeCycles.FirstOrDefault(l => l.StateArray != null && l.StateArray.Any(s => s.Id == lifeCycleStateIds[i]))
					?? throw VaultQuery.Error(VaultQuery.NotFound, "No lifecycle state " + lifeCycleStateIds[i]);
				LfCycState state = def.StateArray.First(s => s.Id == lifeCycleStateIds[i]);
				f.FileLfCyc = new FileLfCyc { LfCycDefId = def.Id, LfCycStateId = state.Id, LfCycStateName = state.DispName };
			});
		}

		/// <summary>Sets revision labels; this one takes file version ids.</summary>
		public File[] UpdateFileRevisionNumbers(long[] fileIds, string[] revisionNumbers, string comment)
		{
			long[] masterIds = VaultStore.Read(d => fileIds.Select(id => d.FileById(id).MasterId).ToArray());
			return Update(masterIds, comment, (d, f, i) => f.FileRev = new FileRev { RevDefId = f.FileRev?.RevDefId ?? 0, Label = revisionNumbers[i] });
		}

		private File[] Update(long[] fileMasterIds, string comment, Action<VaultData, File, int> change)
		{
			return VaultStore.Write(d => fileMasterIds.Select((masterId, i) =>
			{
				File latest = d.LatestFile(masterId);
				if (latest.CheckedOut)
				{
					throw VaultQuery.Error(VaultQuery.CheckedOutByOther, latest.Name + " is checked out");
				}
				File file = d.AddVersion(latest, latest.FolderId, latest.Name, comment, null, latest.FileClass, latest.Hidden, null, UserId);
				change(d, file, i);
				return file;
			}).ToArray());
		}
	}

	public class PropertyService : ServiceBase
	{
		internal PropertyService(long userId, string userName) : base(userId, userName) { }

		/// <summary>The property definitions of an entity class ("FILE", "FLDR", "ITEM", "CO").</summary>
		public PropDef[] GetPropertyDefinitionsByEntityClassId(string entityClassId)
		{
			return VaultStore.Read(d => d.PropDefsOf(entityClassId).Select(p => p.ToPropDef()).ToArray());
		}

		public PropInst[] GetPropertiesByEntityIds(string entityClassId, long[] entityIds)
		{
			return VaultStore.Read(d => d.Properties(entityClassId, entityIds, null));
		}

		public PropInst[] GetProperties(string entityClassId, long[] entityIds, long[] propertyDefinitionIds)
		{
			return VaultStore.Read(d => d.Properties(entityClassId, entityIds, propertyDefinitionIds));
		}

		public void SetEntityAttribute(long entityId, string attributeNamespace, string attributeName, string attributeValue)
		{
			VaultStore.Write(d =>
			{
				d.Attributes.RemoveAll(a => a.EntityId == entityId && a.Namespace == attributeNamespace && a.Name == attributeName);
				d.Attributes.Add(new StoreAttribute { EntityId = entityId, Namespace = attributeNamespace, Name = attributeName, Val = attributeValue });
				return true;
			});
		}

		public EntAttr[] GetEntityAttributes(long entityId, string attributeNamespace)
		{
			return VaultStore.Read(d => d.Attributes.Where(a => a.EntityId == entityId && a.Namespace == attributeNamespace)
				.Select(a => new EntAttr { Attr = a.Name, Val = a.Val }).ToArray());
		}
	}

	public class ItemService : ServiceBase
	{
		internal ItemService(long userId, string userName) : base(userId, userName) { }

		public Item[] GetItemsByIds(long[] itemIds)
		{
			return VaultStore.Read(d => itemIds.Select(id => d.ItemById(id)).ToArray());
		}

		/// <summary>The latest versions of the items that link the file (any version of it).</summary>
		public Item[] GetItemsByFileId(long fileId)
		{
			return VaultStore.Read(d =>
			{
				long masterId = d.FileById(fileId).MasterId;
				HashSet<long> fileIds = new HashSet<long>(d.Files.Where(f => f.MasterId == masterId).Select(f => f.Id));
				return d.ItemFileAssocs.Where(a => fileIds.Contains(a.CldFileId)).Select(a => d.ItemById(a.ParItemId).MasterId).Distinct()
					.Select(m => d.LatestItem(m)).Where(i => i != null).ToArray();
			});
		}

		/// <summary>Every committed version of an item, the oldest first.</summary>
		public Item[] GetItemHistoryByItemMasterId(long itemMasterId, ItemHistoryTyp historyType)
		{
			return VaultStore.Read(d => d.CommittedItems().Where(i => i.MasterId == itemMasterId).OrderBy(i => i.VerNum).ToArray());
		}

		/// <summary>The bill of materials of an item: one level, or with EditAllLevels every level below it (the stand-in keeps no BOM history, so the date does not matter).</summary>
		public ItemBOM GetItemBOMByItemIdAndDate(long itemId, DateTime date, BOMTyp bomType, BOMViewEditOptions options)
		{
			return VaultStore.Read(d => new ItemBOM { ItemAssocArray = BomRows(d, new[] { d.ItemById(itemId).Id }, options == BOMViewEditOptions.EditAllLevels) });
		}

		public ItemAssoc[] GetItemBOMAssociationsByItemIds(long[] itemIds, bool recurse)
		{
			return VaultStore.Read(d => BomRows(d, itemIds, recurse));
		}

		private static ItemAssoc[] BomRows(VaultData d, long[] itemIds, bool recurse)
		{
			List<ItemAssoc> rows = new List<ItemAssoc>();
			Queue<long> parents = new Queue<long>(itemIds);
			while (parents.Count > 0)
			{
				long parent = parents.Dequeue();
				foreach (ItemAssoc row in d.ItemAssocs.Where(a => a.ParItemID == parent))
				{
					if (rows.Any(r => r.Id == row.Id)) continue;
					rows.Add(row);
					if (recurse) parents.Enqueue(row.CldItemID);
				}
			}
			return rows.ToArray();
		}

		public ItemFileAssoc[] GetItemFileAssociationsByItemIds(long[] itemIds, ItemFileLnkTypOpt linkTypes)
		{
			return VaultStore.Read(d => d.ItemFileAssocs.Where(a => itemIds.Contains(a.ParItemId) && (linkTypes & Options(a.Typ)) != 0).ToArray());
		}

		/// <summary>The options a link type answers to; the auxiliary links are the sub-component links.</summary>
		private static ItemFileLnkTypOpt Options(ItemFileLnkTyp typ)
		{
			switch (typ)
			{
				case ItemFileLnkTyp.Primary: return ItemFileLnkTypOpt.Primary;
				case ItemFileLnkTyp.Secondary: return ItemFileLnkTypOpt.Secondary;
				case ItemFileLnkTyp.Tertiary: return ItemFileLnkTypOpt.Tertiary;
				case ItemFileLnkTyp.Standard: return ItemFileLnkTypOpt.Standard;
				case ItemFileLnkTyp.AuxiliaryParentLink: return ItemFileLnkTypOpt.Auxiliary | ItemFileLnkTypOpt.PrimarySub;
				default: return ItemFileLnkTypOpt.Auxiliary | ItemFileLnkTypOpt.SecondarySub;
			}
		}

		/// <summary>The attachments of each item version (an empty array where it has none).</summary>
		public ItemAttmt[] GetAttachmentsByItemIds(long[] itemIds)
		{
			return VaultStore.Read(d => itemIds.Select(id => new ItemAttmt
			{
				ItemId = id,
				AttmtArray = d.ItemAttachments.FirstOrDefault(a => a.ItemId == id)?.AttmtArray ?? new Attmt[0]
			}).ToArray());
		}

		/// <summary>The item revisions that meet the conditions (latest versions only when asked).</summary>
		public Item[] FindItemRevisionsBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, bool latestOnly, ref string bookmark, out SrchStatus searchStatus)
		{
			Item[] found = VaultStore.Read(d => d.CommittedItems()
				.Where(i => (!latestOnly || d.LatestItem(i.MasterId).Id == i.Id) && d.Matches("ITEM", i.Id, conditions))
				.OrderBy(i => i.ItemNum).ThenBy(i => i.VerNum).ToArray());
			searchStatus = new SrchStatus { TotalHits = found.Length };
			bookmark = "end";
			return found;
		}

		/// <summary>Opens item revisions for editing: each gets a new version, held back until it is committed or undone.</summary>
		public Item[] EditItems(long[] itemRevisionIds)
		{
			return VaultStore.Write(d => itemRevisionIds.Select(revId =>
			{
				if (d.Items.Any(i => i.RevId == revId && i.Locked))
				{
					throw VaultQuery.Error(VaultQuery.CheckedOutByOther, "The item revision " + revId + " is being edited");
				}
				Item latest = d.CommittedItems().Where(i => i.RevId == revId).OrderByDescending(i => i.VerNum).FirstOrDefault()
					?? throw VaultQuery.Error(VaultQuery.NotFound, "No item revision " + revId);
				Item edit = Copy(latest);
				edit.Id = d.NewId();
				edit.VerNum = d.Items.Where(i => i.MasterId == latest.MasterId).Max(i => i.VerNum) + 1;
				edit.Locked = true;
				d.Items.Add(edit);
				d.ItemAssocs.Where(a => a.ParItemID == latest.Id).ToList().ForEach(a => d.ItemAssocs.Add(new ItemAssoc
				{ Id = d.NewId(), ParItemID = edit.Id, CldItemID = a.CldItemID }));
				d.ItemFileAssocs.Where(a => a.ParItemId == latest.Id).ToList().ForEach(a => d.ItemFileAssocs.Add(new ItemFileAssoc
				{ ParItemId = edit.Id, CldFileId = a.CldFileId, Typ = a.Typ }));
				Attmt[] attachments = d.ItemAttachments.FirstOrDefault(a => a.ItemId == latest.Id)?.AttmtArray;
				if (attachments != null)
				{
					d.ItemAttachments.Add(new ItemAttmt { ItemId = edit.Id, AttmtArray = attachments });
				}
				d.Properties("ITEM", new[] { latest.Id }, null).Where(p => d.PropDefs.First(x => x.Id == p.PropDefId).SysName != "Name").ToList()
					.ForEach(p => d.PropValues.Add(new PropInst { EntityId = edit.Id, PropDefId = p.PropDefId, Val = p.Val }));
				return edit;
			}).ToArray());
		}

		/// <summary>Sets the attachments of the item revision that is being edited.</summary>
		public void UpdateAttachments(long itemRevisionId, Attmt[] attachments)
		{
			VaultStore.Write(d =>
			{
				Item edit = d.Items.FirstOrDefault(i => i.RevId == itemRevisionId && i.Locked) ?? throw VaultQuery.Error(VaultQuery.NotFound, "The item revision " + itemRevisionId + " is not being edited");
				foreach (Attmt a in attachments ?? new Attmt[0])
				{
					d.FileById(a.FileId);
				}
				d.ItemAttachments.RemoveAll(a => a.ItemId == edit.Id);
				d.ItemAttachments.Add(new ItemAttmt { ItemId = edit.Id, AttmtArray = attachments ?? new Attmt[0] });
				return true;
			});
		}

		/// <summary>Commits items being edited, with the comment they carry.</summary>
		public Item[] UpdateAndCommitItems(Item[] items)
		{
			return VaultStore.Write(d => items.Select(item =>
			{
				Item edit = d.ItemById(item.Id);
				if (!edit.Locked)
				{
					throw VaultQuery.Error(VaultQuery.NotFound, "The item " + edit.ItemNum + " is not being edited");
				}
				edit.Comm = item.Comm;
				edit.Locked = false;
				return edit;
			}).ToArray());
		}

		/// <summary>Drops item versions being edited (by version id).</summary>
		public void UndoEditItems(long[] itemIds)
		{
			VaultStore.Write(d =>
			{
				List<long> ids = d.Items.Where(i => itemIds.Contains(i.Id) && i.Locked).Select(i => i.Id).ToList();
				d.Items.RemoveAll(i => ids.Contains(i.Id));
				d.ItemAssocs.RemoveAll(a => ids.Contains(a.ParItemID));
				d.ItemFileAssocs.RemoveAll(a => ids.Contains(a.ParItemId));
				d.ItemAttachments.RemoveAll(a => ids.Contains(a.ItemId));
				d.PropValues.RemoveAll(p => ids.Contains(p.EntityId));
				return true;
			});
		}

		internal static Item Copy(Item i)
		{
			return new Item
			{
				Id = i.Id, MasterId = i.MasterId, RevId = i.RevId, ItemNum = i.ItemNum, RevNum = i.RevNum, RevDefId = i.RevDefId, VerNum = i.VerNum,
				Comm = i.Comm, CatId = i.CatId, CatName = i.CatName, LfCycStateId = i.LfCycStateId,
				LfCyc = i.LfCyc == null ? null : new ItemLfCyc { LfCycDefId = i.LfCyc.LfCycDefId, LfCycStateId = i.LfCyc.LfCycStateId },
				Locked = i.Locked
			};
		}
	}

	public class ChangeOrderService : ServiceBase
	{
		internal ChangeOrderService(long userId, string userName) : base(userId, userName) { }

		public ChangeOrder[] GetChangeOrdersByIds(long[] changeOrderIds)
		{
			return VaultStore.Read(d => changeOrderIds.Select(id => d.ChangeOrders.FirstOrDefault(c => c.Id == id)
				?? throw VaultQuery.Error(VaultQuery.NotFound, "No change order " + id)).ToArray());
		}

		public ChangeOrderFile[] GetChangeOrderFilesByFileMasterId(long fileMasterId)
		{
			return VaultStore.Read(d => d.ChangeOrderLinks.Where(l => l.FileMasterId == fileMasterId)
				.Select(l => new ChangeOrderFile { ChangeOrder = d.ChangeOrders.First(c => c.Id == l.ChangeOrderId) }).ToArray());
		}

		public ChangeOrderItem[] GetChangeOrderItemsByItemMasterId(long itemMasterId)
		{
			return VaultStore.Read(d => d.ChangeOrderLinks.Where(l => l.ItemMasterId == itemMasterId)
				.Select(l => new ChangeOrderItem { ChangeOrder = d.ChangeOrders.First(c => c.Id == l.ChangeOrderId) }).ToArray());
		}

		/// <summary>A new change order number from a change order numbering scheme.</summary>
		public string GetChangeOrderNumberBySchemeId(long numberingSchemeId)
		{
			return VaultStore.Write(d => NumberingService.Generate(d, numberingSchemeId, null));
		}
	}

	public class NumberingService : ServiceBase
	{
		internal NumberingService(long userId, string userName) : base(userId, userName) { }

		/// <summary>The active numbering schemes of an entity class.</summary>
		public NumSchm[] GetNumberingSchemes(string entityClassId, NumSchmType numberingSchemeType)
		{
			return VaultStore.Read(d => d.NumSchemes.Where(s => s.EntClassId.Equals(entityClassId, StringComparison.OrdinalIgnoreCase) && s.Schm.IsAct)
				.Select(s => s.Schm).ToArray());
		}

		/// <summary>Builds the next number of a scheme: field by field, the counter of its generated part counting up.</summary>
		internal static string Generate(VaultData d, long schemeId, string[] inputs)
		{
			StoreNumSchm scheme = d.NumSchemes.FirstOrDefault(s => s.Schm.SchmID == schemeId) ?? throw VaultQuery.Error(VaultQuery.NotFound, "No numbering scheme " + schemeId);
			Queue<string> values = new Queue<string>(inputs ?? new string[0]);
			System.Text.StringBuilder number = new System.Text.StringBuilder();
			foreach (NumSchmField field in scheme.Schm.FieldArray ?? new NumSchmField[0])
			{
				switch (field)
				{
					case AutogenField auto:
						scheme.Next = Math.Max(scheme.Next, 1);
						number.Append(scheme.Next.ToString().PadLeft(auto.Len, '0'));
						scheme.Next++;
						break;
					case DelimField delim:
						number.Append(delim.DelimVal);
						break;
					case FixedTxtField text:
						number.Append(text.FixedTxtVal);
						break;
					case FreeTxtField free:
						number.Append(values.Count > 0 ? values.Dequeue() : free.DfltVal);
						break;
					case PredefListField list:
						number.Append(values.Count > 0 ? values.Dequeue() : list.CodeArray?.FirstOrDefault()?.Code);
						break;
					case WkgrpLabelField label:
						number.Append(label.Val);
						break;
				}
			}
			return number.ToString();
		}
	}

	public class JobService : ServiceBase
	{
		internal JobService(long userId, string userName) : base(userId, userName) { }

		/// <summary>Queues a job; the same type with the same parameters while one waits or runs raises error 237, a disabled queue 240.</summary>
		public Job AddJob(string jobType, string description, JobParam[] parameters, int priority)
		{
			return VaultStore.Write(d =>
			{
				if (d.JobQueueDisabled)
				{
					throw VaultQuery.Error(VaultQuery.JobQueueDisabled, "The job queue is disabled");
				}
				string key = Key(parameters);
				if (d.Jobs.Any(j => j.Typ == jobType && (j.Status == JobStatus.Ready || j.Status == JobStatus.Running) && Key(j.ParamArray) == key))
				{
					throw VaultQuery.Error(VaultQuery.JobAlreadyQueued, "The job " + description + " is already in the queue");
				}
				Job job = new Job
				{
					Id = d.NewId(), Typ = jobType, Descr = description, Priority = priority, ParamArray = parameters ?? new JobParam[0], Status = JobStatus.Ready
				};
				d.Jobs.Add(job);
				return job;
			});
		}

		private static string Key(JobParam[] parameters)
		{
			return string.Join("\n", (parameters ?? new JobParam[0]).OrderBy(p => p.Name).Select(p => p.Name + "=" + p.Val));
		}

		/// <summary>For a job processor: takes the waiting job that comes first (lowest priority number, then oldest) and marks it running; null when none waits.</summary>
		public Job ReserveNextJob(string[] jobTypes)
		{
			return VaultStore.Write(d =>
			{
				Job job = d.Jobs.Where(j => j.Status == JobStatus.Ready && (jobTypes == null || jobTypes.Contains(j.Typ, StringComparer.OrdinalIgnoreCase)))
					.OrderBy(j => j.Priority).ThenBy(j => j.Id).FirstOrDefault();
				if (job != null)
				{
					job.Status = JobStatus.Running;
				}
				return job;
			});
		}

		/// <summary>For a job processor: records that a running job succeeded.</summary>
		public void UpdateJobSuccess(long jobId, string message)
		{
			Finish(jobId, JobStatus.Success, message);
		}

		/// <summary>For a job processor: records that a running job failed, and why.</summary>
		public void UpdateJobFailure(long jobId, string reason)
		{
			Finish(jobId, JobStatus.Failure, reason);
		}

		private void Finish(long jobId, JobStatus status, string message)
		{
			VaultStore.Write(d =>
			{
				Job job = d.Jobs.FirstOrDefault(j => j.Id == jobId) ?? throw VaultQuery.Error(VaultQuery.NotFound, "No job " + jobId);
				job.Status = status;
				job.StatusMsg = message;
				return job;
			});
		}
	}

	public class AdminService : ServiceBase
	{
		internal AdminService(long userId, string userName) : base(userId, userName) { }

		/// <summary>Permission ids that only an administrator holds (vault and site administration).</summary>
		internal static readonly long[] AdministratorOnly = { 46, 47, 48, 49, 54, 76, 107, 108, 109, 110, 111, 207, 209, 210, 211 };

		/// <summary>The permissions of a user: an administrator holds every permission (ids 1 to 216), others all but the administration ones.</summary>
		public Permis[] GetPermissionsByUserId(long userId)
		{
			return VaultStore.Read(d =>
			{
				StoreUser user = d.Users.FirstOrDefault(u => u.Id == userId) ?? throw VaultQuery.Error(VaultQuery.NotFound, "No user " + userId);
				return Enumerable.Range(1, 216).Select(i => (long)i).Where(id => user.Admin || !AdministratorOnly.Contains(id))
					.Select(id => new Permis { Id = id }).ToArray();
			});
		}
	}

	public class InformationService : ServiceBase
	{
		internal InformationService(long userId, string userName) : base(userId, userName) { }

		/// <summary>The product the vault runs: "Autodesk Vault Workgroup" or "Autodesk Vault Professional", after the store's edition.</summary>
		public Product[] GetSupportedProducts()
		{
			return VaultStore.Read(d => new[] { new Product { DisplayName = "Autodesk Vault " + d.Edition } });
		}
	}

	public class KnowledgeVaultService : ServiceBase
	{
		internal KnowledgeVaultService(long userId, string userName) : base(userId, userName) { }

		/// <summary>A vault option's value, null when it is not set.</summary>
		public string GetVaultOption(string name)
		{
			return VaultStore.Read(d => d.Options.FirstOrDefault(o => o.Name == name)?.Val);
		}

		/// <summary>Sets a vault option; null removes it.</summary>
		public void SetVaultOption(string name, string value)
		{
			VaultStore.Write(d =>
			{
				d.Options.RemoveAll(o => o.Name == name);
				if (value != null)
				{
					d.Options.Add(new StoreOption { Name = name, Val = value });
				}
				return true;
			});
		}
	}

	public class LifeCycleService : ServiceBase
	{
		internal LifeCycleService(long userId, string userName) : base(userId, userName) { }

		public LfCycDef[] GetAllLifeCycleDefinitions()
		{
			return VaultStore.Read(d => d.LifeCycles.ToArray());
		}

		public LfCycState[] GetLifeCycleStatesByIds(long[] lifeCycleStateIds)
		{
			return VaultStore.Read(d => lifeCycleStateIds.Select(id => d.LifeCycles.SelectMany(l => l.StateArray ?? new LfCycState[0]).FirstOrDefault(s => s.Id == id)
				?? throw VaultQuery.Error(VaultQuery.NotFound, "No lifecycle state " + id)).ToArray());
		}
	}

	public class RevisionService : ServiceBase
	{
		internal RevisionService(long userId, string userName) : base(userId, userName) { }

		public RevDefInfo GetAllRevisionDefinitionInfo()
		{
			return VaultStore.Read(d => new RevDefInfo { RevDefArray = d.RevDefs.ToArray(), RevSeqArray = d.RevSeqs.ToArray() });
		}

		/// <summary>The revision scheme of the latest version of each item.</summary>
		public long[] GetRevisionDefinitionIdsByMasterIds(long[] masterIds)
		{
			return VaultStore.Read(d => masterIds.Select(id => d.LatestItem(id)?.RevDefId ?? throw VaultQuery.Error(VaultQuery.NotFound, "No item " + id)).ToArray());
		}
	}

	public class CategoryService : ServiceBase
	{
		internal CategoryService(long userId, string userName) : base(userId, userName) { }

		/// <summary>A category's behaviours, one entry per asked name in the order asked: "LifeCycle", "RevisionScheme" (others have none here).</summary>
		public CatCfg GetCategoryConfigurationById(long categoryId, string[] behaviorNames)
		{
			return VaultStore.Read(d =>
			{
				StoreCategory cat = d.Categories.FirstOrDefault(c => c.Id == categoryId) ?? throw VaultQuery.Error(VaultQuery.NotFound, "No category " + categoryId);
				return new CatCfg
				{
					BhvCfgArray = behaviorNames.Select(n => new BhvCfg
					{
						BhvArray = (n == "LifeCycle" ? cat.LifeCycles : n == "RevisionScheme" ? cat.RevisionSchemes : null) ?? new Bhv[0]
					}).ToArray()
				};
			});
		}
	}

	public class SecurityService : ServiceBase
	{
		internal SecurityService(long userId, string userName) : base(userId, userName) { }

		public EntsAndACLs GetEntACLsByEntityIds(long[] entityIds)
		{
			return VaultStore.Read(d => new EntsAndACLs
			{
				EntACLArray = entityIds.Select(id => new EntACL { EntId = id, SysACLId = d.EntityAcls.FirstOrDefault(a => a.EntityId == id)?.SysAclId ?? 0 }).ToArray()
			});
		}

		/// <summary>Gives entities a system access list (Combine keeps an entity's own list where it has one).</summary>
		public void SetSystemACLs(long[] entityIds, long sysAclId, SysAclBeh behavior)
		{
			VaultStore.Write(d =>
			{
				foreach (long id in entityIds)
				{
					StoreEntityAcl acl = d.EntityAcls.FirstOrDefault(a => a.EntityId == id);
					if (acl == null)
					{
						d.EntityAcls.Add(new StoreEntityAcl { EntityId = id, SysAclId = sysAclId });
					}
					else if (behavior == SysAclBeh.Override || acl.SysAclId == 0)
					{
						acl.SysAclId = sysAclId;
					}
				}
				return true;
			});
		}
	}

	public class CustomEntityService : ServiceBase
	{
		internal CustomEntityService(long userId, string userName) : base(userId, userName) { }

		/// <summary>The stand-in vault keeps no custom entities, so no search finds one.</summary>
		public CustEnt[] FindCustomEntitiesBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, ref string bookmark, out SrchStatus searchStatus)
		{
			searchStatus = new SrchStatus { TotalHits = 0 };
			bookmark = "end";
			return new CustEnt[0];
		}
	}
}
