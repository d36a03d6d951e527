/*
 * Implements IMigration, returning the constant string FixHybridLFCLAndRevisionSync as its Name on
 * every access.
 */
using EVBERA.VaultPublisher2G.Interfaces;
using System.Xml.Serialization;
namespace EVBERA.VaultPublisherConfiguration.CentralConfig.Migration 
{
    public class FixHybridLFCLAndRevisionSync:IMigration
    {
        public string Name => "FixHybridLFCLAndRevisionSync";
        public void Migration()
        {   
        }
    }
}
