// Stand-in for the Autodesk Vault SDK (Autodesk.Connectivity.WebServices): the data classes and enums that the
// project's files use, written from those callers. Instances also make up the stand-in store (StandIns.Vault.VaultData).
// Not part of the product.
using System;
using System.Xml.Serialization;

namespace Autodesk.Connectivity.WebServices
{
	#region Folders and files

	public class Folder
	{
		public long Id { get; set; }
		public long ParId { get; set; }
		public string Name { get; set; }
		public string FullName { get; set; }
		public bool IsLib { get; set; }
	}

	public class FileRev
	{
		public long RevDefId { get; set; }
		public string Label { get; set; }
	}

	public class FileLfCyc
	{
		public long LfCycDefId { get; set; }
		public long LfCycStateId { get; set; }
		public string LfCycStateName { get; set; }
	}

	public class Cat
	{
		public long CatId { get; set; }
		public string CatName { get; set; }
	}

	/// <summary>One version (iteration) of a vault file.</summary>
	public class File
	{
		/// <summary>
		/// This stub's file version carries no dates, size or checksum, while the SDK's File also
		/// has values such as CreateDate, ModDate, CkInDate and FileSize.
		/// </summary>
		public long Id { get; set; }
		public long MasterId { get; set; }
		public long FolderId { get; set; }
		public string Name { get; set; }
		public int VerNum { get; set; }
		public string Comm { get; set; }
		public bool Hidden { get; set; }
		public bool CheckedOut { get; set; }
		public long CkOutUserId { get; set; }
		public string CkOutSpec { get; set; }
		public FileClassification FileClass { get; set; }
		public DesignVisualizationAttachmentStatus DesignVisAttmtStatus { get; set; }
		public FileRev FileRev { get; set; }
		public FileLfCyc FileLfCyc { get; set; }
		public Cat Cat { get; set; }
	}

	public enum FileClassification { None, DesignVisualization }

	public enum DesignVisualizationAttachmentStatus { None, Current, UsesExternalAttachment }

	public enum AssociationType { Dependency, Attachment }

	[Flags]
	public enum FileAssociationTypeEnum { None = 0, Dependency = 1, Attachment = 2, All = Dependency | Attachment }

	public enum FileAssocAlg { Actual }

	public enum FileHistoryTypeOptions { None, AllPreviousRevisionVersions }

	/// <summary>An association from a parent file version to a child file version.</summary>
	public class FileAssocLite
	{
		public long Id { get; set; }
		public long ParFileId { get; set; }
		public long CldFileId { get; set; }
		public AssociationType Typ { get; set; }
		public string RefId { get; set; }
		public string Source { get; set; }
		public string ExpectedVaultPath { get; set; }
	}

	public class FileAssocParam
	{
		public long CldFileId { get; set; }
		public AssociationType Typ { get; set; }
		public string RefId { get; set; }
		public string Source { get; set; }
		public string ExpectedVaultPath { get; set; }
	}

	public class FileAssoc
	{
		public File CldFile { get; set; }
	}

	public class FileAssocArray
	{
		public FileAssoc[] FileAssocs { get; set; }
	}

	public class FileArray
	{
		public File[] Files { get; set; }
	}

	public class FilePath
	{
		public string Path { get; set; }
		public File File { get; set; }
	}

	public class FilePathArray
	{
		public FilePath[] FilePaths { get; set; }
	}

	public class FileFolder
	{
		public Folder Folder { get; set; }
	}

	public class ByteArray
	{
		public byte[] Bytes { get; set; }
	}

	#endregion

	#region Properties and searches

	public enum DataType { String, Numeric, Bool, DateTime, Image }

	public class PropDef
	{
		public long Id { get; set; }
		public string SysName { get; set; }
		public bool IsSys { get; set; }
		public bool IsAct { get; set; }
	}

	public class PropInst
	{
		public long EntityId { get; set; }
		public long PropDefId { get; set; }
		public object Val { get; set; }
	}

	public class PropInstParam
	{
		public long PropDefId { get; set; }
		public object Val { get; set; }
	}

	public class PropInstParamArray
	{
		public PropInstParam[] Items { get; set; }
	}

	/// <summary>
	/// Only SingleProperty exists in this stub, while the SDK's PropertySearchType also offers
	/// AllProperties and AllPropertiesAndContent.
	/// </summary>
	public enum PropertySearchType { SingleProperty }

	public enum SearchRuleType { May, Must, MustNot }

	public class SrchCond
	{
		public long PropDefId { get; set; }
		public PropertySearchType PropTyp { get; set; }
		public long SrchOper { get; set; }
		public string SrchTxt { get; set; }
		public SearchRuleType SrchRule { get; set; }
	}

	/// <summary>A sort order for search results (the stand-in's searches sort by name in any case).</summary>
	public class SrchSort
	{
	}

	public class SrchStatus
	{
		public int TotalHits { get; set; }
	}

	public class EntAttr
	{
		public string Attr { get; set; }
		public string Val { get; set; }
	}

	#endregion

	#region Items

	public class ItemLfCyc
	{
		public long LfCycDefId { get; set; }
		public long LfCycStateId { get; set; }
	}

	/// <summary>One version of an item revision.</summary>
	public class Item
	{
		public long Id { get; set; }
		public long MasterId { get; set; }
		public long RevId { get; set; }
		public string ItemNum { get; set; }
		public string RevNum { get; set; }
		public long RevDefId { get; set; }
		public int VerNum { get; set; }
		public string Comm { get; set; }
		public long CatId { get; set; }
		public string CatName { get; set; }
		public long LfCycStateId { get; set; }
		public ItemLfCyc LfCyc { get; set; }

		/// <summary>Whether this version is being edited (EditItems) and not yet committed.</summary>
		public bool Locked { get; set; }
	}

	public enum BOMTyp { Latest }

	/// <summary>How much of a bill of materials to return: one level (Both) or every level (EditAllLevels).</summary>
	public enum BOMViewEditOptions { Both, EditAllLevels }

	public enum ItemHistoryTyp { All }

	public class ItemAssoc
	{
		public long Id { get; set; }
		public long ParItemID { get; set; }
		public long CldItemID { get; set; }
	}

	public class ItemBOM
	{
		public ItemAssoc[] ItemAssocArray { get; set; }
	}

	public enum ItemFileLnkTyp { Primary, Secondary, Tertiary, Standard, AuxiliaryParentLink, childOfAuxiliary }

	[Flags]
	public enum ItemFileLnkTypOpt { Primary = 1, PrimarySub = 2, Secondary = 4, SecondarySub = 8, Tertiary = 16, Standard = 32, Auxiliary = 64 }

	public class ItemFileAssoc
	{
		public long ParItemId { get; set; }
		public long CldFileId { get; set; }
		public ItemFileLnkTyp Typ { get; set; }
	}

	public class Attmt
	{
		public long FileId { get; set; }
		public bool Pin { get; set; }
	}

	public class ItemAttmt
	{
		public long ItemId { get; set; }
		public Attmt[] AttmtArray { get; set; }
	}

	#endregion

	#region Change orders

	public class ChangeOrder
	{
		public long Id { get; set; }
		public long MasterId { get; set; }
		public string Num { get; set; }
		public DateTime LastModDate { get; set; }
	}

	public class ChangeOrderFile
	{
		public ChangeOrder ChangeOrder { get; set; }
	}

	public class ChangeOrderItem
	{
		public ChangeOrder ChangeOrder { get; set; }
	}

	#endregion

	#region Custom entities

	/// <summary>A custom entity (the stand-in vault keeps none).</summary>
	public class CustEnt
	{
	}

	#endregion

	#region Behaviours: categories, lifecycles, revisions

	public enum BehaviorAssignmentType { Default, Assignable, Disabled }

	public class Bhv
	{
		public long Id { get; set; }
		public BehaviorAssignmentType AssignTyp { get; set; }
		public string[] EntClassIdArray { get; set; }
	}

	public class BhvCfg
	{
		public Bhv[] BhvArray { get; set; }
	}

	public class CatCfg
	{
		public BhvCfg[] BhvCfgArray { get; set; }
	}

	public class LfCycState
	{
		public long Id { get; set; }
		public string DispName { get; set; }
		public bool IsDflt { get; set; }
		public ItemToFileSecurityModeEnum ItemFileSecMode { get; set; }
	}

	public enum ItemToFileSecurityModeEnum { None, ApplyACL, RemoveACL }

	/// <summary>A transition between lifecycle states (the stand-in keeps none, any state change is allowed).</summary>
	public class LfCycTrans
	{
	}

	public class LfCycDef
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string DispName { get; set; }
		public LfCycState[] StateArray { get; set; }
		public LfCycTrans[] TransArray { get; set; }
	}

	public class RevSeq
	{
		public long Id { get; set; }
		public string DispName { get; set; }
	}

	public class RevDef
	{
		public long Id { get; set; }
		public string DispName { get; set; }
		public long PriSchmId { get; set; }
		public long SecSchmId { get; set; }
		public long TerSchmId { get; set; }
	}

	public class RevDefInfo
	{
		public RevDef[] RevDefArray { get; set; }
		public RevSeq[] RevSeqArray { get; set; }
	}

	#endregion

	#region Numbering schemes

	/// <summary>Activated: the schemes in use.</summary>
	public enum NumSchmType { Activated }

	public enum FieldType
	{
		AUTOGEN, DELIM, FIXEDTXT, FREETXT, PREDEFLIST, WKGRPLABEL,
		// Other names under which the project's files read the same field kinds.
		FIXED = FIXEDTXT, LIST = PREDEFLIST, WKGRP_LABEL = WKGRPLABEL
	}

	public class CodeWord
	{
		public string Code { get; set; }
	}

	[XmlInclude(typeof(AutogenField)), XmlInclude(typeof(DelimField)), XmlInclude(typeof(FixedTxtField)),
	 XmlInclude(typeof(FreeTxtField)), XmlInclude(typeof(PredefListField)), XmlInclude(typeof(WkgrpLabelField))]
	public class NumSchmField
	{
		public FieldType FieldTyp { get; set; }
	}

	public class AutogenField : NumSchmField
	{
		public int Len { get; set; }
	}

	public class DelimField : NumSchmField
	{
		public string DelimVal { get; set; }
	}

	public class FixedTxtField : NumSchmField
	{
		public string FixedTxtVal { get; set; }
	}

	public class FreeTxtField : NumSchmField
	{
		public string DfltVal { get; set; }
		public int MaxLen { get; set; }
	}

	public class PredefListField : NumSchmField
	{
		public CodeWord[] CodeArray { get; set; }
	}

	public class WkgrpLabelField : NumSchmField
	{
		public string Val { get; set; }
	}

	public class NumSchm
	{
		public long SchmID { get; set; }
		public string Name { get; set; }
		public bool IsAct { get; set; }
		public NumSchmField[] FieldArray { get; set; }
	}

	#endregion

	#region Security, products, jobs

	public class Permis
	{
		public long Id { get; set; }
	}

	public class AccessPermis
	{
		public long Id { get; set; }
		public bool Val { get; set; }
	}

	public class ACE
	{
		public long UserGrpId { get; set; }
		public AccessPermis[] PermisArray { get; set; }
	}

	public class EntACL
	{
		public long EntId { get; set; }
		public long SysACLId { get; set; }
	}

	public class EntsAndACLs
	{
		public EntACL[] EntACLArray { get; set; }
	}

	public enum SysAclBeh { Combine, Override }

	public class Product
	{
		public string DisplayName { get; set; }
	}

	public class JobParam
	{
		public string Name { get; set; }
		public string Val { get; set; }
	}

	/// <summary>Where a queued job stands: waiting, taken by a job processor, or done with an outcome.</summary>
	public enum JobStatus { Ready, Running, Success, Failure }

	/// <summary>A queued job; the status and its message record what the job processor made of it.</summary>
	public class Job
	{
		public long Id { get; set; }
		public string Typ { get; set; }
		public string Descr { get; set; }
		public int Priority { get; set; }
		public JobParam[] ParamArray { get; set; }
		public string CreateUserName { get; set; }
		public JobStatus Status { get; set; }
		public string StatusMsg { get; set; }
	}

	#endregion

	/// <summary>The arguments of a web-service command event (the project's files name it in one obsolete signature only).</summary>
	public class WebServiceCommandEventArgs : EventArgs
	{
	}

	/// <summary>A failure reported by the vault; the code says what went wrong (see the services for the codes used).</summary>
	public class VaultServiceErrorException : Exception
	{
		public VaultServiceErrorException(int errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}

		public int ErrorCode { get; }
	}
}
