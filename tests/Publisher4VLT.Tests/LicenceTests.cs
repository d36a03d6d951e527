/*
 * Checks the licence libraries against a licence server run in-process. A minimal
 * LicenseManagerBase subclass gives fixed answers, and an environment variable points the client
 * at the server's URL. The tests then check the refused sign-in, the single validation event, the
 * missing token file and the last log line. Other tests check that evaluation is unavailable, that
 * the licence summary form appears once across two OnAppReady calls, and that a registry user
 * setting round-trips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using EVBERA.LicCommon;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.LicenseLT;
using StandIns.LicenceServer;
using Xunit;
using UserRegistry = Ixsato.EVVETIA.Common4VLT.Utilities.Registry;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 001, 002, 005: the licence libraries. The licence server stand-in refuses every request.
	/// </summary>
	public class LicenceTests
	{
		private const int AppId = 4711;

		private class TestLicenseManager : LicenseManagerBase
		{
			/// <summary>
			/// The HTTP client is built once per manager, through the default proxy.
			/// </summary>
			private readonly IHttpClient _client = Ixsato.LicenseLT.ClientServices.ProxyRestHttpClient.GetForDefaultProxy();
			public override int AppId => LicenceTests.AppId;
			public override string Title => "Publisher4VLT";
			public override IHttpClient GetHttpClient => _client;
			public override int GetFeatureCode() => 0;
			public override string GetHardwareId() => Environment.MachineName;
			/// <summary>
			/// Minimum dates and a licence file that never validates leave the manager with no
			/// usable local licence.
			/// </summary>
			public override DateTime GetLicenseExpirationDate() => DateTime.MinValue;
			public override DateTime GetLicenseOfflineExpirationDate() => DateTime.MinValue;
			public override bool ValidateLicenseFile() => false;
		}

		[Fact]
		public async Task LicenseManager_AgainstRefusingServer_SignInFailsAndLicenceIsNotValid()
		{
			using (var server = new LicenceServer())
			{
				// The variable is set before the manager and its client are created, and it is
				// never cleared afterwards.
				Environment.SetEnvironmentVariable("IXSATO_LICENCE_SERVER", server.Url);
				var manager = new TestLicenseManager();
				var results = new List<bool>();
				manager.OnValidateLicenseFinished += (s, e) => results.Add(e.IsValid);
				// Logging out first means the later check that no token file exists depends only
				// on this run's refused sign-in.
				manager.Logout();

				var refusal = await Assert.ThrowsAsync<ServerException>(() => manager.CreateTokenFile("user", "password"));
				// skipLoginDialog keeps validation from opening a sign-in dialog that would block
				// the test.
				await manager.ValidateLicense(skipLoginDialog: true);

				Assert.Equal(HttpStatusCode.Unauthorized, refusal.StatusCode);
				Assert.False(File.Exists(manager.TokenFilePath));
				// The finished event must fire exactly once, with IsValid false.
				Assert.Equal(new[] { false }, results);
				var log = Path.Combine(Path.GetDirectoryName(manager.LicenseFilePath), "logger.txt");
				// logger.txt is expected beside the licence file, and only its last line is
				// checked.
				Assert.Contains("No active license found", File.ReadLines(log).Last());
			}
		}

		[Fact]
		public void Evaluation_IsNeverAvailable_AndLicSummaryIsShownOnce()
		{
			Assert.False(Evaluate.LicenceIsAvailable(AppId));

			// A fresh start of the add-ins: no flags left from an earlier run.
			foreach (var flag in Directory.GetFiles(Path.GetTempPath(), "EvberaLicSummary_Flag*.txt"))
				File.Delete(flag);
			var shown = new List<string>();
			// A Windows Forms timer ticks only while a message loop runs, such as the loop of a
			// form shown modally. Each tick closes and records every open "Licence Status" form.
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Licence Status").ToList())
					{
						shown.Add(form.Text);
						form.Close();
					}
				};
				timer.Start();
				LicSummary.OnAppStartup(AppId, "Publisher4VLT: no licence available.");
				LicSummary.OnAppReady();
				LicSummary.OnAppReady();
			}

			// Exactly one form was seen, so the second OnAppReady showed nothing.
			Assert.Single(shown);
		}

		[Fact]
		public void Registry_UserSetting_RoundTripsAndDeletes()
		{
			UserRegistry.SetUserSetting("Tests", "Key", "value");
			// The third argument is the default, returned once the key has been deleted.
			Assert.Equal("value", UserRegistry.GetUserSetting("Tests", "Key", "none"));

			UserRegistry.DeleteUserSetting("Tests", "Key");
			Assert.Equal("none", UserRegistry.GetUserSetting("Tests", "Key", "none"));
		}
	}
}
