/*
 * Edits one watermark setting as either a text watermark or a picture watermark. It holds one
 * child editor for each kind and shows only the editor picked in the type combobox, in the third
 * row of the layout table. Construction builds both editors from the edited configuration, fills
 * the type list, then copies saved values into the controls, while designer event handlers keep
 * the Enable flag, the selected type and the visible editor in step. The paper format list lives
 * in the shared Config: editors report changes through FormatsChanged, and the list is pushed back
 * into an editor each time it is shown. GetValues and ValidateValues both hand off to the editor
 * matching the selected type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
  /// <summary>Представляет управляющий элемент редактирования настроек вотермарок.</summary>
  public partial class WatermarksDefinitionControl : BaseConfigControl
  {
    #region Constructors
    /// <summary>Конструктор класса.</summary>
    public WatermarksDefinitionControl(PublisherConfigurationCore vpcCore, WatermarkConfiguration config,
      EntityClassIds entityClassId, IWatermarkConfiguration editedConfiguration = null) : base(vpcCore)
    {
      // EditedConfiguration must be assigned before InitializeComponents, because the child
      // editors are built from it there; UpdateValuesBySaveConfig runs last so it can override the
      // defaults that initialization selects.
      Config = config;
      EntityClassId = entityClassId;
      EditedConfiguration = editedConfiguration;
      InitializeComponents();
      UpdateValuesBySaveConfig();
    }
    #endregion

    #region Methods
    /// <summary>Метод инициализирует объекты управляющих элементов, добавленных в конструкторе окна.</summary>
    private void InitializeComponents()
    {
      try
      {
        // Creating the designer controls also wires the checkbox and combobox handlers, so the
        // assignments below already raise those events.
        InitializeComponent();

        DisplayName = Properties.Resources.WatermarkSettingControl;

        BaseControl = this;
        // A null configuration is replaced so that Config.Formats can be read below and later in
        // GetWatermarkSettingControl.
        if (Config == null) Config = new WatermarkConfiguration();

        // Only the editor whose type matches the edited configuration receives it; the other
        // starts from a fresh default, e.g. an edited text watermark leaves the picture editor
        // with a new WatermarkPictureConfiguration. Both editors start from the same
        // Config.Formats.
        WatermarkPictureSettingCtrl = new WatermarkPictureSettingControl(VPCCore,
                (EditedConfiguration as WatermarkPictureConfiguration) ?? new WatermarkPictureConfiguration(),
                   Config.Formats) { Padding = new Padding(0), Margin = new Padding(0) };
        WatermarkPictureSettingCtrl.FormatsChanged += FormatsChanged;

        WatermarkTextSettingCtrl = new WatermarkTextSettingControl(VPCCore,
                (EditedConfiguration as WatermarkTextConfiguration) ?? new WatermarkTextConfiguration(),
                   Config.Formats, EntityClassId) { Padding = new Padding(0), Margin = new Padding(0) };
        WatermarkTextSettingCtrl.FormatsChanged += FormatsChanged;

        ConfigurationControls = new List<IConfigControl> { WatermarkPictureSettingCtrl, WatermarkTextSettingCtrl };

        // Setting Checked raises CheckedChanged when the value changes, which copies it into
        // Enable and enables the type group.
        chbEnable.Checked = true;

        // This must follow the creation of both editors, since selecting the first type raises
        // SelectedIndexChanged, which places the matching editor into the layout.
        InitializeWatermarkTypesCombobox();
      }
      catch (Exception ex)
      {
        // Failures are shown to the user rather than thrown, so the constructor still goes on to
        // UpdateValuesBySaveConfig with whatever was initialized.
        Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents,
                   DisplayName, ex.Message), "", MessageBoxButtons.OK);
      }
    }

    /// <summary>Метод добавляет значения напротив меток <see cref="lbWatermarkType"/> из <see cref="WatermarkTypes"/>.</summary>
    private void InitializeWatermarkTypesCombobox()
    {
      try
      {
        if (VPCCore == null) return;

        // Items are the type descriptions as strings; the combobox handler turns the selected
        // string back into a WatermarkTypes value.
        cbWatermarkType.Items.AddRange(VPCCore.Utils.WatermarksTypes.ToArray());

        // Selecting index 0 fires the combobox handler, so a new setting opens with the first
        // listed type already shown; with an empty list no editor is shown.
        if (cbWatermarkType.Items.Count > 0) cbWatermarkType.SelectedIndex = 0;
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format(Properties.Resources.UnableSetValueInWatermarkTypesCombobox,
          GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
      }
    }

    /// <summary>Метод записывает ранее сохраненные пользователем значения в управляющие элементы.</summary>
    public sealed override void UpdateValuesBySaveConfig()
    {
      try
      {
        // With no saved configuration the defaults from initialization stay: enabled, with the
        // first type shown.
        if (EditedConfiguration == null) return;

        chbEnable.Checked = EditedConfiguration.Enable;
        // The field is set directly as well as through the combobox handler, which runs only when
        // the selected index actually changes.
        SelectedWatermarkType = EditedConfiguration.WatermarkType;
        // The item is matched by description string, the same form in which items were added; a
        // change of index raises the handler that swaps the visible editor.
        cbWatermarkType.SelectedItem = EditedConfiguration.WatermarkType.GetDescription();
      }
      catch (Exception ex)
      {
        Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig,
      GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
      }
    }

    /// <summary>Метод возвращает <see cref="object"/> параметров вотермарки.</summary>
    /// <returns>Возвращает <see cref="object"/> параметров вотермарки.</returns>
    public sealed override object GetValues()
    {
      try
      {
        IWatermarkConfiguration watermarkConfiguration = null;

        // Only the editor for the selected type is asked for values; NA or any unlisted type
        // throws, and the catch wraps that with this control's name and method.
        switch (SelectedWatermarkType)
        {
          case WatermarkTypes.Text:
            watermarkConfiguration = WatermarkTextSettingCtrl.GetValues() as IWatermarkConfiguration;
            break;
          case WatermarkTypes.Picture:
            watermarkConfiguration = WatermarkPictureSettingCtrl.GetValues() as IWatermarkConfiguration;
            break;
          case WatermarkTypes.NA:
          default:
            throw new ArgumentOutOfRangeException();
        }

        // The enable flag belongs to this control, not to the child editors, so it is stamped onto
        // what they return; a result that does not implement IWatermarkConfiguration comes back as
        // null and is left unstamped.
        if (watermarkConfiguration != null) watermarkConfiguration.Enable = Enable;

        return watermarkConfiguration;
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
      }
    }

    /// <summary>Метод загружает текста в управляющие элементы для окна.</summary>
    /// <param name="sender">Объект.</param>
    /// <param name="e">Аргументы.</param>
    private void LoadControl(object sender, EventArgs e)
    {
      try
      {
        // Tooltips are attached when the control loads; an error is shown with the display name as
        // the caption.
        SetTextInControl();
      }
      catch (Exception ex)
      {
        Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
      }
    }

    /// <summary>Метод возникает при нажатии или при программном изменении параметра чекбокса включения вотермарки.</summary>
    /// <param name="sender">Объект.</param>
    /// <param name="e">Аргументы.</param>
    private void CheckBoxEnable_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // Enable is the value GetValues copies into the result, so it has to follow the checkbox
        // here.
        Enable = chbEnable.Checked;

        SetWatermarkControl();
      }
      catch (Exception ex)
      {
        Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringChangeValueOfMessage,
    chbEnable.Text, ex.Message), "", MessageBoxButtons.OK);
      }
    }

    /// <summary>Метод возникает при выборе типа вотермарки из выпадающего списка.</summary>
    /// <param name="sender">Объект.</param>
    /// <param name="e">Аргументы.</param>
    private void ComboBoxWatermarkType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // A negative index means nothing is selected, for example after the items are cleared, so
        // there is no type to parse.
        if (cbWatermarkType.SelectedIndex < 0) return;

        SelectedWatermarkType = cbWatermarkType.SelectedItem.ToString().ToWatermarkTypes();

        // The previous editor is removed first so that only one editor occupies row 2, below the
        // enable group in row 0 and the type group in row 1.
        if (SelectedWatermarkSettingCtrl != null) tlpMain.Controls.Remove(SelectedWatermarkSettingCtrl);

        SelectedWatermarkSettingCtrl = GetWatermarkSettingControl(SelectedWatermarkType);

        // A type with no editor, such as NA, yields null, leaving row 2 empty and
        // SelectedWatermarkSettingCtrl null.
        if (SelectedWatermarkSettingCtrl == null) return;

        var setting = SelectedWatermarkSettingCtrl;
        setting.Dock = DockStyle.Fill;
        tlpMain.Controls.Add(setting, 0, 2);
      }
      catch (Exception ex)
      {
        Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringChangeValueOfMessage,
    lbWatermarkType.Text, ex.Message), "", MessageBoxButtons.OK);
      }
    }

    /// <summary>Метод возникает после изменения списка форматов в вотермарках.</summary>
    /// <param name="sender">Объект.</param>
    /// <param name="e">Аргументы.</param>
    private void FormatsChanged(object sender, EventArgs e)
    {
      // The sender is the new format list itself, not the editor; any other sender is ignored.
      // Replacing Config.Formats is what lets the other editor pick up the change when it is next
      // shown.
      if (sender is List<PaperFormat> formats)
      {
        Config.Formats = formats;
      }
    }

    /// <summary>Метод возвращает типа контрола, в зависимости от типа вотермарки.</summary>
    /// <param name="selectedWatermarkType">Тип вотермарки.</param>
    /// <returns>Возвращает контрола, в зависимости от типа вотермарки.</returns>
    private BaseConfigControl GetWatermarkSettingControl(WatermarkTypes selectedWatermarkType)
    {
      BaseConfigControl baseConfigControl = null;
      try
      {
        switch (selectedWatermarkType)
        {
          case WatermarkTypes.Text:
            // Pushing the shared format list before returning the editor brings in changes made in
            // the other editor.
            WatermarkTextSettingCtrl.UpdateFormats(Config.Formats);
            baseConfigControl = WatermarkTextSettingCtrl;
            break;
          case WatermarkTypes.Picture:
            WatermarkPictureSettingCtrl.UpdateFormats(Config.Formats);
            baseConfigControl = WatermarkPictureSettingCtrl;
            break;
        }

        return baseConfigControl;
      }
      catch (Exception ex)
      {
        throw new Exception($"{GetType().Name}/{System.Reflection.MethodBase.GetCurrentMethod().Name}:\r\n{ex.Message}");
      }
    }

    /// <summary>Метод загружает текста в надписи и всплывающие подсказки.</summary>
    private void SetTextInControl()
    {
      try
      {
        VPCCore.ToolTips.SetToolTip(chbEnable, Properties.Resources.EnablingWatermarkConfiguration);
        VPCCore.ToolTips.SetToolTip(cbWatermarkType, Properties.Resources.SelectOneTypeForWatermark);
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format(Properties.Resources.ErrorWhileSettingTextsInThe,
                   GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
      }
    }

    /// <summary>Метод проверяет корректность указанных значений.</summary>
    /// <returns>Возвращает <see langword="true"/>, если значения прошли проверку; в противном случае - <see langword="false"/>.</returns>
    public sealed override bool ValidateValues()
    {
      try
      {
        // Results are rebuilt on each call, so messages from a previously selected type do not
        // linger.
        ResultItems.Clear();

        switch (SelectedWatermarkType)
        {
          case WatermarkTypes.Text:
            // The child's boolean result is ignored; only its ResultItems are copied and judged
            // below.
            WatermarkTextSettingCtrl.ValidateValues();
            ResultItems.AddRange(WatermarkTextSettingCtrl.ResultItems);
            break;
          case WatermarkTypes.Picture:
            WatermarkPictureSettingCtrl.ValidateValues();
            ResultItems.AddRange(WatermarkPictureSettingCtrl.ResultItems);
            break;
          // NA adds no items, so validation passes.
          case WatermarkTypes.NA:
            break;
        }

        // Any item with Result above zero fails validation; items with zero or negative Result do
        // not.
        return !ResultItems.Exists(ri => ri.Result > 0);
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues,
            GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
      }
    }

    /// <summary>Метод возвращает размер управляющего элемента.</summary>
    /// <returns>Размер управляющего элемента.</returns>
    public sealed override System.Drawing.Size GetControlSize()
    {
      // The size is fixed whichever editor is shown.
      return new System.Drawing.Size(600, 640);
    }

    /// <summary>
    /// Applies the checkbox state to the type group and to the editor currently shown, if any;
    /// clearing the checkbox disables both, while a hidden editor keeps its own state.
    /// </summary>
    private void SetWatermarkControl()
    {
      gbWatermarkType.Enabled = chbEnable.Checked;

      if (SelectedWatermarkSettingCtrl != null) SelectedWatermarkSettingCtrl.Enabled = gbWatermarkType.Enabled = chbEnable.Checked;
    }
    #endregion

    #region Properties
    /// <summary>Конфигурация вотермарок.</summary>
    private WatermarkConfiguration Config { get; set; }

    /// <summary>Включено/выключено.</summary>
    private bool Enable { get; set; }

    /// <summary>Вотермарки типа "Картинка".</summary>
    private WatermarkPictureSettingControl WatermarkPictureSettingCtrl { get; set; }

    /// <summary>Вотермарки типа "Текст".</summary>
    private WatermarkTextSettingControl WatermarkTextSettingCtrl { get; set; }

    /// <summary>Список конфигурационных контролов.</summary>
    private List<IConfigControl> ConfigurationControls { get; set; }

    /// <summary>Селектед вотермарка (пикчура или текст).</summary>
    private BaseConfigControl SelectedWatermarkSettingCtrl { get; set; }

    /// <summary>Тип вотермарки.</summary>
    private WatermarkTypes SelectedWatermarkType { get; set; }

    /// <summary>Изменяемая конфигурация.</summary>
    private IWatermarkConfiguration EditedConfiguration { get; set; }
    #endregion
  }
}
