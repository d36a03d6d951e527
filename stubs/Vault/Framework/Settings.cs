// Stand-in for the Autodesk Vault SDK (VDF): the settings, results and path classes that the project's files pass to
// the managers, and ExceptionParser. Not part of the product.
using System;
using System.Collections.Generic;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Currency;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

namespace Autodesk.DataManagement.Client.Framework.Currency
{
	public class FilePathAbsolute
	{
		public FilePathAbsolute(string fullPath)
		{
			FullPath = fullPath;
		}

		public string FullPath { get; }

		public override string ToString()
		{
			return FullPath;
		}
	}

	public class FolderPathAbsolute
	{
		public FolderPathAbsolute(string fullPath)
		{
			FullPath = fullPath;
		}

		public string FullPath { get; }

		public override string ToString()
		{
			return FullPath;
		}
	}
}

namespace Autodesk.DataManagement.Client.Framework.Library
{
	public static class ExceptionParser
	{
		/// <summary>The vault error code carried by an exception or one of its inner exceptions ("" when none).</summary>
		public static string GetErrorCode(Exception exception)
		{
			for (Exception e = exception; e != null; e = e.InnerException)
			{
				if (e is VaultServiceErrorException vaultError)
				{
					return vaultError.ErrorCode.ToString();
				}
			}
			return string.Empty;
		}
	}
}

namespace Autodesk.DataManagement.Client.Framework.Vault.Settings
{
	/// <summary>What to download or check out, and where to (LocalPath, else each file's working folder).</summary>
	public class AcquireFilesSettings
	{
		public enum AcquisitionOption { Download, Checkout }

		public enum SyncWithRemoteSite { Always }

		public class AcquireFileResolutionOptions
		{
			public enum OverwriteOptions { ForceOverwriteAll }

			public SyncWithRemoteSite SyncWithRemoteSiteSetting { get; set; }

			/// <summary>The stand-in always overwrites local copies, as ForceOverwriteAll asks.</summary>
			public OverwriteOptions OverwriteOption { get; set; }
		}

		/// <param name="silent">No dialogs are shown (the stand-in shows none in any case).</param>
		public AcquireFilesSettings(Connection connection, bool silent)
		{
			Connection = connection;
		}

		internal Connection Connection { get; }

		internal List<KeyValuePair<FileIteration, AcquisitionOption>> Files { get; } = new List<KeyValuePair<FileIteration, AcquisitionOption>>();

		public FolderPathAbsolute LocalPath { get; set; }

		public AcquisitionOption DefaultAcquisitionOption { get; set; }

		public AcquireFileResolutionOptions OptionsResolution { get; } = new AcquireFileResolutionOptions();

		public void AddFileToAcquire(FileIteration file, AcquisitionOption option)
		{
			Files.Add(new KeyValuePair<FileIteration, AcquisitionOption>(file, option));
		}
	}

	/// <summary>Which associations to gather: directions, attachments, hidden files, library contents, recursion.</summary>
	public class FileRelationshipGatheringSettings
	{
		public bool IncludeChildren { get; set; }
		public bool IncludeParents { get; set; }
		public bool IncludeAttachments { get; set; }
		public bool IncludeHiddenEntities { get; set; }

		/// <summary>Accepted; the stand-in vault keeps no separate related-documentation links.</summary>
		public bool IncludeRelatedDocumentation { get; set; }

		public bool IncludeLibraryContents { get; set; }
		public bool RecurseParents { get; set; }
		public bool RecurseChildren { get; set; }
	}

	public class PropertyValueSettings
	{
	}
}

namespace Autodesk.DataManagement.Client.Framework.Vault.Results
{
	public class FileAcquisitionResult
	{
		internal FileAcquisitionResult(FileIteration newFileIteration, FilePathAbsolute localPath)
		{
			NewFileIteration = newFileIteration;
			LocalPath = localPath;
		}

		public FileIteration NewFileIteration { get; }
		public FilePathAbsolute LocalPath { get; }
	}

	public class AcquireFilesResults
	{
		internal AcquireFilesResults(List<FileAcquisitionResult> results)
		{
			FileResults = results;
		}

		/// <summary>Nothing is ever cancelled here: a failure raises an exception.</summary>
		public bool IsCancelled => false;

		public IEnumerable<FileAcquisitionResult> FileResults { get; }
	}
}
