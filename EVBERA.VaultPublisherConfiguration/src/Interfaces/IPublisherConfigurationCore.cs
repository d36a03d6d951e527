/*
 * Internal contract for showing the configuration dialog for one entity class and returning the
 * DialogResult.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using InventorApprentice;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
    interface IPublisherConfigurationCore
    {
        DialogResult ShowConfigurationDialog(EntityClassIds entityClassId);
    }
}
