namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using EVBERA.VaultPublisherConfiguration.Enums;

/// <summary>
/// The Jt version combobox.
/// </summary>
public class JtVersionEnumComboBox : EnumComboBox2<JtVersion>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="JtVersionEnumComboBox"/> class.
    /// </summary>
    public JtVersionEnumComboBox()
        : base()
    {
    }
}

/// <summary>
/// The Jt file structure combobox.
/// </summary>
public class JtJtFileStructureEnumComboBox : EnumComboBox2<JtFileStructure>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="JtJtFileStructureEnumComboBox"/> class.
    /// </summary>
    public JtJtFileStructureEnumComboBox()
        : base()
    {
    }
}
