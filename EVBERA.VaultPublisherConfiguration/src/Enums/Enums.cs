using System;
using System.Collections.Generic;
using System.ComponentModel;

#region topic description

// Připojí námi používané výčtové typy k objektům Inventor.

// Umožní standardní, výčet jehož prvky jsou zobrazeny v ListBox popř.
// jiném GUI komponentu.

#endregion

namespace EVBERA.VaultPublisherConfiguration.Enums
{
    //**********************************************************************************************
    /// <summary>
    /// Definiuje zda je konfgurace centrální nebo lokální
    /// </summary>
    public enum ConfigurationTypes
    { 
        /// <summary>
        /// NA is the first member, so it is the implicit value 0 and the default of this type.
        /// </summary>
        NA,
        CentralConfiguration,
        LocalConfiguration
    }

    //**********************************************************************************************
    /// <summary>
    /// Určuje pojmenování souborů po publikování
    /// </summary>
    public enum NamingTypes
    {
        /// <summary>
        /// The explicit numbers are what integer casts produce, so existing members keep their
        /// numbers and new ones take unused values.
        /// </summary>
        ByCustomNaming = 0,

        ByNumberingScheme = 1,

        ByVaultProperty = 2,

        ByEntityPropInstance = 3,

        ByInventorRaster = 4,
        ByInventorDrawingSheet = 5,

        ByEplan = 6,
    }

    //**********************************************************************************************
    
    public enum SynchronizeMethods
    {
        /// <summary>
        /// These members have no explicit numbers, so NA is 0 and inserting a member above another
        /// renumbers it.
        /// </summary>
        NA,
        BySourceEntity,
        ByCustomSettings,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ publikovaného souboru v Eplan
    /// </summary>
    public enum EplanPublishingFiles
    {
        /// <summary>
        /// The values are 1, 2 and 4, so each one is a separate bit.
        /// </summary>
        Pdf = 1,

        Zw1 = 2,

        Zip = 4,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje převzetí názvu revize
    /// </summary>
    public enum EplanNamingTypes
    {
        /// <summary>
        /// NA is 0, so the default value of this type means no revision source is chosen.
        /// </summary>
        NA = 0,

        RevisionByPdfFile = 1,

        RevisionByZw1File = 2,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ publikovaného souboru
    /// </summary>
    [Flags]
    public enum PublishModuleTypes
    {
        /// <summary>
        /// NA is 0, so the default value of this type means no module.
        /// </summary>
        NA = 0,

        AutoCadDwg = 1,

        AutoCadPdf = 2,

        AutoCadRaster = 3,

        InventorDrawingToAutoCad = 4,

        InventorDxf = 5,

        InventorPdf = 6,

        InventorRaster = 7,

        InventorSat = 8,

        InventorStep = 9,

        InventorGeo = 10,

        Inventor3dPdf = 11,

        OfficePdf = 12,

        Eplan = 13,

        CopyNativeFiles = 14,

        UpdateVisualization = 15,

        PublishingThumbnail = 16,

        PublishingVisualization = 17,

        InventorStl = 18,

        InventorJt = 19,

        InventorBom = 20,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje v jakém formátu se má zveřejnit výkres do Vault
    /// </summary>
    public enum RasterPublicationMethods
    {
        /// <summary>
        /// NA is 0, so the default of this type means no method is chosen.
        /// </summary>
        NA = 0,

        BitmapMethod = 1,

        PdfMethod = 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ formátů pro raster
    /// </summary>
    public enum SupportedRasterFormats
    {
        /// <summary>
        /// JPG is 0, so the default value of this type is JPG and not an unset state.
        /// </summary>
        JPG = 0,

        BMP = 1,

        GIF = 2,

        PNG = 3,

        TIFF = 4
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ pojmenování výstupních souborů pro raster pro raster
    /// </summary>
    public enum InventorRasterNamingTypes
    {
        /// <summary>
        /// NA is 1, not 0, so default(InventorRasterNamingTypes) is 0 and matches no named member.
        /// </summary>
        NA = 1,

        //publikace z různých formátů značí zda bude do souboru zapsáno rozlišení obrazového bodu
        ByResolution = 2,

        //publikace z různých formátů značí zda bude do souboru zapsáno číslo listu
        ByNumberOfSheet = 3,

        //publikace z různých formátů značí zda bude do souboru zapsáno název listu
        ByNameOfSheet = 4,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ pojmenování výstupních souborů InventorDrawingSheet
    /// </summary>
    public enum InventorDrawingSheetNamingTypes
    {
        /// <summary>
        /// NA is 1, not 0, so the default value 0 of this type matches no named member.
        /// </summary>
        NA = 1,

        ByNumberOfSheet = 2,

        ByNameOfSheet = 3,
    }

    /// <summary>
    ///  Určuje aplikaci pro publikace Inventoru
    /// </summary>
    public enum InventorPublishingApplications
    {
        /// <summary>
        /// NA is 0, so the default value means no publishing application is chosen.
        /// </summary>
        NA = 0,

        Inventor = 1,

        VaultInventorServer = 2,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ vybraného grid JobType
    /// </summary>
    public enum PublishingJobTypes
    {
        /// <summary>
        /// The numbers are contiguous from 0 to 22. Adding a job type means using 23 or above so
        /// existing numbers keep their meaning.
        /// </summary>
        NA = 0,

        PublishJob = 1,

        AutoCadPdfPublishJob = 2,

        AutoCadDwgPublishJob = 3,

        AutoCadRasterPublishJob = 4,

        OfficePdfPublishJob = 5,

        InventorPdfPublishJob = 6,

        InventorStepPublishJob = 7,

        InventorSatPublishJob = 8,

        InventorDxfPublishJob = 9,

        InventorDrawingToAutoCadPublishPublishJob = 10,

        InventorGeoPublishJob = 11,

        InventorStlPublishJob = 12,

        InventorJtPublishJob = 13,

        InventorBomPublishJob = 14,

        Inventor3dPdfPublishJob = 15,

        InventorRasterJob = 16,

        CopyNativeFilesJob = 17,

        PublishVisualizationJob = 18,

        PublishThumbnailJob = 19,

        UpdateVisualization = 20,

        PublishEplanJob = 21,

        InventorRasterJobOld = 22,
    }

    /// <summary>
    ///  Určuje typ vybraného grid PackAndGoEntityTypes
    /// </summary>
    public enum PackAndGoEntityTypes
    {
        /// <summary>
        /// NA is 0, so the default value of this type means no entity type is chosen.
        /// </summary>
        NA = 0,

        PublishingFile = 1,

        GeneralEntity = 2,

        Attachmnet = 3,
    }
    
    //**********************************************************************************************
    /// <summary>
    ///  Určuje na které techologie se PublishingJobModule aplikuje
    /// </summary>
    public enum PublishingTargetTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no target is set.
        /// </summary>
        NA = 0,

        //Publikace zdrojových souborů z Vault do souborů do cílových souborů mimo Vault.
        PublishingOutFromVault = 1,

        //Publikace zdrojových souborů z Vault do souborů do cílů uvnitř Vault.
        PublishingIntoVault = 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje na které techologie se PublishingJobModule aplikuje
    /// </summary>
    public enum InitializationApplications
    { 
        //nastavení pro Vault Explorer
        VaultExplorer = 0,

        //nastavení pro Job Proccessor
        JobProcessor = 1,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Določuje v jak převede text použirá třídu Transformation
    /// </summary>
    public enum AdjustPictureTypes
    {
        NA = 0,

        //ve vodorovném směru
        AdjustHorizontally = 1,

        //ve svislém směru
        AdjustVertically = 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje zda bude do souboru zapsáno číslo listu popř název listu
    /// </summary>
    public enum InventorDrawingPublishRanges
    { 
        /// <summary>
        /// AllSheets, CurrentSheet and SheetRange are 1, 2 and 4, so each occupies its own bit.
        /// </summary>
        NA = 0,

        //publikuje všechny listy otevřeného dokumentu
        AllSheets = 1,

        //publikuje pouze aktivní list otevřeného dokumentu
        CurrentSheet = 2,

        // definující rozsah z listů otevřeného dokumentu
        SheetRange = 4 
    }

    //**********************************************************************************************
    public enum SheetNameExtensions
    { 
        //dosud nezvoleno
        NA = 0,

        //je zvoleno číslování listů
        NumberOfSheet = 1,

        //je zvoleno pojmenování listů
        NameOfSheet= 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje upřesňující konfigurační View
    /// </summary>
    public enum ConfigViewTypes
    { 
        /// <summary>
        /// The values 1, 2 and 4 are separate bits, so members can be told apart by bit tests.
        /// </summary>
        NA = 0,

        //View pro VaultPublisher
        VaultPublisher = 1,

        //View pro VaultToolbar
        VaultTools = 2,

        //View pro ERPConnector
        ErpCnn2G = 4,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje fyzické úložiště indikující hledání fyzického umístění souboru při publikaci
    /// </summary>
    public enum FileLocations
    { 
        /// <summary>
        /// NA is 0, so the default value means no location is chosen.
        /// </summary>
        NA = 0,

        Local = 1,

        Vault = 2,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje kterým způsobem se bude publikovat raster
    /// </summary>
    public enum RasterSourceDocumentTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no source document type is chosen.
        /// </summary>
        NA = 0,

        Drawing= 1,

        Model = 2,
    }
    
    //**********************************************************************************************
    /// <summary>
    ///  Určuje zda se přizpůsobí výkres předem danému rozlišení nebo přímo při exportu do výstupního formátu
    /// </summary>
    public enum RasterSize
    {  
        /// <summary>
        /// Each value equals the number in its name, for example (int)RasterSize.WH64 is 64. There
        /// is no zero member, so the default value 0 is not a named size.
        /// </summary>
        WH254 = 254,

        WH120 = 120,

        WH64 = 64,

        WH32 = 32
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje jednotku měření používat  pro publikace AutoCad
    /// </summary>
    public enum UnitsEnum
    {
        /// <summary>
        /// The numbers start at 1, so the default value 0 of this type is neither mm nor inch.
        /// </summary>
        mm = 1,

        inch = 2,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ publikace AutoCad dwg
    /// </summary>
    public enum DwgDxfPublicationConfigurationMethods
    {
        /// <summary>
        /// NA is 0, so the default value means no method is chosen.
        /// </summary>
        NA = 0,

        //publikace pomocí určení verze AutoCad
        AutoCadDwgSupportVersion = 1,

        //publikace pomocí optimalizace 
        Optimalization = 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje pokud je nasazen DataStandard 2.6 či 2.7 tak se provádí definice způsobu některých parametrových akcí
    /// </summary>
    public enum DataTypeEnum
    { 
        /// <summary>
        /// drawing_2D is 0, so the default value of this type is drawing_2D.
        /// </summary>
        drawing_2D = 0,

        model_3D = 1
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje strukturu zobrazení podřízených objektů
    /// </summary>
    public enum BomStructuredViewLevel 
    {
        /// <summary>
        /// The Description text matches the member name exactly.
        /// </summary>
        [Description("StructuredViewFirstLevelOnly")]
        StructuredViewFirstLevelOnly = 0,

        [Description("StructuredViewAllLevels")]
        StructuredViewAllLevels = 1
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje zda se publikuje BOM ve tvaru strukturovaném anebo prvky
    /// </summary>
    public enum BomViewToExport
    {
        /// <summary>
        /// The Description text is what a reader of the attribute gets. For PARTS_ONLY that text is
        /// "Parts Only", not the member name.
        /// </summary>
        [Description("Structured")]
        STRUCTURED = 0,

        [Description("Parts Only")]
        PARTS_ONLY = 1
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje na jaký typ Inventor formátu se převede zdrojový soubor publikátu
    /// </summary>
    public enum JtVersion 
    {
        /// <summary>
        /// Each value is the version times ten, for example 10.9 gives 109 and 9.5 gives 95. The
        /// Description holds the display label, including any restriction to a product release.
        /// </summary>
        [Description("10.9 (for VAULT 2025 only)")]
        V_109 = 109,

        [Description("10.8 (for VAULT 2024 only)")]
        V_108 = 108,

        [Description("10.7")]
        V_107 = 107,

        [Description("10.6")]
        V_106 = 106,

        [Description("10.5")]
        V_105 = 105,

        [Description("10.4")]
        V_104 = 104,

        [Description("10.3")]
        V_103 = 103,

        [Description("10.2")]
        V_102 = 102,

        [Description("10.1")]
        V_101 = 101,

        [Description("10.0")]
        V_100 = 100,

        [Description("9.5")]
        V_95 = 95,

        [Description("9.4")]
        V_94 = 94,

        [Description("9.3")]
        V_93 = 93,

        [Description("9.2")]
        V_92 = 92,

        [Description("9.1")]
        V_91 = 91,

        [Description("9.0")]
        V_90 = 90,

        [Description("8.2 (for VAULT 2023/2022 only)")]
        V_82 = 82,

        [Description("8.1 (for VAULT 2023/2022 only)")]
        V_81 = 81,

        [Description("8.0 (for VAULT 2023/2022 only)")]
        V_80 = 80
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje typ sturkutry výstupního souboru
    /// </summary>
    public enum JtFileStructure
    {
        /// <summary>
        /// The Description text matches the member name exactly.
        /// </summary>
        [Description("MONOLITHIC")]
        MONOLITHIC = 0,

        [Description("PER_PART")]
        PER_PART = 1,

        [Description("FULL_SHATTER")]
        FULL_SHATTER = 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje obsah generovaného JT souboru
    /// </summary>
    public enum JtOutputFileType 
    {
        /// <summary>
        /// The Description texts differ from the member names, for example "Brep Only" for
        /// BREP_ONLY.
        /// </summary>
        [Description("Brep and Facets")]
        BREP_AND_FACETS = 0,

        [Description("Brep Only")]
        BREP_ONLY = 1,

        [Description("Facets Only")]
        FACETS_ONLY = 2,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje obsah generovaného STL souboru
    /// </summary>
    public enum StlOutputFileType
    {
        /// <summary>
        /// BINARY is 0, so the default value of this type is BINARY.
        /// </summary>
        [Description("Binary")]
        BINARY = 0,

        [Description("ASCII")]
        ASCII = 1
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje obsah generovaného STL souboru
    /// </summary>
    public enum StlResolution 
    {
        /// <summary>
        /// HIGH is 0, so the default value of this type is HIGH.
        /// </summary>
        [Description("High")]
        HIGH = 0,

        [Description("Medium")]
        MEDIUM = 1,

        [Description("Low")]
        LOW = 2,

        [Description("Custom")]
        CUSTOM = 3,

        [Description("Brep")]
        BREP = 4
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje strukturu generovaného STL souboru
    /// </summary>
    public enum StlExportFileStructure
    {    /// <summary>
         /// Creates a single output STL file containing the model data.
         /// </summary>
        [Description("One File")]
        ONE_FILE = 0,

        /// <summary>
        /// Creates one STL file for each part in the exported subassemblies.
        /// </summary>
        [Description("One File per Part Instance")]
        ONE_FILE_PER_PART_INSTANCE = 1
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje písmo a velikost adaptivního textu v Autocad
    /// </summary>
    public enum TextTypeEnum
    {
        /// <summary>
        /// Font is GDT/ISOCP with constant height and don't scaled by its objects properties ScaleText
        /// </summary>
        Iso = 0x00000001,

        /// <summary>
        /// Font is GDT/ISOCP with constant height and scaled by its objects properties ScaleText
        /// </summary>
        IsoProp = 0x00000082,

        /// <summary>
        /// Font is bold with variable height and don't scaled by its objects properties ScaleText
        /// </summary>
        Bold = 0x00000083
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje horizontální a vertikální přizpůsobení textu na základě hodnot v rámci příslušného objektu Inventor
    /// </summary>
    [Flags]
    public enum TextAlignEnum
    {
        /// <summary>
        /// Text je horizontálně s dolním krajem objektu TextBox
        /// </summary>        
        Bottom = 0x00000001,// Or AutoCAD AcAttachmentPoint::acAttachmentPointBottom

        /// <summary>
        /// Text je horizontálně ve středu objektu TextBox
        /// </summary>        
        Middle = 0x00000002,// Or AutoCAD AcAttachmentPoint::acAttachmentPointMiddle

        /// <summary>
        /// Text je horizontálně s horním krajem objektu TextBox
        /// </summary>        
        Top = 0x00000004,// Or AutoCAD AcAttachmentPoint::acAttachmentPointTop

        /// <summary>
        /// Text je vertikálně s levým krajem objektu TextBox
        /// </summary>        
        Left = 0x00000008,// Or AutoCAD AcAttachmentPoint::acAttachmentPointLeft

        /// <summary>
        /// Text je vertikálně  ve středu objektu TextBox
        /// </summary>        
        Center = 0x00000010,// Or AutoCAD AcAttachmentPoint::acAttachmentPointCenter

        /// <summary>
        ///  Text je vertikálně s pravým krajem objektu TextBox
        /// </summary>        
        Right = 0x00000020// Or AutoCAD AcAttachmentPoint::acAttachmentPointRight
    }
    /// <summary>
    /// Left, Center and Right here equal TextAlignEnum.Left, Center and Right (8, 16 and 32), so an
    /// integer cast between the two types keeps the meaning.
    /// </summary>
    [Flags]
    public enum HorizontalTextAlignEnum
    {
        // Graphics See TextAlignEnum values x00008..x00020
        /// <summary>
        /// Text je horizontálně s levým krajem objektu TextBox
        /// </summary>        
        Left = 8,

        /// <summary>
        /// Text je horizontálně ve středu objektu TextBox
        /// </summary>        
        Center = 16,

        /// <summary>
        ///  Text je horizontálně s pravým krajem objektu TextBox
        /// </summary>        
        Right = 32
    }

    /// <summary>
    /// Bottom, Middle and Top here equal TextAlignEnum.Bottom, Middle and Top (1, 2 and 4), so an
    /// integer cast between the two types keeps the meaning.
    /// </summary>
    [Flags]
    public enum VerticalTextAlignEnum
    {
        // graphics  See TextAlignEnum values x00001..x00004
        /// <summary>
        /// Text je vertikálně s dolním krajem objektu TextBox
        /// </summary>        
        Bottom = 0x00000001, // Or AutoCAD AcAttachmentPoint::acAttachmentPoint.Bottom

        /// <summary>
        /// Text je vertikálně ve středu objektu TextBox
        /// </summary>        
        Middle = 0x00000002, // Or AutoCAD AcAttachmentPoint::acAttachmentPoint.Middle

        /// <summary>
        /// Text je vertikálně s horním krajem objektu TextBox
        /// </summary>        
        Top = 0x00000004, // Or AutoCAD AcAttachmentPoint::acAttachmentPoint.Top

    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje směr textové šablony
    /// </summary>
    public enum TextDirection 
    {
        /// <summary>
        /// Zapisuje text zleva doprava
        /// </summary>
        LeftToRight = 0x00000001,

        /// <summary>
        /// Zapisuje text odshora dolů
        /// </summary>
        TopToBottom = 0x00000004

    }

    /// <summary>
    ///  Určuje průběh kontury
    /// </summary>
    //Uses with object KontureRecord
    public enum ContourPositionEnum : int
    { 
        /// <summary>
        ///  Kontura je venkovní
        /// </summary>
        OuterContour = 0x00000000,

        //Contour is interior
        /// <summary>
        ///  Kontura je vnitřní
        /// </summary>
        InnerContour = 0x00000001
    }

    /// <summary>
    ///  Určuje cirkulaci kontury 
    /// </summary>
    public enum ContourCirculationEnum : int
    {
        //Contour is counterclockwise
        /// <summary>
        /// Cirkulace kontury je proti směru hodinových ručiček
        /// </summary>
        CounterClockwise = 1,

        //Contour is clockwise
        /// <summary>
        /// Cirkulace kontury je po směru hodinových ručiček
        /// </summary>
        Clockwise = -1,
    }

    /// <summary>
    ///  Určuje typ kontury
    /// </summary>
    public enum ContourTypeEnum : int
    {
        /// <summary>
        /// Kontura je uzavřená
        /// </summary>
        Closed = 0x00000018,

        /// <summary>
        /// Kontura je otevřená
        /// </summary>
        Opened = 0x00000019
    }

    /// <summary>
    ///  Určuje barvu obrázku
    /// </summary>
    public enum ColorEnum : int
    {
        /// <summary>
        /// barva je černá
        /// </summary>
        Black = 0x000000000,

        /// <summary>
        /// barva je bílá
        /// </summary>
        White = 0x000000001,

        /// <summary>
        /// barva je červená
        /// </summary>
        Red = 0x000000002,

        /// <summary>
        /// barva je žlutá
        /// </summary>
        Yellow = 0x000000003,

        /// <summary>
        /// barva je zelená
        /// </summary>
        Green = 0x000000004,

        /// <summary>
        /// barva je cyan
        /// </summary>
        Cyan = 0x000000005,

        /// <summary>
        /// barva je modrá
        /// </summary>
        Blue = 0x000000006,

        /// <summary>
        /// barva je magenta
        /// </summary>
        Magenta = 0x000000007,

        /// <summary>
        /// barva je šedá
        /// </summary>
        Grey = 0x000000008
    }

    /// <summary>
    ///  Určuje typy linek tvořícího grafickou podstatu objektu Inventor
    /// </summary>
    public enum LineTypeEnum : int
    {
        /// <summary>
        /// Kresba objektu pomocí solid čáry
        /// </summary>
        Solid = 0,

        /// <summary>
        /// Kresba objektu pomocí čárkované čáry
        /// </summary>
        Dashed = 1,

        /// <summary>
        /// Kresba objektu pomocí tečkované čáry
        /// </summary>
        Dotted = 2,

        /// <summary>
        /// Kresba objektu pomocí čerchované čáry
        /// </summary>
        DotDashed = 3,
    }
    //**********************************************************************************************
    /// <summary>
    ///  Defines the Point symbol for Point2d and Point3d objets
    /// </summary>
    public enum PointSymbolEnum : int
    {
        /// <summary>
        /// Plus
        /// </summary>
        Plus = 0,
        /// <summary>
        /// Square
        /// </summary>
        Square = 1,
        /// <summary>
        /// Star
        /// </summary>
        Star = 2,
        /// <summary>
        /// Cross
        /// </summary>
        Cross = 3,
        /// <summary>
        /// Diamond
        /// </summary>
        Diamond = 4,
        /// <summary>
        /// Dot Plus
        /// </summary>
        DotPlus = 5,
        /// <summary>
        /// Filled circle
        /// </summary>
        FilledCircle = 6,
        /// <summary>
        /// Triangle
        /// </summary>
        Triangle = 7,
        /// <summary>
        /// Crossed square
        /// </summary>
        CrossedSquare = 8,
        /// <summary>
        /// Small, unfilled Circle
        /// </summary>
        Circle = 9,
        /// <summary>
        /// Small Dot
        /// </summary>
        Dot = 10,
        /// <summary>
        /// Dotted diamond
        /// </summary>
        DotDiamond = 11,
        /// <summary>
        /// Small, unfilled Dotted square
        /// </summary>
        DotSquare = 12,
        /// <summary>
        /// Large, unfilled Dot
        /// </summary>
        LargeDot = 13
    }
    //**********************************************************************************************
    /// <summary>
    ///  Určuje typy šablon vodoznaků 
    /// </summary>
    public enum WatermarkTypes
    {
        //nastaven není
        NA = 0,

        //použita textová šablona
        Text = 1,

        //použita obrázková šablona
        Picture = 2,
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje orientaci šablon vodoznaků tj zda na výkrese bude vypisován vodorovně, svisle anebo  diagonalně
    /// </summary>
    public enum WatermarkLocationTypes
    { 
        //nastaveno není
        NA = 0,

        // šablona je umístěna vodorovně
        Horizontal = 1,

        // šablona je umístěna svisle
        Vertical = 2,

        // šablona je zcela mimo vodorovný a svislý směr
        Diagonal = 4,

        // lze zvolit vlastní umístění v bodě i velikost( pouze pro výkresy formátu A4 a A3)
        SpecificLocation = 8
    }

    //**********************************************************************************************
    /// <summary>
    ///  Určuje úroveň publikování asociací zdrojového objektu
    /// </summary>
    public enum AssociationLevels
    { 
        //asociace i podřízené nejsou publikovány
        NoAssociations = 0,

        // jsou zpublikovány pouze objekty které referuje zdrojový objekt
        OneLevel =1,

        //je zpublikovány jak objekty,které referují na zdrojový objekt,tak asocaisovaný objekt s pdrojovým objektem
        AllLevels = 2
    }

    //**********************************************************************************************
    /// <summary>
    ///  Določuje do jakého stavu bude konfigurace nastavena v závislosti na hodnotu konfigurace
    /// </summary>
    public enum ConfigurationStates
    {
        /// <summary>
        /// konfigurace slouží pro vyhledání hodnot v definovaném rejstříku
        /// </summary>
        OnlyForFindingAndView = 0,

        /// <summary>
        /// konfigurace je neplatná
        /// </summary>
        Incomplete = 1,

        /// <summary>
        /// konfigurace splňuje podmínku publikování
        /// </summary>
        Publishable = 2,

        /// <summary>
        /// konfigurace je platná a splňuje podmínky jobu
        /// </summary>
        PublishableByJobParameters = 3
    }

    //**********************************************************************************************
    public enum AddingEntitiesTypes
    {
        /// <summary>
        /// The values 1, 2 and 4 are separate bits, so they can be combined with bitwise OR and
        /// tested one at a time.
        /// </summary>
        NA = 0,
        AddEntities = 1,
        RelatedEntities = 2,
        EntitiesAttachments = 4,
    }

    //**********************************************************************************************
    public enum AutoCadDwgSupportVersions
    {
        /// <summary>
        /// The values fall into separate ranges: am versions from 1 to 37, R14 and ac versions from
        /// 100 to 112, and DXF versions from 1000 to 1120. The range of a value shows its family.
        /// The am versions step by 2 up to am2024 = 36, then am2025 is 37.
        /// </summary>
        NA = 0,
        am6 = 1,
        am2004 = 2,
        am2005 = 4,
        am2006 = 6,
        am2007 = 8,
        am2008 = 10,
        am2009 = 12,
        am2010 = 14,
        am2011 = 16,
        am2012 = 18,
        am2013 = 20,
        am2014 = 22,
        am2015 = 24,
        am2016 = 26,
        am2018 = 28,
        am2021 = 30,
        am2022 = 32,
        am2023 = 34,
        am2024 = 36,
        am2025 = 37,
        /// <summary>
        /// The R14 and ac members start at 100, which keeps them apart from the am range.
        /// </summary>
        R14 = 100,
        ac2000 = 102,
        ac2004 = 104,
        ac2007 = 106,
        ac2010 = 108,
        ac2013 = 110,
        ac2018 = 112,
        /// <summary>
        /// The DXF members start at 1000, which keeps them apart from the two ranges above.
        /// </summary>
        DXF_V_R12 = 1000,
        DXF_V_2000 = 1020,
        DXF_V_2004 = 1040,
        DXF_V_2007 = 1060,
        DXF_V_2010 = 1080,
        DXF_V_2013 = 1100,
        DXF_V_2018 = 1120,
    }

    //**********************************************************************************************
    public enum AutoCadPublishRanges
    {
        /// <summary>
        /// The values 1, 2, 4 and 8 are separate bits.
        /// </summary>
        NA = 0,
        All = 1,
        Model = 2,
        Layouts = 4,
        CustomLayoutSelection = 8,
    }

    //**********************************************************************************************
    public enum AutoCadPublishingApplications
    {
        /// <summary>
        /// NA is 0, so the default value means no application is chosen.
        /// </summary>
        NA = 0,
        AutoCad = 1,
        AcCoreConsole = 2,
        TrueViewCoreConsole = 3,
    }

    //**********************************************************************************************
    public enum BehaviorAssignmentTypes
    {
        /// <summary>
        /// The numbers start at 1 and NA is 100, so default(BehaviorAssignmentTypes) is 0 and
        /// matches no named member.
        /// </summary>
        Default = 1,
        Assignable = 2,
        Disabled = 3,
        NA = 100,
    }

    //**********************************************************************************************
    public enum BendMethodEnum
    {
        /// <summary>
        /// Freibiegen is 0, so the default value of this type is Freibiegen.
        /// </summary>
        Freibiegen = 0,
        Praegen = 1,
        DreiPunkt_Biegen = 2,
    }

    //**********************************************************************************************
    public enum BendTechnicEnum
    {
        /// <summary>
        /// The numbers have gaps (no 2 or 4), so a value cast from an integer may not be a named
        /// member.
        /// </summary>
        Normalkanten = 0,
        Vor_Nachkanten = 1,
        Zudruecken = 3,
        Halbgesenk = 5,
        Gesenk = 6,
    }

    //**********************************************************************************************
    public enum BendTypeEnum
    {
        /// <summary>
        /// The numbers have gaps (no 3 or 5), so a value cast from an integer may not be a named
        /// member.
        /// </summary>
        Normkantung = 0,
        Falzung = 1,
        Wellenbiegung = 2,
        Bumbing = 4,
        Z_Biegung = 6,
        U_Biegung = 7,
        V_Biegung = 8,
    }

    //**********************************************************************************************
    public enum BomOutputFileType
    {
        /// <summary>
        /// CSV is 0, so the default value of this type is CSV.
        /// </summary>
        [Description("CSV")]
        CSV = 0,

        [Description("XML")]
        XML = 1,
    }

    //**********************************************************************************************
    public enum BomPropertyType
    {
        [Description("BomPropertyType")]
        InventorProperty = 0,
        /// <summary>
        /// Only InventorProperty carries a Description, so Description lookups on the other members
        /// find no attribute.
        /// </summary>
        VaultProperty = 1,
        BomProperty = 2,
    }

    //**********************************************************************************************
    public enum BooleanPropertyConditions
    {
        /// <summary>
        /// The only member is 1, so the default value 0 of this type is not a named condition.
        /// </summary>
        Is = 1,
    }

    //**********************************************************************************************
    public enum BooleanValues
    {
        /// <summary>
        /// True is 1 and False is 2, so casting a bool or 0 does not give a named member.
        /// Conversion has to go by name or by an explicit mapping.
        /// </summary>
        True = 1,
        False = 2,
    }

    //**********************************************************************************************
    public enum ConfigTypes
    {
        /// <summary>
        /// SingleSite is 0, so the default value of this type is SingleSite.
        /// </summary>
        SingleSite = 0,
        MultiSite = 1,
    }

    //**********************************************************************************************
    public enum CustomProcessEventTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no event type is chosen.
        /// </summary>
        NA = 0,
        AfterPublishing = 1,
        AfterCopiedToTargetFolder = 2,
    }

    //**********************************************************************************************
    public enum CustomProcessTypes
    {
        /// <summary>
        /// The values 1, 2, 4, 8 and 16 are separate bits, so process types can be combined with
        /// bitwise OR.
        /// </summary>
        NA = 0,
        PreProcessApplication = 1,
        ApplicationProcess = 2,
        PostProcessApplication = 4,
        PreProcessJob = 8,
        PostProcessJob = 16,
        UpdateSequenceNumber = 32,
    }

    //**********************************************************************************************
    public enum DateFormats
    {
        /// <summary>
        /// The numbers skip 24 and 29, so those integers do not map to a format.
        /// </summary>
        NA = 0,
        NotFormated = 1,
        YYYYMMDD = 2,
        YYYYspaceMMspaceDD = 3,
        YYYYhyphenMMhyphenDD = 4,
        YYYY_MM_DD = 5,
        YYYYMM = 6,
        YYYYspaceMM = 7,
        YYYYhyphenMM = 8,
        YYYY_MM = 9,
        YYMMDD = 10,
        YYspaceMMspaceDD = 11,
        YYhyphenMMhyphenDD = 12,
        YY_MM_DD = 13,
        YYMM = 14,
        YYspaceMM = 15,
        YYhyphenMM = 16,
        YY_MM = 17,
        YYYY = 18,
        YY = 19,
        DDMMYYYY = 20,
        DDspaceMMspaceYYYY = 21,
        DDhyphenMMhyphenYYYY = 22,
        DD_MM_YYYY = 23,
        /// <summary>
        /// The numbering jumps from 23 to 25 here.
        /// </summary>
        DDMMYY = 25,
        DDspaceMMspaceYY = 26,
        DDhyphenMMhyphenYY = 27,
        DD_MM_YY = 28,
        /// <summary>
        /// The numbering jumps from 28 to 30 here.
        /// </summary>
        ShortDate = 30,
        LongDate = 31,
        ShortDateAndShortTime = 32,
        LongDateAndShortTime = 33,
        ShortDateAndLongTime = 34,
        LongDateAndLongTime = 35,
    }

    //**********************************************************************************************
    public enum DatePropertyConditions
    {
        /// <summary>
        /// The values are separate bits from 1 to 32. Is is 1 here, while
        /// NumberPropertyConditions.Is is 0, so conditions move between the two types by name, not
        /// by number.
        /// </summary>
        Is = 1,
        IsNot = 2,
        LessThanOrEqual = 4,
        GreaterThanOrEqual = 8,
        LessThan = 16,
        GreaterThan = 32,
    }

    //**********************************************************************************************
    public enum EntityClassIds
    {
        /// <summary>
        /// The values 1, 2, 4, 8 and 16 are separate bits. NA is 0.
        /// </summary>
        NA = 0,
        File = 1,
        Folder = 2,
        Item = 4,
        ChangeOrder = 8,
        CustomEntity = 16,
        ChangeRequest = 32,
        Customer = 64,
        Project = 128,
        TaskClass = 256,
        Category = 512,
        Job = 1024,
        Keywords = 2048,
        Unsecure = 4096,
        ProjectFolder = 8192,
        EngineeringModel = 16384,
        SavedSearch = 32768,
        Command = 65536,
        Document = 131072,
        DesignData = 262144,
        FileAssociation = 524288,
        User = 1048576,
        Server = 2097152,
        Link = 4194304,
        Exported = 8388608,
        ExportedSheet = 16777216,
        Romp = 33554432,
        Attachment = 67108864,
        ItemBomStructure = 134217728,
        ItemBomRel = 268435456,
        Custom = 536870912,
    }

    //**********************************************************************************************
    public enum FileIdTypes
    {
        /// <summary>
        /// The numbers start at 1, so the default value 0 is neither id type.
        /// </summary>
        IterationId = 1,
        MasterId = 2,
    }

    //**********************************************************************************************
    public enum GeoPublishSettingsTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no settings type is chosen.
        /// </summary>
        NA = 0,
        iLogicScript = 1,
        Configuration = 2,
    }

    //**********************************************************************************************
    public enum InventorViewTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no view is chosen.
        /// </summary>
        NA = 0,
        Iso = 1,
        Front = 2,
        Top = 3,
        Bottom = 4,
        Back = 5,
        Left = 6,
        Right = 7,
    }

    //**********************************************************************************************
    public enum ItemFileLinks
    {
        /// <summary>
        /// Every member except NA is a separate bit from 1 to 64, so links can be combined with
        /// bitwise OR.
        /// </summary>
        NA = 0,
        Primary = 1,
        PrimarySub = 2,
        Secondary = 4,
        SecondarySub = 8,
        StandardComponent = 16,
        Tertiary = 32,
        Attachment = 64,
    }

    //**********************************************************************************************
    public enum ListPropertyConditions
    {
        /// <summary>
        /// Is is 1 here, while NumberPropertyConditions.Is is 0.
        /// </summary>
        Is = 1,
        IsNot = 2,
    }

    //**********************************************************************************************
    public enum MachiningMethod
    {
        /// <summary>
        /// Laser is 0, so the default value of this type is Laser.
        /// </summary>
        Laser = 0,
        Stranzen = 1,
    }

    //**********************************************************************************************
    public enum MeasuringUnits
    {
        /// <summary>
        /// NA is 0, so the default value means no unit is chosen.
        /// </summary>
        NA = 0,
        Millimeters = 1,
        Inches = 2,
    }

    //**********************************************************************************************
    public enum NumberPropertyConditions
    {
        /// <summary>
        /// The numbers here run 0 to 5 in sequence, unlike DatePropertyConditions, which uses bits
        /// starting at 1. The same member name has a different number in each type.
        /// </summary>
        Is = 0,
        IsNot = 1,
        LessThanOrEqual = 2,
        GreaterThanOrEqual = 3,
        LessThan = 4,
        GreaterThan = 5,
    }

    //**********************************************************************************************
    public enum PackAndGoPackageTypes
    {
        /// <summary>
        /// The numbers start at 1, so the default value 0 is neither package type.
        /// </summary>
        UncompressedPackage = 1,
        ZipPackage = 2,
    }

    //**********************************************************************************************
    public enum Permissions
    {
        /// <summary>
        /// The numbers have gaps and jump from 126 to 201, so integers between named values do not
        /// map to a permission. Existing numbers must stay as they are.
        /// </summary>
        FolderCreate = 1,
        FolderDelete = 2,
        FolderRead = 3,
        FileCreate = 4,
        FileDeleteConditional = 5,
        FileRead = 6,
        FileCheckOut = 8,
        FileUndoCheckOutCurrentUser = 9,
        FileCheckIn = 10,
        FileRename = 11,
        FolderRename = 12,
        FileDeleteUnconditional = 13,
        FileUndoCheckOutAllUsers = 17,
        FileMove = 19,
        FilePromote = 20,
        ItemCreate = 22,
        ItemRead = 23,
        ItemEdit = 24,
        ItemChangeItemNumber = 27,
        ItemAdministerItemNumber = 34,
        FileVersionDeleteConditional = 35,
        FileVersionDeleteUnconditional = 36,
        FileDependencyUpdate = 37,
        UserCreate = 39,
        UserRead = 41,
        UserUpdate = 42,
        UserAssignRole = 43,
        FileDependencyAdd = 44,
        FileDependencyDelete = 45,
        VaultCreate = 46,
        VaultDelete = 47,
        VaultAttach = 48,
        VaultDetach = 49,
        PurgeFiles = 51,
        PurgeSetOptions = 52,
        PurgeGetOptions = 53,
        ManageRoles = 54,
        PropertiesRebuildIndex = 60,
        VaultBackup = 62,
        VaultRestore = 63,
        ERPImport = 64,
        ERPExport = 65,
        LibraryInfoUpdate = 69,
        ContentPublish = 72,
        ContentCategoryAdd = 73,
        ContentCategoryDelete = 74,
        ContentCategoryUpdate = 75,
        VaultOptionsSet = 76,
        VaultOptionsGet = 77,
        LabelRead = 78,
        LabelCreate = 79,
        LabelDelete = 80,
        AdminUserUpdate = 81,
        AdminUserRead = 82,
        ChangeOrderEdit = 83,
        ChangeOrderParticipate = 84,
        ChangeOrderRoutingCreate = 85,
        ChangeOrderRoutingEdit = 86,
        ChangeOrderAdministerNumber = 87,
        ItemDeleteConditional = 89,
        ForumRead = 90,
        ItemAdministerUnitOfMeasure = 91,
        ChangeOrderRead = 92,
        ChangeOrderCreate = 93,
        LibraryCreate = 96,
        LibraryDelete = 97,
        LibraryAttach = 98,
        LibraryDetach = 99,
        ACLRead = 102,
        ACLWrite = 103,
        FileStatusOverride = 104,
        AdministerDWFWatermarkDefinitions = 105,
        AccessCloakedEntities = 106,
        VaultSite = 107,
        VaultMigrate = 108,
        LibraryMigrate = 109,
        RemoteSite = 110,
        ManageSite = 111,
        FileNamingSchemeUpdate = 112,
        OverrideRestrictLifeCycleStateChangeToChangeOrder = 113,
        ChangeOrderDeleteUnconditional = 114,
        VaultDefragment = 115,
        LibraryDefragment = 116,
        ItemPurge = 117,
        JobQueueRead = 118,
        JobQueueAdd = 119,
        JobQueueReserve = 120,
        JobQueueDelete = 121,
        FileChangeFileNumber = 122,
        FileAdministerFileNumber = 123,
        FileModifyDesignVisualizationAttachment = 124,
        JobQueueEnable = 125,
        FileBOMRead = 126,
        /// <summary>
        /// The numbering continues at 201 after 126.
        /// </summary>
        FileAddRemoveUserDefinedProperty = 201,
        FileChangeLifeCycleState = 202,
        FileChangeLifeCycleDefinition = 203,
        FileChangeRevision = 204,
        FileChangeRevisionScheme = 205,
        FileChangeCategory = 206,
        ManageBehaviorDefinition = 207,
        ReadBehaviorDefinition = 208,
        ManagePropertyDefinition = 209,
        ManageWorkgroup = 210,
        TransferAdminOwnership = 211,
        TransferEntityOwnership = 212,
        LinkRead = 213,
        LinkCreate = 214,
        LinkDelete = 215,
        FolderEditUserDefinedProperty = 216,
        FolderAddRemoveUserDefinedProperty = 217,
        FolderChangeCategory = 218,
        ItemAddRemoveUserDefinedProperty = 219,
        HistoryImport = 221,
        ChangeOrderRestrictedChange = 222,
        ItemDeleteUnconditional = 223,
        LinkMove = 224,
        CustomEntityRead = 225,
        CustomEntityCreate = 226,
        FolderChangeLifeCycleState = 227,
        FolderChangeLifeCycleDefinition = 228,
        CustomEntityDeleteConditional = 229,
        CustomEntityDeleteUnconditional = 230,
        CustomEntityManageDefinitions = 231,
        CustomEntityChangeCategory = 233,
        CustomEntityRename = 234,
        CustomEntityEditUserDefinedProperty = 236,
        CustomEntityAddRemoveUserDefinedProperty = 237,
        CustomEntityChangeLifeCycleState = 238,
        CustomEntityChangeLifeCycleDefinition = 239,
        ItemChangeCategory = 240,
        ItemChangeRevision = 241,
        ItemChangeRevisionScheme = 242,
        ItemChangeLifeCycleState = 243,
        ItemChangeLifeCycleDefinition = 244,
        ItemVersionDelete = 245,
        ItemRollbackLifeCycleState = 246,
        FileGetRollbackLifecycleTarget = 247,
        FileRollbackLifecycleState = 248,
        FileBOMUpdate = 249,
        LinkEditUserDefinedProperty = 250,
        LinkAddRemoveUserDefinedProperty = 251,
        ChangeOrderDeleteConditional = 252,
        EntityAttributesGet = 253,
        EntityAttributesSet = 254,
    }

    //**********************************************************************************************
    public enum PropertyTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no property type is chosen.
        /// </summary>
        NA = 0,
        String = 1,
        Number = 2,
        Date = 3,
        Boolean = 4,
        List = 5,
    }

    //**********************************************************************************************
    public enum PublishToVaultFilesAttachmentsTypes
    {
        /// <summary>
        /// Apart from DoNotAttached = 0, each value is a separate bit from 1 to 16.
        /// </summary>
        DoNotAttached = 0,
        HiddenFile = 1,
        CheckInAsFileVisualAttachment = 2,
        CheckInAsHiddenFileVisualAttachment = 4,
        StandardAttachment = 8,
        HiddenAttachment = 16,
    }

    //**********************************************************************************************
    public enum PublishToVaultItemAttachmentsTypes
    {
        /// <summary>
        /// Apart from DoNotAttached = 0, each value is a separate bit (2, 4 and 8). There is no
        /// member with value 1.
        /// </summary>
        DoNotAttached = 0,
        Secondary = 2,
        Tertiary = 4,
        Attachment = 8,
    }

    //**********************************************************************************************
    public enum PublishToVaultTargetPathTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no path type is chosen.
        /// </summary>
        NA = 0,
        ToTheSameFolder = 1,
        FolderSelection = 2,
    }

    //**********************************************************************************************
    public enum Results
    {
        /// <summary>
        /// The numbers rise with severity (Success &lt; Info &lt; Warning &lt; Error), and each
        /// non-zero value is a separate bit.
        /// </summary>
        Success = 0,
        Info = 2,
        Warning = 4,
        Error = 8,
    }

    //**********************************************************************************************
    public enum StepApplicationProtocol
    {
        /// <summary>
        /// The numbers start at 2 and skip 3, so the default value 0 and the value 3 are not named
        /// protocols.
        /// </summary>
        DraftDriven = 2,
        AutomaticDesignDIS = 4,
        AutomaticDesignIS = 5,
    }

    //**********************************************************************************************
    public enum StlExportUnits
    {
        /// <summary>
        /// The numbers start at 1, so the default value 0 of this type is not a named unit.
        /// </summary>
        [Description("Source Unit")]
        SOURCE_UNIT = 1,

        [Description("Inch")]
        INCH = 2,

        [Description("Foot")]
        FOOT = 3,

        [Description("Centimeter")]
        CENTIMETER = 4,

        [Description("Milimeter")]
        MILLIMETER = 5,

        [Description("Meter")]
        METER = 6,

        [Description("Micron")]
        MICRON = 7,
    }

    //**********************************************************************************************
    public enum StringPropertyConditions
    {
        /// <summary>
        /// Contains is 0, so the default value of this type is Contains.
        /// </summary>
        Contains = 0,
        DoesNotContain = 1,
        StarsWith = 2,
        DoesNotStartWith = 3,
        EndWith = 4,
        DoesNotEndWith = 5,
        IsEmpty = 6,
        IsNotEmpty = 7,
        Is = 8,
        IsNot = 9,
    }

    //**********************************************************************************************
    public enum SupportedLanguages
    {
        /// <summary>
        /// The non-zero values are Windows locale identifiers, for example 1033 for English (United
        /// States) and 1029 for Czech. ByDefautl is 0 and is not a locale.
        /// </summary>
        ByDefautl = 0,
        Cz = 1029,
        En = 1033,
        Es = 1034,
        Fr = 1036,
        Pl = 1045,
    }

    //**********************************************************************************************
    public enum SynchronizationOrSetItemPermitionTypes
    {
        /// <summary>
        /// SynchronizationByCategoryLifecycleRevision is 0, so it is the default value of this
        /// type.
        /// </summary>
        SynchronizationByCategoryLifecycleRevision = 0,
        SetItemPermission = 1,
    }

    //**********************************************************************************************
    public enum UpdateInventorDocumentTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no update mode is chosen.
        /// </summary>
        NA = 0,
        UpdateDocuments = 1,
        DeferUpdate = 2,
    }

    //**********************************************************************************************
    public enum VaultMenuSelectionTypeIds
    {
        /// <summary>
        /// FileContextMenu is 0, so the default value of this type is FileContextMenu.
        /// </summary>
        FileContextMenu = 0,
        FolderContextMenu = 1,
        ItemContextMenu = 2,
        ChangeOrderContextMenu = 3,
        ActionsMenu = 4,
        ToolsMenu = 5,
    }

    //**********************************************************************************************
    public enum VaultProductTypes
    {
        /// <summary>
        /// NA is 0, so the default value means no product type is chosen.
        /// </summary>
        NA = 0,
        Workgroup = 1,
        Professional = 2,
    }
}
