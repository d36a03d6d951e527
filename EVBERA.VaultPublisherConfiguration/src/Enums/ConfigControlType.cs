#region topic description
//
// Připojí námi používané výčtové typy k objektům Inventor.
//
// Umožní standardní, výčet jehož prvky jsou zobrazeny v ListBox popř.
// jiném GUI komponentu.
//
#endregion
namespace EVBERA.VaultPublisherConfiguration.Enums
{
    //**********************************************************************************************
    /// <summary>
    ///  Určuje v jaké oblasti konfigurace se uživatel nachází
    /// </summary>
    public enum ConfigControlType
    {
        /// <summary>
        /// The values are plain integers without the Flags attribute. Changing a number changes the
        /// meaning of any value already stored as that number.
        /// </summary>
        General = 0,
        EntityType = 1,
        PackAndGo = 2,
        PublisherJobs = 4,
        Behaviours = 8,
    }
}
