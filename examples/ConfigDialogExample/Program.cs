using System;
using System.Linq;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using EVBERA.VaultCommon.VaultPublisher;
using StandIns.Vault;

namespace Examples.ConfigDialog
{
    /// <summary>
    /// Opens the publisher's configuration dialog as a calling Vault add-in does: it signs in and asks
    /// 006's Provider, which loads the publisher (008) from the Vault extensions folder.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Arguments: [user [password [Vault class id: FILE or ITEM for that tab alone]]], or
        /// "setup [edition]" to prepare the stand-in vault: the user "designer" (password "designer",
        /// no administrator), the category "Base" of files and of items, and the edition.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "setup")
            {
                if (VaultStore.Read(d => !d.Users.Any(u => u.Name == "designer")))
                    VaultStore.AddUser("designer", "designer", false);
                VaultStore.Write(d =>
                {
                    // As in Vault, files and items have categories of their own.
                    foreach (string entityClassId in new[] { "FILE", "ITEM" })
                        if (!d.Categories.Any(c => c.Name == "Base" && c.EntClassIds.Contains(entityClassId)))
                            d.Categories.Add(new StoreCategory { Id = d.NewId(), Name = "Base", Descr = "", EntClassIds = new[] { entityClassId } });
                    return 0;
                });
                VaultStore.SetEdition(args.Length > 1 ? args[1] : "Workgroup");
                return;
            }

            Connection connection = Library.ConnectionManager.LogIn("localhost", "Vault", args.Length > 0 ? args[0] : "Administrator", args.Length > 1 ? args[1] : "").Connection;
            Console.WriteLine("Signed in as {0}; the publisher is loaded from {1}", connection.UserName, Provider.VpcDllFfn);
            new Provider(connection).ShowConfigDialog(args.Length > 2 ? args[2] : "");
        }
    }
}
