/*
 * Wraps a COM Apprentice server to open one document at a time and answer questions about it:
 * whether it is sheet metal, whether it is a weldment, and which drawing sheets are neither
 * excluded from count nor from printing. The constructor creates the server, and OpenDocument must
 * run before any query method. The server and current document live in two private properties
 * shared by every method. Each query checks both, and any failure is rethrown as a plain Exception
 * whose message names the open file. CloseApprenticeServer closes the document before the server.
 */
namespace EVBERA.VaultPublisherConfiguration.Services
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using InventorApprentice;

	using EVBERA.VaultPublisherConfiguration.Properties;
    
	public class InventorApprenticeServices
	{
		#region Constructors

		#region Construction
		/// <summary>
		/// The server is created during construction, so constructing an instance throws when the
		/// COM class cannot be activated.
		/// </summary>
		public InventorApprenticeServices() { this.InitializeComponents(); }
		#endregion
		#endregion

		#region Methods
		
		#region Prepearing
		private void InitializeComponents()
		{
			try
			{
				// Each call to CreateObject produces a new server instance.
				// Call CreateObject from each thread for simultaneous serving.
				this.ApprenticeServer =
					(ApprenticeServerComponent)Activator.CreateInstance(GetTypeFromCLSID(new Guid("C343ED84-A129-11D3-B799-0060B0F159EF")));
			}
			catch (Exception exc)
			{
				// Any activation failure is rethrown with the original message formatted into the
				// resource text. This includes CreateInstance throwing on a null type when
				// GetTypeFromCLSID finds no class.
				throw new Exception(string.Format(Resources.ApprenticeServerHasNotAvailable, exc.Message));
			}
		}

		/// <summary>
		/// The COM class of the CLSID; where COM activation is unavailable (Mono), the class of the
		/// loaded assemblies that carries that GUID.
		/// </summary>
		private static Type GetTypeFromCLSID(Guid clsid)
		{
			try
			{
				// Registry-based COM lookup is tried first; only the two listed exception types
				// trigger the reflection fallback, and any other exception propagates.
				return Marshal.GetTypeFromCLSID(clsid);
			}
			catch (Exception ex) when (ex is NotImplementedException || ex is PlatformNotSupportedException)
			{
				// Dynamic assemblies are skipped, and the first class whose GuidAttribute matches
				// wins; null is returned when none matches.
				return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a =>
				{
					// When some types fail to load, the types that did load (nulls removed) are
					// still scanned, so one broken assembly does not abort the search.
					try { return a.GetTypes(); }
					catch (ReflectionTypeLoadException rex) { return rex.Types.Where(t => t != null).ToArray(); }
				}).FirstOrDefault(t => t.IsClass && t.GetCustomAttribute<GuidAttribute>()?.Value.Equals(clsid.ToString(), StringComparison.OrdinalIgnoreCase) == true);
			}
		}
		#endregion

		#region Common services
		/// <summary>
		/// Sets the document that every query method reads; a later call replaces the reference.
		/// </summary>
		public void OpenDocument(string fullFileName)
		{
			try
			{
				// This check sits inside the try, so a missing server is also reported through the
				// "Error opening file" message below.
				if (this.ApprenticeServer == null)
				{
					throw new ArgumentNullException(Resources.ApprenticeServerHasNotAvailable);
				}
				
				// Document type can be automatically detected by Apprentice Server
				this.ApprenticeDocument = this.ApprenticeServer.Open(fullFileName);
			}
			catch (Exception exc)
			{
				string messageTail = "Error opening file";
				if (!string.IsNullOrWhiteSpace(fullFileName))
				{
					messageTail += string.Format(" {0}", fullFileName);
				}
				// For example, "C:\a.ipt" failing with "X" yields "Error opening file C:\a.ipt by
				// Inventor Apprentice server.\r\nX"; a blank name leaves out the path.
				messageTail += string.Format(" by Inventor Apprentice server.\r\n{0}", exc.Message);

				throw new Exception(messageTail);
			}
		}
		
		public void CloseDocument()
		{
			// Does nothing when no document has been opened.
			if (this.ApprenticeDocument != null)
			{
				this.ApprenticeDocument.Close();
			}
		}
		
		public void CloseApprenticeServer()
		{
			// The document is closed first so it is released while the server is still available.
			this.CloseDocument();
			if (this.ApprenticeServer != null)
			{
				this.ApprenticeServer.Close();
			}
		}
		#endregion

		#region Common services
		
		/// <summary>
		/// Returns true only when the document's component definition reports the sheet metal
		/// definition type.
		/// </summary>
		public bool IsSheetmetal()
		{
			bool retval = false;
			try
			{
				// Check whether the document is an valiadte argument 
				if (this.ApprenticeServer == null)
				{
					throw new ArgumentNullException(Resources.ApprenticeServerHasNotAvailable);
				}
				if (this.ApprenticeDocument == null)
				{
					throw new ArgumentNullException(Resources.DocumentIsNullForSheetmetalTest);
				}

				// Check for sheet metal
				if (this.ApprenticeDocument.ComponentDefinition.Type == ObjectTypeEnum.kSheetMetalComponentDefinitionObject)
				{
					retval = true;
				}
				return retval;
			}
			catch (Exception exc)
			{
				// The message is the resource text, then the ForFile text formatted with the file
				// name when a document exists, then ".\r\n" and the inner message.
				string messageTail = Resources.ErrorDuringSheetMetalTests;
				if (this.ApprenticeDocument != null) { messageTail += string.Format(Resources.ForFile, this.ApprenticeDocument.FullFileName); }
				messageTail += string.Format(".\r\n{0}", exc.Message);

				throw new Exception(messageTail);
			}
		}

		/// <summary>
		/// Treats the document as a weldment when the "Weld Material" property in the design
		/// tracking property set has a non-empty string value.
		/// </summary>
		public bool IsWeldment()
		{
			bool retval = false;
			try
			{
				// Check whether the document is an valiadte argument 
				if (this.ApprenticeServer == null)
				{
					throw new ArgumentNullException(Resources.ApprenticeServerHasNotAvailable);
				}
				if (this.ApprenticeDocument == null)
				{
					throw new ArgumentNullException(Resources.DocumentIsNullForWeldmentTest);
				}

				// Check for weldment
				if (!string.IsNullOrEmpty(this.ApprenticeDocument.PropertySets[DesignTrackingProperties]["Weld Material"].Value.ToString()))
				{
					retval = true;
				}
				return retval;
			}
			catch (Exception exc)
			{
				string messageTail = Resources.ErrorDuringWeldmentTests;
				if (this.ApprenticeDocument != null) { messageTail += string.Format(Resources.ForFile, this.ApprenticeDocument.FullFileName); }
				messageTail += string.Format(".\r\n{0}", exc.Message);

				throw new Exception(messageTail);
			}
		}

		/// <summary>
		/// Returns an empty list when the open document is not a drawing.
		/// </summary>
		public List<DrawingSheetName> GetSheetNames(Enums.SheetNameExtensions sheetNameExtensions)
		{
			List<DrawingSheetName> retval = new List<DrawingSheetName>();
			try
			{
				if (this.ApprenticeServer == null)
				{
					throw new ArgumentNullException(Resources.ApprenticeServerHasNotAvailable);
				}
				if (this.ApprenticeDocument == null)
				{
					throw new ArgumentNullException(Resources.CannotBeObtainSheetNameIsDocumentNull);
				}

				ApprenticeServerDrawingDocument drawingDocument = this.ApprenticeDocument as ApprenticeServerDrawingDocument;
				if (drawingDocument == null) return retval;
				
				// Sheets is indexed from 1, and ListNumber keeps the sheet's position among all
				// sheets. For example, with sheets 1 to 3 and sheet 2 excluded, the entries get
				// ListNumbers 1 and 3.
				for (int sheetIndex = 1; sheetIndex <= drawingDocument.Sheets.Count; sheetIndex++)
				{
					if (drawingDocument.Sheets[sheetIndex].ExcludeFromCount == false
					 && drawingDocument.Sheets[sheetIndex].ExcludeFromPrinting == false)
					{
						DrawingSheetName drawingSheetName = new DrawingSheetName
							{
								SourceListName = drawingDocument.Sheets[sheetIndex].Name,
								ListNumber = sheetIndex
							};
						retval.Add(drawingSheetName);
					}
				}
				
				// Search duplicate name from other sheets
				foreach (DrawingSheetName dsn in retval)
				{
					// Each entry is compared by ListName, case-insensitively, against the whole
					// list including itself. A count above one therefore means another entry
					// shares the name, and every entry with that name is flagged.
					List<DrawingSheetName> dupSheets = retval.FindAll(new Predicate<DrawingSheetName>(
						n => n.ListName.Equals(dsn.ListName, StringComparison.OrdinalIgnoreCase)));
					if (dupSheets.Count() > 1)
					{
						dupSheets.ForEach(n => n.IsExistDuplicateSheetName = true);
					}
				}

				return retval;
			}
			catch (Exception exc)
			{
				string messageTail = Resources.IsNotPossibleGetSheetNames;
				if (this.ApprenticeDocument != null) { messageTail += string.Format(Resources.ForFile, this.ApprenticeDocument.FullFileName); }
				messageTail += string.Format(".\r\n{0}", exc.Message);

				throw new Exception(messageTail);
			}
		}

		/// <summary>
		/// Uses the same exclusion filter as GetSheetNames, so the count equals the length of that
		/// list; a non-drawing document gives 0.
		/// </summary>
		public int GetCoutOfSheets()
		{
			int retval = 0;
			try
			{
				if (this.ApprenticeServer == null)
				{
					throw new ArgumentNullException(Resources.ApprenticeServerHasNotAvailable);
				}
				if (this.ApprenticeDocument == null)
				{
					throw new ArgumentNullException(Resources.CannotBeObtainCountOfDrawingSheetDocumentIsNull);
				}

				ApprenticeServerDrawingDocument drawingDocument = this.ApprenticeDocument as ApprenticeServerDrawingDocument;
				if (drawingDocument == null) return retval;
				
				for (int sheetIndex = 1; sheetIndex <= drawingDocument.Sheets.Count; sheetIndex++)
				{
					if (drawingDocument.Sheets[sheetIndex].ExcludeFromCount == false
					 && drawingDocument.Sheets[sheetIndex].ExcludeFromPrinting == false)
					{
						retval++;
					}
				}

				return retval;
			}
			catch (Exception exc)
			{
				string messageTail = Resources.IsNotPossibleGetCountOfSheet;
				if (this.ApprenticeDocument != null) { messageTail += string.Format(Resources.ForFile, this.ApprenticeDocument.FullFileName); }
				messageTail += string.Format(".\r\n{0}", exc.Message);

				throw new Exception(messageTail);
			}
		}

		#endregion
		#endregion

		#region Properties
		private ApprenticeServerComponent ApprenticeServer { get; set; }
		private ApprenticeServerDocument ApprenticeDocument { get; set; }
		/// <summary>
		/// Property set key used by IsWeldment to read the "Weld Material" property.
		/// </summary>
		internal static string DesignTrackingProperties { get { return "{32853F0F-3444-11D1-9E93-0060B03C1CA6}"; } }
		internal string ResultMessage { get; set; }
		#endregion
	}
}
