// Stand-in for the Autodesk Vault SDK (Autodesk.DataManagement.Client.Framework, "VDF"): the entity classes that the
// project's files use, each wrapping the web-service object it was made from. Not part of the product.
using System;
using ACW = Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities
{
	/// <summary>The class of an entity; Id is the vault class id ("FILE", "FLDR", "ITEM", "CO").</summary>
	public class EntityClass
	{
		public EntityClass(string id)
		{
			Id = id;
		}

		public string Id { get; }
	}

	public interface IEntity
	{
		string EntityName { get; }
		long EntityIterationId { get; }
		long EntityMasterId { get; }
		EntityClass EntityClass { get; }
	}

	public class EntityCategory
	{
		public EntityCategory(long id, string name, string description)
		{
			ID = id;
			Name = name;
			Description = description;
		}

		public long ID { get; }
		public string Name { get; }
		public string Description { get; }

		public override string ToString()
		{
			return Name;
		}
	}

	public class FileRevisionInfo
	{
		internal FileRevisionInfo(ACW.FileRev rev)
		{
			RevisionLabel = rev?.Label ?? string.Empty;
			RevSchemaId = rev?.RevDefId ?? 0;
		}

		public string RevisionLabel { get; }
		public long RevSchemaId { get; }
	}

	public class FileLifecycleInfo
	{
		internal FileLifecycleInfo(ACW.FileLfCyc lfCyc)
		{
			DefinitionId = lfCyc?.LfCycDefId ?? 0;
			StateId = lfCyc?.LfCycStateId ?? 0;
			StateName = lfCyc?.LfCycStateName ?? string.Empty;
		}

		public long DefinitionId { get; }
		public long StateId { get; }
		public string StateName { get; }
	}

	/// <summary>One version of a file.</summary>
	public class FileIteration : IEntity
	{
		private readonly ACW.File file;

		public FileIteration(Connection connection, ACW.File file)
		{
			this.file = file ?? throw new ArgumentNullException(nameof(file));
		}

		public string EntityName => file.Name;
		public long EntityIterationId => file.Id;
		public long EntityMasterId => file.MasterId;
		public EntityClass EntityClass => new EntityClass("FILE");
		public int VersionNumber => file.VerNum;
		public string Comment => file.Comm;
		public long FolderId => file.FolderId;
		public bool IsHidden => file.Hidden;
		public bool IsCheckedOut => file.CheckedOut;
		public long CheckedOutUserId => file.CkOutUserId;
		public ACW.FileClassification FileClassification => file.FileClass;
		public ACW.DesignVisualizationAttachmentStatus DesignVisualizationAttachmentStatus => file.DesignVisAttmtStatus;
		public FileRevisionInfo RevisionInfo => new FileRevisionInfo(file.FileRev);
		public FileLifecycleInfo LifecycleInfo => new FileLifecycleInfo(file.FileLfCyc);
		public EntityCategory Category => new EntityCategory(file.Cat?.CatId ?? 0, file.Cat?.CatName ?? string.Empty, null);

		/// <summary>Whether the store links the file's master to a change order.</summary>
		public bool IsControlledByChangeOrder => StandIns.Vault.VaultStore.Read(d => d.ChangeOrderLinks.Exists(l => l.FileMasterId == file.MasterId));

		public static implicit operator ACW.File(FileIteration fileIteration)
		{
			return fileIteration?.file;
		}

		public override string ToString()
		{
			return EntityName;
		}
	}

	/// <summary>One version of an item revision.</summary>
	public class ItemRevision : IEntity
	{
		private readonly ACW.Item item;

		public ItemRevision(Connection connection, ACW.Item item)
		{
			this.item = item ?? throw new ArgumentNullException(nameof(item));
			VaultConnection = connection;
		}

		public string EntityName => item.ItemNum;
		public long EntityIterationId => item.Id;
		public long EntityMasterId => item.MasterId;
		public EntityClass EntityClass => new EntityClass("ITEM");
		public Connection VaultConnection { get; }
		public long RevisionID => item.RevId;
		public string Revision => item.RevNum;
		public int Version => item.VerNum;
		public string Comment => item.Comm;
		public long LifecycleID => item.LfCyc?.LfCycDefId ?? 0;
		public EntityCategory Category => new EntityCategory(item.CatId, item.CatName ?? string.Empty, null);

		public static implicit operator ACW.Item(ItemRevision itemRevision)
		{
			return itemRevision?.item;
		}

		public override string ToString()
		{
			return EntityName;
		}
	}

	public class Folder : IEntity
	{
		private readonly ACW.Folder folder;

		public Folder(Connection connection, ACW.Folder folder)
		{
			this.folder = folder ?? throw new ArgumentNullException(nameof(folder));
		}

		public string EntityName => folder.Name;
		public long EntityIterationId => folder.Id;
		public long EntityMasterId => folder.Id;
		public EntityClass EntityClass => new EntityClass("FLDR");
		public long Id => folder.Id;
		public string FullName => folder.FullName;
		public string FolderPath => folder.FullName;
		public bool IsLibraryFolder => folder.IsLib;

		public override string ToString()
		{
			return FullName;
		}
	}

	public class ChangeOrder : IEntity
	{
		private readonly ACW.ChangeOrder changeOrder;

		public ChangeOrder(Connection connection, ACW.ChangeOrder changeOrder)
		{
			this.changeOrder = changeOrder ?? throw new ArgumentNullException(nameof(changeOrder));
		}

		public string EntityName => changeOrder.Num;
		public long EntityIterationId => changeOrder.Id;
		public long EntityMasterId => changeOrder.MasterId;
		public EntityClass EntityClass => new EntityClass("CO");

		public override string ToString()
		{
			return EntityName;
		}
	}
}
