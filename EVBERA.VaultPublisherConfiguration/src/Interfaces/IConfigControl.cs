using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
    /// <summary>
    /// Sjednocuje chování vstupních a výstupních objektů konfiguračních panelů
    /// </summary>
    public interface IConfigControl
    {
      #region EntityClass procedures
      /// <summary>
      /// This is read-only, so the entity class a panel serves is fixed by the implementation.
      /// </summary>
      EntityClassIds EntityClassId { get; }

      #endregion

      string DisplayName { get; }
      string SystemName { get; }
      /// <summary>
      /// This returns the WinForms control that hosts the panel.
      /// </summary>
      Control BaseControl { get;}
      
      /// <summary>
      /// Unlike most members here, this can be set from outside, so callers can switch the panel on
      /// or off.
      /// </summary>
      bool EnableControl { get; set; }
      
      /// <summary>
      /// This returns object, so callers must know which concrete type each panel yields before
      /// casting.
      /// </summary>
      object GetValues();
      /// <summary>
      /// This identifies which configuration area the panel belongs to.
      /// </summary>
      ConfigControlType CfgControlType { get; }

      //info zda je control validovaný - pokud není hlavní dialog 
      //konfigurace nešelo by ji zavřít
      bool IsValidate { get; }

      /// <summary>
      /// This takes no arguments and returns nothing. The implementation updates its own values
      /// when the configuration is saved.
      /// </summary>
      void UpdateValuesBySaveConfig();

      //Přidáno vice pro ikonu v GUI PublisherConfigurationCore atd.
      Icon ControlIcon { get; set; }

      //Kontrolní vlastnost nevazbí se na polomadatvni info 
      //tzn. když nakliknu editor ale neprovedu změnu v editoru
      //nemělo by to mít vliv na práci s daným výkresem
      bool Dirty { get; }

      /// <summary>
      /// This is read-only. Hosts read it, but cannot resize the panel through this interface.
      /// </summary>
      Size ControlSize { get; }

      /// <summary>
      /// This exposes the list object itself, so callers can read or change its contents but cannot
      /// replace the list.
      /// </summary>
      List<ResultItem> ResultItems { get; }

    }
}
