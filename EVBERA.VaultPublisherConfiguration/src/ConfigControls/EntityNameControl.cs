using System.Linq;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Naming by the value that a property has on one chosen entity.
    /// </summary>
    public class EntityNameControl : UserControl, INamingExtension
    {
        private ComboBox cbProperty;

        private PublisherConfigurationCore VPCCore { get; }

        private EntityItem EntityItem { get; }

        /// <summary>
        /// Offers the properties of the entity's class (none without an entity).
        /// </summary>
        public EntityNameControl(PublisherConfigurationCore vpcCore, EntityItem entityItem)
        {
            VPCCore = vpcCore;
            EntityItem = entityItem;
            AutoSize = true;
            cbProperty = ConfigLayout.Row(ConfigLayout.Table(this), Resources.CommonControls_Property, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            if (EntityItem != null)
                VPCCore.VaultPropertiesServices.GetPropertyCollectionByClassId(EntityItem.EntityClassId)?.Where(p => p.VdfProperty != null).ToList().ForEach(p => cbProperty.Items.Add(p));
        }

        /// <summary>
        /// A new naming item of the chosen property and its value on the entity.
        /// </summary>
        public object GetValues
        {
            get
            {
                EntityNamingItem retval = new EntityNamingItem { EntityItem = EntityItem, Property = cbProperty.SelectedItem as PropertyItemSettingConfiguration };
                if (EntityItem != null && retval.Property != null)
                    retval.PropertyValue = VPCCore.VaultPropertiesServices.GetPropInstByPropId(EntityItem.EntityClassId, EntityItem.VdfEntity, retval.Property.VdfProperty)?.Val;
                return retval;
            }
        }
    }
}
