namespace InventorApprentice
{
    // The Inventor Apprentice server members that InventorApprenticeServices calls, declared from
    // those callers; the Apprentice server (or its stand-in) provides them.

    public interface ApprenticeServerComponent : ApprenticeServer
    {
    }

    public interface ApprenticeServerDocument
    {
        string FullFileName { get; }
        ComponentDefinition ComponentDefinition { get; }
        PropertySets PropertySets { get; }
        void Close();
    }

    public interface ApprenticeServerDrawingDocument : ApprenticeServerDocument
    {
        Sheets Sheets { get; }
    }

    public interface ComponentDefinition
    {
        ObjectTypeEnum Type { get; }
    }

    public interface PropertySets
    {
        PropertySet this[object index] { get; }
    }

    public interface PropertySet
    {
        Property this[object index] { get; }
    }

    public interface Property
    {
        object Value { get; }
    }

    /// <summary>
    /// The drawing's sheets, indexed from 1.
    /// </summary>
    public interface Sheets
    {
        int Count { get; }
        Sheet this[object index] { get; }
    }

    public interface Sheet
    {
        string Name { get; }
        bool ExcludeFromCount { get; }
        bool ExcludeFromPrinting { get; }
    }

    public enum ObjectTypeEnum
    {
        kSheetMetalComponentDefinitionObject,
        kPartComponentDefinitionObject,
        kAssemblyComponentDefinitionObject
    }
}
