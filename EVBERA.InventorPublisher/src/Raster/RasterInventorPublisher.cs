/*
 * Publishes raster images from an Inventor document by one of two routes chosen in the
 * configuration. The PDF route has PdfInventorPublisher write PDFs, then turns each PDF page into
 * a raster through the base class. The bitmap route opens the source document in the Inventor
 * application and prepares it. It then saves camera bitmaps of drawing sheets, or of a part or
 * assembly view, under names taken from the request's temp file list. Each bitmap is first written
 * to a _TmpRaster file beside its target, and PostProcessSettings then resizes, borders and
 * re-encodes it into the target. The bitmap route closes the document and quits the application in
 * its finally block, whether or not it failed.
 */
using System;
using EVBERA.InventorPublisher.Pdf;
using EVBERA.InventorPublisher.Properties;
using EVBERA.PdfExtension.Enums;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Services;
using Inventor;

using EVBERA.PdfExtension;
using EVBERA.VaultPublisherConfiguration;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
using Path = System.IO.Path;

namespace EVBERA.InventorPublisher.Raster
{
	/// <summary>
	/// Adds the Inventor-side export steps to RasterPublisher. The base constructor checks the
	/// request and configuration, and both are read here through its properties.
	/// </summary>
	public class RasterInventorPublisher : RasterPublisher
	{
		public RasterInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorRasterSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration)
		{
		}
		/// <summary>
		/// An unset (NA) or unknown method does nothing and produces no files.
		/// </summary>
		public override void Publishing()
		{
			switch (SpecificConfiguration.RasterPublicationMethod)
			{
				case RasterPublicationMethods.NA:
					break;
				case RasterPublicationMethods.PdfMethod:
					{
						PublishingByPdfMethod();
						break;
					}
				case RasterPublicationMethods.BitmapMethod:
					{
						PublishingByBitmapMethod();
						break;
					}
				default:
					break;
			}
		}
		#region Pdf Publishing
		private void PublishingByPdfMethod()
		{
			try
			{
				// The raster settings are copied into a PDF configuration, so the PDF publisher
				// uses the same page range, update mode and resolution.
				InventorPdfSpecificConfiguration inventorPdfSpecificConfiguration = GetPdfSpecificConfiguration();
				var pdfPublisher = new PdfInventorPublisher(InvPublisherCore, PublishingRequest, inventorPdfSpecificConfiguration);
				pdfPublisher.Publishing();
				// Must follow publishing, because the conversion reads the request's temp file
				// names as the PDFs to convert.
				ConvertPdf2RasterImage();
			}
			catch (Exception ex)
			{
				// A failure in either step is rethrown as a new exception carrying only the type
				// name, method name and original message.
				throw new Exception(String.Format(Resources.ErrorDuringPublishingRasterFileByInventorServer, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
		#endregion
		#region Bitmap
		private void PublishingByBitmapMethod()
		{
			// Declared outside the try so the finally block can close whatever was opened, even
			// when a later step fails.
			Document document = null;
			try
			{
                // This shared list on the core is filled by ConvertPdf2RasterImage on the PDF
                // route; here it is emptied, so the bitmap route starts with no names in it.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
				var openOptions = InvApp.TransientObjects.CreateNameValueMap();
				// The open options are chosen by the configured source type, not by the file
				// itself; ExportRaster later branches on the opened document's real type.
				if (SpecificConfiguration.SourceDocumentType == RasterSourceDocumentTypes.Drawing)
				{
					SetDrawingOpenOptions(ref openOptions, SpecificConfiguration);
				}
				else
				{
					SetModelOpenOptions(ref openOptions, SpecificConfiguration);
				}
				InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName), TraceLevel.Verbose);
				// The third argument opens the document visible, which gives it the active view
				// whose camera the bitmap export uses.
				document = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, openOptions, true);
				UpdateDocumentBySpecificSettings(document, SpecificConfiguration);
				// The request's temp files are cleaned after the document settings are applied and
				// before ExportRaster writes new files under the same names.
				CleanTempFiles(PublishingRequest.TempPublishingFullFileNames);
				ExportRaster(document);
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorDuringPublishingRasterFileByInventorApplicatio, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
			finally
			{
				if (document != null)
				{
					// Close(true) skips saving, so the settings changed for export never reach the
					// source file.
					document.Close(true);
				}
				// The application is quit in every case, so one application instance serves a
				// single bitmap publish.
				InvApp?.Quit();
			}
		}
		private void ExportRaster(Document document)
		{
			// Anything that is not a drawing, including a part or an assembly, takes the model
			// route.
			if (document.DocumentType == DocumentTypeEnum.kDrawingDocumentObject)
			{
				CreateRaterFromDrawing(document);
			}
			else
			{
				CreateRasterFromModel(document);
			}
		}
		private void CreateRaterFromDrawing(Document document)
		{
			// Start and end are zero-based sheet positions, while Sheets is indexed from 1, hence
			// the i + 1 below.
			var drawing = document as DrawingDocument;
			var startSheetNumber = GetStartSheetNumber(drawing);//rule start
			var endSheetNumber = GetEndSheetNumber(drawing);//rule end
			SetDrawingForExport(drawing);
			// One argument map is made for the document and passed to the iLogic rules for every
			// sheet.
			var ruleArgs = InvApp.TransientObjects.CreateNameValueMap();
			// The end number is exclusive. For the current sheet the end is one past the start;
			// for PageRange 2 to 4 the values are 1 and 4, which covers sheets 2 to 4.
			var nameIndex = 0;
			// nameIndex counts printed sheets only, so the request needs at least as many names as
			// there are printed sheets in the range.
			for (int i = startSheetNumber; i < endSheetNumber; i++)
			{
				// A sheet excluded from the count or from printing is left out, as the names are
				// made for the printed sheets only.
				if (drawing.Sheets[i + 1].ExcludeFromCount || drawing.Sheets[i + 1].ExcludeFromPrinting) { continue; }
				// Each sheet is activated, because the bitmap shows the active sheet.
				drawing.Sheets[i + 1].Activate();
				// A sheet is updated only when the configuration asks for document updates, and
				// only after it has been made active.
				if (SpecificConfiguration.UpdateInventorDocumentType == UpdateInventorDocumentTypes.UpdateDocuments)
				{
					drawing.Sheets[i + 1].Update();
				}
				// TempPublishingFullFileNames holds a name for each printed sheet of the range,
				// the first sheet's first.
				var fileName = GetTempFileName(PublishingRequest.TempPublishingFullFileNames[nameIndex]);
				CleanTempFile(fileName);
				// The folders of both the temp file and the final file are made available before
				// the bitmap is saved.
				FolderLibrary.LocalFolderAvailable(fileName, true);
				FolderLibrary.LocalFolderAvailable(PublishingRequest.TempPublishingFullFileNames[nameIndex], true);
				// Rules run after the sheet is active and before the bitmap is taken, so any
				// change they make shows in the image.
				RunILogicRules(PublishingRequest, document, ruleArgs);
				CreateDrawingRaster(drawing, fileName, 10);
				PostProcessSettings(PublishingRequest.TempPublishingFullFileNames[nameIndex++], fileName, true);
			}
		}
		/// <summary>
		/// Sets a white sheet background and zooms the view to fit, once for the whole drawing
		/// before the sheet loop.
		/// </summary>
		private void SetDrawingForExport(DrawingDocument drawing)
		{
			drawing.SheetSettings.SheetColor = InvApp.TransientObjects.CreateColor(255, 255, 255);
			InvApp.CommandManager.ControlDefinitions["AppZoomAllCmd"].Execute();
		}
		/// <summary>
		/// Returns the zero-based first sheet. All sheets and unknown ranges give 0; CurrentSheet
		/// gives the active sheet's position; SheetRange gives PublishFromPage minus one.
		/// </summary>
		private int GetStartSheetNumber(DrawingDocument drawing)
		{
			var startSheetNumber = 0;
			switch (SpecificConfiguration.PublishingRange)
			{
				case InventorDrawingPublishRanges.AllSheets:
					break;
				case InventorDrawingPublishRanges.CurrentSheet:
					{
						startSheetNumber = GetSheetNumberBySheetName(drawing, drawing.ActiveSheet.Name);
						break;
					}
				case InventorDrawingPublishRanges.SheetRange:
					{
						startSheetNumber = SpecificConfiguration.PublishFromPage - 1;
						break;
					}
				default:
					break;
			}
			return startSheetNumber;
		}
		/// <summary>
		/// Returns the exclusive end: the sheet count, one past the active sheet, or PublishToPage
		/// as given. With five sheets and the third active, CurrentSheet gives 2 and 3. An unknown
		/// range gives 0, so no sheet is exported.
		/// </summary>
		private int GetEndSheetNumber(DrawingDocument drawing)
		{
			var endSheetNumber = 0;
			switch (SpecificConfiguration.PublishingRange)
			{
				case InventorDrawingPublishRanges.AllSheets:
					endSheetNumber = drawing.Sheets.Count;
					break;
				case InventorDrawingPublishRanges.CurrentSheet:
					{
						endSheetNumber = GetSheetNumberBySheetName(drawing, drawing.ActiveSheet.Name) + 1;
						break;
					}
				case InventorDrawingPublishRanges.SheetRange:
					{
						endSheetNumber = SpecificConfiguration.PublishToPage;
						break;
					}
				default:
					break;
			}
			return endSheetNumber;
		}
		/// <summary>
		/// Returns the zero-based position of the last sheet whose name matches case-insensitively.
		/// When none matches it returns 0, which selects the first sheet.
		/// </summary>
		private int GetSheetNumberBySheetName(DrawingDocument drawing, string name)
		{
			var resultSheetNumber = 0;
			for (int i = 0; i < drawing.Sheets.Count; i++)
			{
				if (drawing.Sheets[i + 1].Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					resultSheetNumber = i;
				}
			}
			return resultSheetNumber;
		}
		private void CreateDrawingRaster(DrawingDocument drawing, string fileName, int pixelPerMM)
		{
			try
			{
				var curWinState = InvApp.ActiveView.WindowState;
				var actSheet = drawing.ActiveSheet;
				// Sheet sizes are in centimetres, so times 10 gives millimetres and times
				// pixelPerMM gives pixels; a 42 by 29.7 sheet at 10 gives 4200 by 2970.
				var height = (int)Math.Round(actSheet.Height * 10 * pixelPerMM);
				var width = (int)Math.Round(actSheet.Width * 10 * pixelPerMM);
				var actCam = InvApp.ActiveView.Camera;
				// Eye and target share the sheet centre and differ only in Z, so the camera looks
				// straight down at the sheet.
				actCam.Eye = InvApp.TransientGeometry.CreatePoint(actSheet.Width / 2, actSheet.Height / 2, 10);
				actCam.Target = InvApp.TransientGeometry.CreatePoint(actSheet.Width / 2, actSheet.Height / 2, 0);
				// The visible extents are 0.2 smaller than the sheet in each direction; Apply must
				// run before SaveAsBitmap sees the new camera.
				actCam.SetExtents(actSheet.Width - 0.2, actSheet.Height - 0.2);
				actCam.Apply();
				actCam.SaveAsBitmap(fileName, width, height);
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorCreatingRasterFromDrawing, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
		/// <summary>
		/// The view is set once, then one bitmap is saved per temp name. Before each one the iLogic
		/// rules run again with the shared argument map, so every file shows the same view unless a
		/// rule changes it.
		/// </summary>
		private void CreateRasterFromModel(Document document)
		{
			SetViewRepresentationByModelType(document);
			var ruleArgs = InvApp.TransientObjects.CreateNameValueMap();
			PublishingRequest.TempPublishingFullFileNames.ForEach(tffn =>
			{
				var fileName = GetTempFileName(tffn);
				CleanTempFile(fileName);
				FolderLibrary.LocalFolderAvailable(fileName, true);
				RunILogicRules(PublishingRequest, document, ruleArgs);
				InvPublisherCore.VPCCore.VPLogger.Log(Resources.CreatingRasterByModel, TraceLevel.Verbose);
				CreateModelRaster(document, fileName, 10);
				PostProcessSettings(tffn, fileName, true);
			});
		}

		private void SetViewRepresentationByModelType(Document document)
		{
			if (document.DocumentType == DocumentTypeEnum.kPartDocumentObject)
			{
				SetPartViewRepresentation(document);
			}
			else if (document.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
			{
				SetAssemblyViewRepresentation(document);
			}
			else
			{
				// Any other document type is only logged and is exported with the view it opened
				// with.
				InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.DocumentIntendedForRasterPublicationIsNotAPartOrAssembly, document.DisplayName), TraceLevel.Verbose);
			}
		}
		private void SetPartViewRepresentation(Document document)
		{
			try
			{
				var repMng = (document as PartDocument).ComponentDefinition.RepresentationsManager;
				SetViewRepresentation(repMng);
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorSettingPartModelAccordingToParametersInConfiguration, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		private void SetAssemblyViewRepresentation(Document document)
		{
			try
			{
				var asmComDef = (document as AssemblyDocument).ComponentDefinition;
				var repMng = asmComDef.RepresentationsManager;
				SetViewRepresentation(repMng);
				SetModelState(asmComDef);
				// This is an application-wide display option, turned off before the bitmap is
				// taken.
				InvApp.DisplayOptions.Show3DIndicator = false;
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorSettingAssemblyModelAccordingToParametersInConfiguration, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		private void SetViewRepresentation(RepresentationsManager repMng)
		{
			try
			{
				// A named view that exists is activated. Otherwise Iso runs the isometric view
				// command, and any other view type leaves the view as opened.
				var viewRepresentationIsExist = IsExistDesignViewRepresentationByConfig(repMng.DesignViewRepresentations, SpecificConfiguration.NamesOfViews);
				if (viewRepresentationIsExist)
				{
					InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ViewSettings, SpecificConfiguration.NamesOfViews), TraceLevel.Verbose);
					repMng.DesignViewRepresentations[SpecificConfiguration.NamesOfViews].Activate();
				}
				else if (!viewRepresentationIsExist && SpecificConfiguration.InventorViewType == InventorViewTypes.Iso)
				{//Use for Assembly and Model
					InvPublisherCore.VPCCore.VPLogger.Log(Resources.BasicIsoViewSettings, TraceLevel.Verbose);
					InvApp.CommandManager.ControlDefinitions["AppIsometricViewCmd"].Execute();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorSettingViewRepresentation, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
		private void SetModelState(AssemblyComponentDefinition assemblyComponentDefinition)
		{
			try
			{
				ModelState actualModelState = null;
				// A name match takes precedence over the master state in any order. Once a match
				// is stored the master branch no longer fires, and a match found later overwrites
				// a stored master; with several matches the last one is kept.
				foreach (ModelState item in assemblyComponentDefinition.ModelStates)
				{
					//найдено состояние модели (уровень детализации) для активации
					if (!string.IsNullOrWhiteSpace(SpecificConfiguration.NamesOfLods) && item.Name.Equals(SpecificConfiguration.NamesOfLods.Trim(), StringComparison.InvariantCultureIgnoreCase))
					{
						InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.LevelOfDetailsRepresentationWasFound, SpecificConfiguration.NamesOfLods), TraceLevel.Verbose);
						actualModelState = item;
					}
					//не найдено представление и не указано имя - ищем мастер-модель
					else if (SpecificConfiguration.UseDefaultLod && actualModelState == null && item.ModelStateType == ModelStateTypeEnum.kMasterModelStateType)
					{
						actualModelState = item;
					}
				}
				if (actualModelState != null)
				{
					InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.SetLevelOfDetailsRepresentation, actualModelState.Name), TraceLevel.Verbose);
					actualModelState.Activate();
				}
				else
				{
					// When neither a match nor a master state is chosen, the model keeps its
					// current state and only a log entry is made.
					InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.LevelOfDetailRepresentationNotFoundInModel, SpecificConfiguration.NamesOfLods), TraceLevel.Verbose);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorSettingLevelOfDetailRepresentation, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
		/// <summary>
		/// Returns true when any view matches the trimmed name case-insensitively; a blank name
		/// returns false without logging anything.
		/// </summary>
		private bool IsExistDesignViewRepresentationByConfig(DesignViewRepresentations designViewRepresentations, string nameOfView)
		{
			try
			{
				bool result = false;
				if (string.IsNullOrWhiteSpace(nameOfView))
				{
					return result;
				}
				foreach (DesignViewRepresentation viewRep in designViewRepresentations)
				{
					if (viewRep.Name.Equals((nameOfView.Trim()), StringComparison.InvariantCultureIgnoreCase))
					{
						InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.DesignViewRepresentationWasFound, nameOfView), System.Diagnostics.TraceLevel.Verbose);
						result = true;
					}
				}
				if (!result)
				{
					InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.DesignViewRepresentationNotoundInModel, nameOfView), System.Diagnostics.TraceLevel.Verbose);
				}
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorCheckingViewExistenceInModel, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
		private void CreateModelRaster(Document document, string fileName, int pixelPerMM)
		{
			try
			{
				var curWinState = InvApp.ActiveView.WindowState;
				// The configured resolution is used as is, with no orientation swap as on the
				// drawing and PDF routes.
				var width = SpecificConfiguration.Resolution.Width;
				var height = SpecificConfiguration.Resolution.Height;
				//Получаем камеру
				var actCam = InvApp.ActiveView.Camera;
				//Масштабируем изображение модели
				actCam.Fit();
				actCam.Apply();
				// Fit frames the whole model, and both colours passed are white, giving a white
				// background.
				actCam.SaveAsBitmap(fileName, width, height, InvApp.TransientObjects.CreateColor(255, 255, 255), InvApp.TransientObjects.CreateColor(255, 255, 255));
			}
			catch (Exception ex)
			{
				throw new Exception(String.Format(Resources.ErrorCreatingRasterFrommodel, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}
		#endregion
		/// <summary>
		/// Places the temp file beside the target with the same extension: out\a.png becomes
		/// out\a_TmpRaster.png.
		/// </summary>
		private string GetTempFileName(string targetFileName)
		{
			var extension = Path.GetExtension(targetFileName);
			var fn = Path.GetFileNameWithoutExtension(targetFileName);
			return Path.Combine(Path.GetDirectoryName(targetFileName), string.Format("{0}_TmpRaster{1}", fn, extension));
		}
	}
}
