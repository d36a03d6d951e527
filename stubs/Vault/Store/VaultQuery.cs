// Stand-in for the Autodesk Vault server: the lookups that several stand-in services share (latest versions,
// paths, property values, search conditions, new file versions). Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using File = Autodesk.Connectivity.WebServices.File;

namespace StandIns.Vault
{
	internal static class VaultQuery
	{
		/// <summary>Error codes that the stand-in services raise (VaultServiceErrorException.ErrorCode).</summary>
		internal const int NotFound = 1011, FolderNotFound = 1024, JobAlreadyQueued = 237, JobQueueDisabled = 240, NotPermitted = 303,
			CheckedOutByOther = 1013, NameExists = 1008;

		internal static Exception Error(int code, string message)
		{
			return new VaultServiceErrorException(code, message);
		}

		internal static File FileById(this VaultData d, long id)
		{
			return d.Files.FirstOrDefault(f => f.Id == id) ?? throw Error(NotFound, "No file version with id " + id);
		}

		internal static File LatestFile(this VaultData d, long masterId)
		{
			return d.Files.Where(f => f.MasterId == masterId).OrderByDescending(f => f.VerNum).FirstOrDefault()
				?? throw Error(NotFound, "No file with master id " + masterId);
		}

		internal static IEnumerable<File> LatestFiles(this VaultData d)
		{
			return d.Files.GroupBy(f => f.MasterId).Select(g => g.OrderByDescending(f => f.VerNum).First());
		}

		internal static Folder FolderById(this VaultData d, long id)
		{
			return d.Folders.FirstOrDefault(f => f.Id == id) ?? throw Error(FolderNotFound, "No folder with id " + id);
		}

		internal static string FilePath(this VaultData d, File file)
		{
			return d.FolderById(file.FolderId).FullName + "/" + file.Name;
		}

		internal static bool IsInFolder(this VaultData d, long folderId, long[] folderIds, bool recurse)
		{
			if (folderIds == null || folderIds.Length == 0)
			{
				return true;
			}
			for (Folder folder = d.Folders.FirstOrDefault(f => f.Id == folderId); folder != null; folder = recurse ? d.Folders.FirstOrDefault(f => f.Id == folder.ParId) : null)
			{
				if (folderIds.Contains(folder.Id))
				{
					return true;
				}
			}
			return false;
		}

		internal static Item ItemById(this VaultData d, long id)
		{
			return d.Items.FirstOrDefault(i => i.Id == id) ?? throw Error(NotFound, "No item version with id " + id);
		}

		/// <summary>The committed versions of items (a version being edited is left out until it is committed).</summary>
		internal static IEnumerable<Item> CommittedItems(this VaultData d)
		{
			return d.Items.Where(i => !i.Locked);
		}

		internal static Item LatestItem(this VaultData d, long masterId)
		{
			return d.CommittedItems().Where(i => i.MasterId == masterId).OrderByDescending(i => i.VerNum).FirstOrDefault();
		}

		#region Properties

		internal static IEnumerable<StorePropDef> PropDefsOf(this VaultData d, string entityClassId)
		{
			return d.PropDefs.Where(p => p.EntClassIds != null && p.EntClassIds.Contains(entityClassId, StringComparer.OrdinalIgnoreCase));
		}

		internal static PropDef ToPropDef(this StorePropDef p)
		{
			return new PropDef { Id = p.Id, SysName = p.SysName, IsSys = p.IsSys, IsAct = true };
		}

		/// <summary>The value of one property of an entity: the entity's own field for Name, ClientFileName and Hidden, else the stored value.</summary>
		internal static object PropertyValue(this VaultData d, string entityClassId, long entityId, StorePropDef def)
		{
			switch (entityClassId.ToUpperInvariant() + "." + def.SysName)
			{
				case "FILE.Name":
				case "FILE.ClientFileName":
					return d.Files.FirstOrDefault(f => f.Id == entityId)?.Name;
				case "FILE.Hidden":
					return d.Files.FirstOrDefault(f => f.Id == entityId)?.Hidden;
				case "FLDR.Name":
					return d.Folders.FirstOrDefault(f => f.Id == entityId)?.Name;
				case "ITEM.Name":
					return d.Items.FirstOrDefault(i => i.Id == entityId)?.ItemNum;
				case "CO.Name":
					return d.ChangeOrders.FirstOrDefault(c => c.Id == entityId)?.Num;
			}
			return d.PropValues.FirstOrDefault(v => v.EntityId == entityId && v.PropDefId == def.Id)?.Val;
		}

		internal static PropInst[] Properties(this VaultData d, string entityClassId, long[] entityIds, long[] propDefIds)
		{
			List<PropInst> result = new List<PropInst>();
			foreach (long id in entityIds ?? new long[0])
			{
				foreach (StorePropDef def in d.PropDefsOf(entityClassId).Where(p => propDefIds == null || propDefIds.Contains(p.Id)))
				{
					object val = d.PropertyValue(entityClassId, id, def);
					if (val != null)
					{
						result.Add(new PropInst { EntityId = id, PropDefId = def.Id, Val = val });
					}
				}
			}
			return result.ToArray();
		}

		/// <summary>Sets (or with null clears) a stored property value.</summary>
		internal static void SetProperty(this VaultData d, long entityId, StorePropDef def, object val)
		{
			d.PropValues.RemoveAll(v => v.EntityId == entityId && v.PropDefId == def.Id);
			if (val != null)
			{
				d.PropValues.Add(new PropInst { EntityId = entityId, PropDefId = def.Id, Val = val });
			}
		}

		#endregion

		#region Searches

		/// <summary>
		/// Whether an entity meets the conditions: every Must condition holds, no MustNot condition holds, and where
		/// May conditions are given at least one holds. Operators: 1 contains, 3 is exactly (both ignore case).
		/// </summary>
		internal static bool Matches(this VaultData d, string entityClassId, long entityId, SrchCond[] conditions)
		{
			bool anyMay = false, mayHeld = false;
			foreach (SrchCond cond in conditions ?? new SrchCond[0])
			{
				bool held = d.Holds(entityClassId, entityId, cond);
				switch (cond.SrchRule)
				{
					case SearchRuleType.Must:
						if (!held) return false;
						break;
					case SearchRuleType.MustNot:
						if (held) return false;
						break;
					default:
						anyMay = true;
						mayHeld |= held;
						break;
				}
			}
			return !anyMay || mayHeld;
		}

		private static bool Holds(this VaultData d, string entityClassId, long entityId, SrchCond cond)
		{
			StorePropDef def = d.PropDefs.FirstOrDefault(p => p.Id == cond.PropDefId);
			string value = def == null ? null : Convert.ToString(d.PropertyValue(entityClassId, entityId, def), System.Globalization.CultureInfo.InvariantCulture);
			string text = cond.SrchTxt ?? string.Empty;
			switch (cond.SrchOper)
			{
				case 1:
					return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
				case 3:
					return value != null && value.Equals(text, StringComparison.OrdinalIgnoreCase);
				// Any operator other than 1 (contains) or 3 (is exactly) throws here, with the
				// NotFound code; Vault also offers other operators, such as does not contain, is
				// empty and the comparisons.
				default:
					throw Error(NotFound, "Search operator " + cond.SrchOper + " is not offered");
			}
		}

		#endregion

		#region New file versions

		/// <summary>Stores a new version of a file (or the first one when previous is null) and its contents.</summary>
		internal static File AddVersion(this VaultData d, File previous, long folderId, string name, string comment, Stream contents,
			FileClassification classification, bool hidden, FileAssocParam[] associations, long userId)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				throw Error(NotFound, "A file name is required");
			}
			File file = new File
			{
				Id = d.NewId(),
				MasterId = previous?.MasterId ?? 0,
				FolderId = folderId,
				Name = name,
				VerNum = (previous?.VerNum ?? 0) + 1,
				Comm = comment,
				Hidden = hidden,
				FileClass = classification,
				DesignVisAttmtStatus = previous?.DesignVisAttmtStatus ?? DesignVisualizationAttachmentStatus.None,
				FileRev = previous?.FileRev ?? new FileRev { Label = string.Empty },
				FileLfCyc = previous?.FileLfCyc ?? new FileLfCyc { LfCycStateName = string.Empty },
				Cat = previous?.Cat ?? new Cat { CatName = string.Empty },
			};
			if (file.MasterId == 0)
			{
				file.MasterId = d.NewId();
			}
			string path = VaultStore.ContentPath(file.Id);
			if (contents != null)
			{
				using (FileStream target = System.IO.File.Create(path))
				{
					contents.CopyTo(target);
				}
			}
			else if (previous != null && System.IO.File.Exists(VaultStore.ContentPath(previous.Id)))
			{
				System.IO.File.Copy(VaultStore.ContentPath(previous.Id), path, true);
			}
			else
			{
				System.IO.File.WriteAllBytes(path, new byte[0]);
			}
			d.Files.Add(file);

			if (previous != null)
			{
				d.PropValues.Where(v => v.EntityId == previous.Id).ToList()
					.ForEach(v => d.PropValues.Add(new PropInst { EntityId = file.Id, PropDefId = v.PropDefId, Val = v.Val }));
				foreach (PropInst pending in d.PendingPropValues.Where(v => v.EntityId == file.MasterId).ToList())
				{
					d.SetProperty(file.Id, d.PropDefs.First(p => p.Id == pending.PropDefId), pending.Val);
				}
				d.PendingPropValues.RemoveAll(v => v.EntityId == file.MasterId);
				d.Files.Where(f => f.MasterId == file.MasterId).ToList().ForEach(f => { f.CheckedOut = false; f.CkOutUserId = 0; f.CkOutSpec = null; });
			}
			else
			{
				StorePropDef provider = d.PropDefsOf("FILE").FirstOrDefault(p => p.SysName == "Provider");
				string value = ProviderByExtension(Path.GetExtension(name));
				if (provider != null && value != null)
				{
					d.SetProperty(file.Id, provider, value);
				}
			}

			// Associations: the ones given replace the previous version's; with none given they are carried over.
			IEnumerable<FileAssocParam> assocs = associations ?? (previous == null ? new FileAssocParam[0] :
				d.FileAssocs.Where(a => a.ParFileId == previous.Id).Select(a => new FileAssocParam
				{ CldFileId = a.CldFileId, Typ = a.Typ, RefId = a.RefId, Source = a.Source, ExpectedVaultPath = a.ExpectedVaultPath }).ToArray());
			foreach (FileAssocParam a in assocs)
			{
				d.FileAssocs.Add(new FileAssocLite
				{ Id = d.NewId(), ParFileId = file.Id, CldFileId = a.CldFileId, Typ = a.Typ, RefId = a.RefId, Source = a.Source, ExpectedVaultPath = a.ExpectedVaultPath });
			}
			return file;
		}

		/// <summary>The application that wrote a file, as the vault reads it on the first check-in: by its extension.</summary>
		private static string ProviderByExtension(string extension)
		{
			switch ((extension ?? string.Empty).ToLowerInvariant())
			{
				case ".dwg":
					return "AutoCAD";
				case ".ipt":
				case ".iam":
				case ".idw":
				case ".ipn":
					return "Inventor";
				default:
					return null;
			}
		}

		#endregion
	}
}
