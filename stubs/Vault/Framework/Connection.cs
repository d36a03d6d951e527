// Stand-in for the Autodesk Vault SDK (VDF): the signed-in Connection with its managers, and the sign-in itself
// (Library.ConnectionManager.LogIn), over the stand-in store. Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;
using Autodesk.DataManagement.Client.Framework.Currency;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using Autodesk.DataManagement.Client.Framework.Vault.Results;
using Autodesk.DataManagement.Client.Framework.Vault.Settings;
using StandIns.Vault;
using ACW = Autodesk.Connectivity.WebServices;
using Folder = Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections
{
	/// <summary>A signed-in user's connection to the vault in the store folder.</summary>
	public class Connection
	{
		internal Connection(string server, string vault, long userId, string userName)
		{
			Server = server;
			Vault = vault;
			UserID = userId;
			UserName = userName;
			WebServiceManager = new WebServiceManager(userId, userName);
			FileManager = new Services.FileManager(this);
			FolderManager = new Services.FolderManager(this);
			PropertyManager = new Services.PropertyManager();
			ItemManager = new Services.ItemManager(this);
			CategoryManager = new Services.CategoryManager();
			WorkingFoldersManager = new Services.WorkingFoldersManager();
		}

		public string Server { get; }
		public string Vault { get; }
		public long UserID { get; }
		public string UserName { get; }
		public WebServiceManager WebServiceManager { get; }
		public Services.FileManager FileManager { get; }
		public Services.FolderManager FolderManager { get; }
		public Services.PropertyManager PropertyManager { get; }
		public Services.ItemManager ItemManager { get; }
		public Services.CategoryManager CategoryManager { get; }
		public Services.WorkingFoldersManager WorkingFoldersManager { get; }
	}
}

namespace Autodesk.DataManagement.Client.Framework.Vault
{
	public class LogInResult
	{
		public bool Success => Connection != null;
		public Connection Connection { get; internal set; }
		public List<string> ErrorMessages { get; } = new List<string>();
	}

	public class ConnectionManager
	{
		/// <summary>Signs a user of the store in (the server and vault names are kept on the connection as given).</summary>
		public LogInResult LogIn(string server, string vault, string userName, string password)
		{
			LogInResult result = new LogInResult();
			// The user is looked up in the store's user list, with the name compared without case
			// and the password compared exactly, and a null password counted as empty. The real
			// SDK authenticates against the Vault server named by server, which this stub never
			// contacts.
			StoreUser user = VaultStore.Read(d => d.Users.FirstOrDefault(u => u.Name.Equals(userName, StringComparison.OrdinalIgnoreCase) && u.Password == (password ?? "")));
			if (user == null)
			{
				result.ErrorMessages.Add("Unknown user name or wrong password: " + userName);
			}
			else
			{
				result.Connection = new Connection(server, vault, user.Id, user.Name);
			}
			return result;
		}

	}

	/// <summary>Entry point for hosts, tests and examples.</summary>
	public static class Library
	{
		public static ConnectionManager ConnectionManager { get; } = new ConnectionManager();
	}
}

namespace Autodesk.DataManagement.Client.Framework.Vault.Services
{
	public class FileManager
	{
		private readonly Connection connection;

		internal FileManager(Connection connection)
		{
			this.connection = connection;
		}

		/// <summary>Downloads or checks out files: their contents are written to LocalPath (else their working folder).</summary>
		public AcquireFilesResults AcquireFiles(AcquireFilesSettings settings)
		{
			return VaultStore.Write(d => new AcquireFilesResults(settings.Files.Select(entry =>
			{
				ACW.File file = d.FileById(entry.Key.EntityIterationId);
				if (entry.Value == AcquireFilesSettings.AcquisitionOption.Checkout)
				{
					ACW.File latest = d.LatestFile(file.MasterId);
					if (latest.CheckedOut && latest.CkOutUserId != connection.UserID)
					{
						throw VaultQuery.Error(VaultQuery.CheckedOutByOther, latest.Name + " is checked out by another user");
					}
					file = latest;
				}
				string folder = settings.LocalPath?.FullPath ?? WorkingFoldersManager.LocalPath(d, d.FolderById(file.FolderId).FullName);
				string path = Path.Combine(folder, file.Name);
				Directory.CreateDirectory(folder);
				if (System.IO.File.Exists(path))
				{
					System.IO.File.SetAttributes(path, FileAttributes.Normal);
				}
				System.IO.File.Copy(VaultStore.ContentPath(file.Id), path, true);
				if (entry.Value == AcquireFilesSettings.AcquisitionOption.Checkout)
				{
					file.CheckedOut = true;
					file.CkOutUserId = connection.UserID;
					file.CkOutSpec = path;
				}
				else
				{
					System.IO.File.SetAttributes(path, FileAttributes.ReadOnly);
				}
				return new FileAcquisitionResult(new FileIteration(connection, file), new FilePathAbsolute(path));
			}).ToList()));
		}

		/// <summary>Adds a new file (its first version) to a folder (the stand-in keeps no dates and no BOM).</summary>
		public FileIteration AddFile(Folder parent, string fileName, string comment, DateTime lastWrite, FileAssocParam[] associations,
			object bom, FileClassification fileClassification, bool hidden, Stream contents)
		{
			return VaultStore.Write(d =>
			{
				ACW.Folder folder = d.FolderById(parent.Id);
				if (d.LatestFiles().Any(f => f.FolderId == folder.Id && f.Name.Equals(fileName, StringComparison.OrdinalIgnoreCase))
					|| (d.UniqueFileNames && d.LatestFiles().Any(f => f.Name.Equals(fileName, StringComparison.OrdinalIgnoreCase))))
				{
					throw VaultQuery.Error(VaultQuery.NameExists, "A file " + fileName + " exists");
				}
				return new FileIteration(connection, d.AddVersion(null, folder.Id, fileName, comment, contents, fileClassification, hidden, associations, connection.UserID));
			});
		}

		/// <summary>
		/// Checks in a file checked out by this user as a new version; a null stream keeps the contents, null associations
		/// keep the associations, a null name keeps the name (the stand-in keeps no dates and no BOM).
		/// </summary>
		public FileIteration CheckinFile(FileIteration file, string comment, bool keepCheckedOut, DateTime lastWrite, FileAssocParam[] associations,
			object bom, bool copyBom, string newFileName, FileClassification classification, bool hidden, Stream contents)
		{
			return VaultStore.Write(d =>
			{
				ACW.File latest = d.LatestFile(file.EntityMasterId);
				if (!latest.CheckedOut || latest.CkOutUserId != connection.UserID)
				{
					throw VaultQuery.Error(VaultQuery.CheckedOutByOther, latest.Name + " is not checked out by " + connection.UserName);
				}
				ACW.File added = d.AddVersion(latest, latest.FolderId, newFileName ?? latest.Name, comment, contents, classification, hidden, associations, connection.UserID);
				if (keepCheckedOut)
				{
					added.CheckedOut = true;
					added.CkOutUserId = connection.UserID;
				}
				return new FileIteration(connection, added);
			});
		}

		/// <summary>As CheckinFile, with the contents read from a local file.</summary>
		public FileIteration CheckinFile(FileIteration file, string comment, bool keepCheckedOut, FileAssocParam[] associations,
			object bom, bool copyBom, string newFileName, FileClassification classification, bool hidden, FilePathAbsolute filePath)
		{
			using (FileStream contents = System.IO.File.OpenRead(filePath.FullPath))
			{
				return CheckinFile(file, comment, keepCheckedOut, DateTime.Now, associations, bom, copyBom, newFileName, classification, hidden, contents);
			}
		}

		/// <summary>The associations around file versions, as the settings ask (children and parents, attachments, hidden files, library contents, recursion).</summary>
		public IEnumerable<FileAssocLite> GetFileAssociationLites(IEnumerable<long> fileIterationIds, FileRelationshipGatheringSettings settings)
		{
			FileAssociationTypeEnum types = settings.IncludeAttachments ? FileAssociationTypeEnum.All : FileAssociationTypeEnum.Dependency;
			return VaultStore.Read(d => fileIterationIds.SelectMany(id => DocumentService.Associations(d, id,
					settings.IncludeParents ? types : FileAssociationTypeEnum.None, settings.RecurseParents,
					settings.IncludeChildren ? types : FileAssociationTypeEnum.None, settings.RecurseChildren, settings.IncludeHiddenEntities, settings.IncludeLibraryContents))
				.GroupBy(a => a.Id).Select(g => g.First()).ToList());
		}

		public IDictionary<long, FileIteration> GetFilesByIterationIds(IEnumerable<long> fileIterationIds)
		{
			return VaultStore.Read(d => fileIterationIds.Distinct().ToDictionary(id => id, id => new FileIteration(connection, d.FileById(id))));
		}
	}

	public class FolderManager
	{
		private readonly Connection connection;

		internal FolderManager(Connection connection)
		{
			this.connection = connection;
		}

		/// <summary>The sub-folders of a folder (all below it when recursing); the stand-in has no hidden folders.</summary>
		public IEnumerable<Folder> GetChildFolders(Folder parent, bool recurse, bool includeHidden)
		{
			return VaultStore.Read(d => d.Folders.Where(f => f.Id != parent.Id && d.IsInFolder(f.ParId, new[] { parent.Id }, recurse))
				.OrderBy(f => f.FullName).Select(f => new Folder(connection, f)).ToList());
		}
	}

	public class PropertyManager
	{
		internal PropertyManager()
		{
		}

		public PropertyDefinitionDictionary GetPropertyDefinitions(string entityClassId, IEntity entity, PropertyDefinitionFilter filter)
		{
			return VaultStore.Read(d =>
			{
				PropertyDefinitionDictionary result = new PropertyDefinitionDictionary();
				foreach (StorePropDef p in d.PropDefsOf(entityClassId))
				{
					if ((p.IsSys && filter.HasFlag(PropertyDefinitionFilter.IncludeNonSYSDefinitions)) || (!p.IsSys && filter.HasFlag(PropertyDefinitionFilter.IncludeUserDefinitions)))
					{
						result[p.SysName] = ToDefinition(p);
					}
				}
				return result;
			});
		}

		/// <summary>The definition of that system name (null when there is none).</summary>
		public PropertyDefinition GetPropertyDefinitionBySystemName(string systemName)
		{
			return VaultStore.Read(d => d.PropDefs.Where(p => p.SysName.Equals(systemName, StringComparison.OrdinalIgnoreCase)).Select(ToDefinition).FirstOrDefault());
		}

		public object GetPropertyValue(IEntity entity, PropertyDefinition definition, PropertyValueSettings settings)
		{
			return VaultStore.Read(d => d.PropertyValue(entity.EntityClass.Id, entity.EntityIterationId, d.PropDefs.First(p => p.Id == definition.Id)));
		}

		private static PropertyDefinition ToDefinition(StorePropDef p)
		{
			return new PropertyDefinition(p.Id, p.SysName, p.DispName, p.Typ, p.IsSys, p.ListValues);
		}
	}

	public class ItemManager
	{
		private readonly Connection connection;

		internal ItemManager(Connection connection)
		{
			this.connection = connection;
		}

		public IDictionary<long, ItemRevision> GetItemsByIterationId(IEnumerable<long> itemIterationIds)
		{
			return VaultStore.Read(d => itemIterationIds.Distinct().ToDictionary(id => id, id => new ItemRevision(connection, d.ItemById(id))));
		}
	}

	public class CategoryManager
	{
		internal CategoryManager()
		{
		}

		/// <summary>The categories of an entity class.</summary>
		/// <param name="refresh">Read afresh from the vault (the stand-in always does).</param>
		public IEnumerable<EntityCategory> GetAvailableCategories(string entityClassId, bool refresh)
		{
			return VaultStore.Read(d => d.Categories.Where(c => c.EntClassIds != null && c.EntClassIds.Contains(entityClassId, StringComparer.OrdinalIgnoreCase))
				.Select(c => new EntityCategory(c.Id, c.Name, c.Descr)).ToList());
		}
	}

	public class WorkingFoldersManager
	{
		internal WorkingFoldersManager()
		{
		}

		/// <summary>The local folder of a vault folder: under the store's working folder (its folder "work" unless set).</summary>
		public FolderPathAbsolute GetWorkingFolder(string vaultPath)
		{
			return VaultStore.Read(d => new FolderPathAbsolute(LocalPath(d, vaultPath)));
		}

		internal static string LocalPath(VaultData d, string vaultPath)
		{
			string root = string.IsNullOrWhiteSpace(d.WorkingFolder) ? Path.Combine(VaultStore.Folder, "work") : d.WorkingFolder;
			string relative = (vaultPath ?? "$").TrimStart('$').Trim('/').Replace('/', Path.DirectorySeparatorChar);
			return relative.Length == 0 ? root : Path.Combine(root, relative);
		}
	}
}
