// Stand-in for the Autodesk Vault server: the state of one plain vault kept in a store folder (vault.xml plus a
// folder "content" holding one file per file version), shared by every process that names the same folder.
// The folder is the environment variable VAULT_STANDIN_STORE, else <LocalApplicationData>/VaultStandIn.
// Each call takes a lock file (created exclusively), loads vault.xml, works, saves it when it changed, and
// releases the lock. Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Autodesk.Connectivity.WebServices;
using File = Autodesk.Connectivity.WebServices.File;

namespace StandIns.Vault
{
	/// <summary>A user of the vault; an administrator has every permission, others all but the administration ones.</summary>
	public class StoreUser
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Password { get; set; }
		public bool Admin { get; set; }
	}

	/// <summary>A property definition and the entity classes (FILE, FLDR, ITEM, CO) it applies to.</summary>
	public class StorePropDef
	{
		public long Id { get; set; }
		public string SysName { get; set; }
		public string DispName { get; set; }
		public DataType Typ { get; set; }

		/// <summary>A built-in definition; those that users add have false.</summary>
		public bool IsSys { get; set; }

		public string[] EntClassIds { get; set; }

		/// <summary>The values offered in a list, if any.</summary>
		public string[] ListValues { get; set; }
	}

	/// <summary>A category of one or more entity classes, with its behaviours (lifecycles, revision schemes).</summary>
	public class StoreCategory
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Descr { get; set; }
		public string[] EntClassIds { get; set; }
		public Bhv[] LifeCycles { get; set; }
		public Bhv[] RevisionSchemes { get; set; }
	}

	/// <summary>A numbering scheme of an entity class; Next is the next value of its generated field.</summary>
	public class StoreNumSchm
	{
		public string EntClassId { get; set; }
		public NumSchm Schm { get; set; }
		public long Next { get; set; }
	}

	public class StoreAttribute
	{
		public long EntityId { get; set; }
		public string Namespace { get; set; }
		public string Name { get; set; }
		public string Val { get; set; }
	}

	public class StoreOption
	{
		public string Name { get; set; }
		public string Val { get; set; }
	}

	/// <summary>A link between a change order and a file or item master.</summary>
	public class StoreChangeOrderLink
	{
		public long ChangeOrderId { get; set; }
		public long FileMasterId { get; set; }
		public long ItemMasterId { get; set; }
	}

	public class StoreEntityAcl
	{
		public long EntityId { get; set; }
		public long SysAclId { get; set; }
	}

	/// <summary>
	/// Everything the vault holds. Ids come from one counter (NewId). Files and items are kept version by version:
	/// versions of one file share its MasterId; versions of one item share MasterId and, within a revision, RevId.
	/// Property values (PropValues) belong to entity ids (file and item versions, folders, change orders).
	/// </summary>
	[XmlRoot("Vault")]
	public class VaultData
	{
		public long NextId { get; set; } = 1;

		/// <summary>"Workgroup" or "Professional".</summary>
		public string Edition { get; set; } = "Workgroup";

		/// <summary>The local root of the working folders; empty means the store's folder "work".</summary>
		public string WorkingFolder { get; set; }

		/// <summary>Whether a file name may stand in one folder only.</summary>
		public bool UniqueFileNames { get; set; }

		public bool JobQueueDisabled { get; set; }

		/// <summary>The vault path of the Inventor project file, if one is set.</summary>
		public string InventorProjectFile { get; set; }

		public List<StoreUser> Users { get; set; } = new List<StoreUser>();
		public List<Folder> Folders { get; set; } = new List<Folder>();
		public List<File> Files { get; set; } = new List<File>();
		public List<FileAssocLite> FileAssocs { get; set; } = new List<FileAssocLite>();
		public List<StorePropDef> PropDefs { get; set; } = new List<StorePropDef>();
		public List<PropInst> PropValues { get; set; } = new List<PropInst>();

		/// <summary>Values set on checked-out files (EntityId is the file's master id), kept until the check-in.</summary>
		public List<PropInst> PendingPropValues { get; set; } = new List<PropInst>();
		public List<StoreAttribute> Attributes { get; set; } = new List<StoreAttribute>();
		public List<StoreCategory> Categories { get; set; } = new List<StoreCategory>();
		public List<LfCycDef> LifeCycles { get; set; } = new List<LfCycDef>();
		public List<RevDef> RevDefs { get; set; } = new List<RevDef>();
		public List<RevSeq> RevSeqs { get; set; } = new List<RevSeq>();
		public List<Item> Items { get; set; } = new List<Item>();
		public List<ItemAssoc> ItemAssocs { get; set; } = new List<ItemAssoc>();
		public List<ItemFileAssoc> ItemFileAssocs { get; set; } = new List<ItemFileAssoc>();
		public List<ItemAttmt> ItemAttachments { get; set; } = new List<ItemAttmt>();
		public List<ChangeOrder> ChangeOrders { get; set; } = new List<ChangeOrder>();
		public List<StoreChangeOrderLink> ChangeOrderLinks { get; set; } = new List<StoreChangeOrderLink>();
		public List<StoreNumSchm> NumSchemes { get; set; } = new List<StoreNumSchm>();
		public List<StoreEntityAcl> EntityAcls { get; set; } = new List<StoreEntityAcl>();
		public List<StoreOption> Options { get; set; } = new List<StoreOption>();
		public List<Job> Jobs { get; set; } = new List<Job>();

		public long NewId()
		{
			return NextId++;
		}

		/// <summary>What a fresh store holds: the root folder, the standard property definitions, one administrator.</summary>
		public static VaultData CreateFresh()
		{
			VaultData data = new VaultData();
			data.Folders.Add(new Folder { Id = data.NewId(), ParId = -1, Name = "$", FullName = "$" });
			string[] all = { "FILE", "FLDR", "ITEM", "CO" };
			data.AddPropDef("Name", "Name", DataType.String, all);
			data.AddPropDef("ClientFileName", "File Name", DataType.String, new[] { "FILE" });
			data.AddPropDef("Hidden", "Hidden", DataType.Bool, new[] { "FILE" });
			data.AddPropDef("Provider", "Provider", DataType.String, new[] { "FILE" });
			// A file version's thumbnail image (bytes), empty unless set.
			data.AddPropDef("Thumbnail", "Thumbnail", DataType.Image, new[] { "FILE" });
			data.Users.Add(new StoreUser { Id = data.NewId(), Name = "Administrator", Password = "", Admin = true });
			return data;
		}

		private void AddPropDef(string sysName, string dispName, DataType typ, string[] classes)
		{
			PropDefs.Add(new StorePropDef { Id = NewId(), SysName = sysName, DispName = dispName, Typ = typ, IsSys = true, EntClassIds = classes });
		}
	}

	/// <summary>Opens the store folder for one call at a time across processes.</summary>
	public static class VaultStore
	{
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(VaultData));

		[ThreadStatic]
		private static VaultData current;

		[ThreadStatic]
		private static bool currentChanged;

		/// <summary>The store folder: VAULT_STANDIN_STORE, else LocalApplicationData/VaultStandIn.</summary>
		public static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("VAULT_STANDIN_STORE");
				if (string.IsNullOrWhiteSpace(folder))
				{
					folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VaultStandIn");
				}
				return Path.GetFullPath(folder);
			}
		}

		/// <summary>The local file that holds the contents of one file version.</summary>
		public static string ContentPath(long fileId)
		{
			return Path.Combine(Folder, "content", fileId.ToString());
		}

		/// <summary>Reads the vault.</summary>
		public static T Read<T>(Func<VaultData, T> read)
		{
			return Run(read, false);
		}

		/// <summary>Changes the vault and saves it.</summary>
		public static T Write<T>(Func<VaultData, T> write)
		{
			return Run(write, true);
		}

		/// <summary>Adds a user (for hosts and tests); an administrator holds the ManageSite permission.</summary>
		public static long AddUser(string name, string password, bool admin)
		{
			return Write(d =>
			{
				StoreUser user = new StoreUser { Id = d.NewId(), Name = name, Password = password ?? "", Admin = admin };
				d.Users.Add(user);
				return user.Id;
			});
		}

		/// <summary>Sets the edition, "Workgroup" or "Professional" (Professional offers items and change orders).</summary>
		public static void SetEdition(string edition)
		{
			Write(d => d.Edition = edition);
		}

		private static T Run<T>(Func<VaultData, T> work, bool save)
		{
			// A call made from inside another call works on the data already loaded.
			if (current != null)
			{
				currentChanged |= save;
				return work(current);
			}
			string folder = Folder;
			Directory.CreateDirectory(Path.Combine(folder, "content"));
			string lockFile = Path.Combine(folder, "vault.lock");
			FileStream lockStream = Lock(lockFile);
			try
			{
				string dataFile = Path.Combine(folder, "vault.xml");
				VaultData data;
				if (System.IO.File.Exists(dataFile))
				{
					using (FileStream stream = System.IO.File.OpenRead(dataFile))
					{
						data = (VaultData)Serializer.Deserialize(stream);
					}
				}
				else
				{
					data = VaultData.CreateFresh();
					save = true;
				}
				current = data;
				currentChanged = save;
				T result = work(data);
				if (currentChanged)
				{
					string tmp = dataFile + ".tmp";
					using (FileStream stream = System.IO.File.Create(tmp))
					{
						Serializer.Serialize(stream, data);
					}
					System.IO.File.Copy(tmp, dataFile, true);
					System.IO.File.Delete(tmp);
				}
				return result;
			}
			finally
			{
				current = null;
				lockStream.Dispose();
				System.IO.File.Delete(lockFile);
			}
		}

		/// <summary>Creates the lock file exclusively (atomic across processes); a lock older than a minute is taken as left behind.</summary>
		private static FileStream Lock(string lockFile)
		{
			DateTime giveUp = DateTime.Now.AddMinutes(2);
			while (true)
			{
				try
				{
					return new FileStream(lockFile, FileMode.CreateNew, FileAccess.Write, FileShare.None);
				}
				catch (IOException)
				{
					if (DateTime.Now > giveUp)
					{
						throw new TimeoutException("The vault store is locked: " + lockFile);
					}
					try
					{
						if (System.IO.File.Exists(lockFile) && System.IO.File.GetLastWriteTime(lockFile) < DateTime.Now.AddMinutes(-1))
						{
							System.IO.File.Delete(lockFile);
						}
					}
					catch (IOException)
					{
					}
					Thread.Sleep(20);
				}
			}
		}
	}
}
