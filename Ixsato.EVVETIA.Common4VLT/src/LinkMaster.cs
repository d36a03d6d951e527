using System;
using System.Security;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

namespace Ixsato.EVVETIA.Common4VLT
{
    /// <summary>
    /// The links to a file in the vault that other systems keep: its server, vault, object type and
    /// Vault path (for Vault Explorer), as a link file content and as web links.
    /// </summary>
    public class LinkMaster
    {
        public LinkMaster(Connection connection, FileIteration file)
        {
            string folder = connection.WebServiceManager.DocumentService.GetFolderById(file.FolderId).FullName;
            Server = connection.Server;
            VeLinkVault = connection.Vault;
            VeLinkObjectType = "File";
            VeLinkObjectID = folder.TrimEnd('/') + "/" + file.EntityName;
            MasterId = file.EntityMasterId;
        }

        private string Server { get; set; }

        private long MasterId { get; set; }

        public string VeLinkVault { get; private set; }

        public string VeLinkObjectType { get; private set; }

        /// <summary>
        /// The Vault path of the file, such as "$/Designs/Part.ipt".
        /// </summary>
        public string VeLinkObjectID { get; private set; }

        /// <summary>
        /// The content of a link file that opens the file in Vault Explorer.
        /// </summary>
        public string VeLinkAcrContents => string.Format(
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<VaultLink><Server>{0}</Server><Vault>{1}</Vault><ObjectType>{2}</ObjectType><ObjectID>{3}</ObjectID></VaultLink>",
            SecurityElement.Escape(Server), SecurityElement.Escape(VeLinkVault), VeLinkObjectType, SecurityElement.Escape(VeLinkObjectID));

        public string VeLinkAsHttp => string.Format("http://{0}/{1}?ObjectType={2}&ObjectId={3}",
            Server, Uri.EscapeDataString(VeLinkVault), VeLinkObjectType, Uri.EscapeDataString(VeLinkObjectID));

        /// <summary>
        /// The web link to the file (all its versions) by its master id.
        /// </summary>
        public string TcLinkMaster => string.Format("http://{0}/{1}/file/{2}", Server, Uri.EscapeDataString(VeLinkVault), MasterId);
    }
}
