/*
 * Checks the VaultCommon library as a calling add-in uses it: restriction lists and their dialog,
 * ACL entries, static restrictions, and the publisher jobs of a file. Each instance points
 * VAULT_STANDIN_STORE at its own temporary folder in the constructor and clears it in Dispose.
 * Only the tests that sign in open that store. Decide answers the modal restrictions dialog with a
 * Windows Forms timer that clicks a button by its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.VaultCommon;
using EVBERA.VaultCommon.Forms;
using EVBERA.VaultPublisherConfiguration;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;
using Program = Examples.VaultCommon.Program;

namespace Publisher4VLT.Tests
{
    /// <summary>
    /// 006 (EVBERA.VaultCommon) as a calling add-in uses it, on a fresh Vault stand-in store: restrictions and their
    /// administrator override, ACL entries, static restrictions with no rules plug-in, and the publisher jobs of a file.
    /// </summary>
    [Collection("Vault store")]
    public class VaultCommonTests : IDisposable
    {
        /// <summary>
        /// A new folder per instance, so tests that sign in start from an empty store.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "vault-common-tests-" + Guid.NewGuid());

        public VaultCommonTests()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", store);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        private static Connection SignIn() => Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;

        /// <summary>
        /// Asks for the user's decision on the restrictions; a dialog that opens is answered by its button of that text.
        /// Returns the restrictions left and the number of dialogs shown.
        /// </summary>
        private static (Dictionary<string, string> left, int shown) Decide(Dictionary<string, string> restrictions, bool userIsAdmin, string button)
        {
            // A set, so a form still open on a later tick is counted once.
            var shown = new HashSet<Form>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => Application.OpenForms.OfType<RestrictionsResultForm>().ToList().ForEach(f =>
            {
                shown.Add(f);
                // First throws when the dialog has no button with that text.
                Descendants(f).OfType<Button>().First(b => b.Text == button).PerformClick();
            });
            timer.Start();
            // The dialog runs modally inside this call, and the timer's ticks fire in its message
            // loop.
            Dictionary<string, string> left = Restrictions.GetAdminDialogResultRestrictions(restrictions, userIsAdmin);
            timer.Stop();
            return (left, shown.Count);
        }

        /// <summary>
        /// Keeps only the number of restrictions left and the dialog count, so a test can compare
        /// plain numbers.
        /// </summary>
        private static (int, int) Count((Dictionary<string, string> left, int shown) decision) => (decision.left.Count, decision.shown);

        private static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(Descendants).Prepend(c);

        [Fact]
        public void RestrictionsMergePerObjectAndANonAdministratorGetsThemBackWithoutADialog()
        {
            var restrictions = new Dictionary<string, string>();
            Restrictions.AddToResultList(ref restrictions, "a.ipt", "ab");
            // A second text for the same object is appended after "; ", giving "ab; a".
            Restrictions.AddToResultList(ref restrictions, "a.ipt", "a");
            // For a.ipt, "ab" is already part of the entry, so it is not added again. b.idw is new
            // and gets its own entry.
            Restrictions.AddToResultList(ref restrictions, new Dictionary<string, string> { { "a.ipt", "ab" }, { "b.idw", "c" } });

            Assert.Equal(new Dictionary<string, string> { { "a.ipt", "ab; a" }, { "b.idw", "c" } }, restrictions);
            // A non-administrator gets the restrictions back unchanged, with no dialog shown.
            Assert.Equal((restrictions, 0), Decide(restrictions, false, "Ignore"));
            Assert.Equal(2, restrictions.Count);
        }

        [Fact]
        public void AnAdministratorOverridesTheRestrictionsInTheDialogOrClosesItAndTheyStay()
        {
            // Ignore leaves no restrictions and Close leaves the one given. Each answer is one
            // dialog.
            Assert.Equal((0, 1), Count(Decide(new Dictionary<string, string> { { "a.ipt", "checked out" } }, true, "Ignore")));
            Assert.Equal((1, 1), Count(Decide(new Dictionary<string, string> { { "a.ipt", "checked out" } }, true, "Close")));
        }

        [Fact]
        public void AclEntryCarriesTheDefinedRightsByPermissionId()
        {
            ACW.ACE ace = SecurityMaster.CreateACE(42, SecurityMaster.AccessPermissRights.Allow, SecurityMaster.AccessPermissRights.Deny,
                                                   SecurityMaster.AccessPermissRights.NotDefined, SecurityMaster.AccessPermissRights.Allow);

            Assert.Equal(42, ace.UserGrpId);
            // The third right, NotDefined, gives no entry, so the ids run 1, 2, 4. Allow is true
            // and Deny is false.
            Assert.Equal(new[] { (1L, true), (2L, false), (4L, true) }, ace.PermisArray.Select(p => (p.Id, p.Val)));
        }

        [Fact]
        public void StaticRestrictionsWithoutTheRulesPlugInAreOneErrorItem()
        {
            Connection connection = SignIn();

            // An empty entity list still gives exactly one item, an error.
            EVBERA.VaultCommon.ResultItem item = EVBERA.VaultCommon.VaultTools.Restrictions.GetStaticRestrictions(connection, new List<IEntity>()).Single();

            Assert.Equal(EVBERA.VaultCommon.Enums.Result.Error, item.Result);
            Assert.Contains("EVBERA.Rules.dll not found", item.Message);
        }

        /// <summary>
        /// 006's Provider loads 008 from the fixed Vault extensions folder, which no setting moves, so this calls 008's
        /// Provider, the class it reaches, directly.
        /// </summary>
        [Fact]
        public void ThePublisherGivesAJobPerConfiguredModuleOfTheNamedConfigurations()
        {
            // Fills this instance's store with the file and the named configurations, whose output
            // goes to store/out.
            Examples.VaultCommon.StoreSetup.Run(Path.Combine(store, "out"));
            Connection connection = SignIn();
            ACW.File file = connection.WebServiceManager.DocumentService.FindLatestFilesByPaths(new[] { Program.FilePath }).Single();
            var provider = new Provider(connection);

            List<IJob> jobs = provider.GetPublisherJobs(new FileIteration(connection, file), Program.ConfigNames);

            // One job per configured module, in this order, each carrying the name of its
            // configuration.
            Assert.Equal(new[] { (PublisherJobNames.OfficePdfPublish, "PDF out"), (PublisherJobNames.CopyNativeFile, "Copy out") },
                         jobs.Select(j => (j.JobType, j.Params[PublishersKeyWords.ConfigNames])));
            // EntityId is the id of the version found, not its master id.
            Assert.All(jobs, j => Assert.Equal(file.Id.ToString(), j.Params[PublishersKeyWords.EntityId]));
            // "copy OUT" still finds the "Copy out" configuration, so names match without regard
            // to case.
            Assert.Equal(PublisherJobNames.CopyNativeFile, provider.GetPublisherJobs(new FileIteration(connection, file), new List<string> { "copy OUT" }).Single().JobType);
        }
    }
}
