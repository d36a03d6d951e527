// Example callers of the licence libraries, one sub-command each (see README):
//   registry  001: writes and reads a user setting through Registry.
//   licence   002: validates a licence against the server named by IXSATO_LICENCE_SERVER (the licence
//             server stand-in in stubs/LicenceServer), without the WPF login dialog, and calls each
//             REST client; every answer is a refusal.
//   status    005: Evaluate, the licence summary (shown once), the licence status dialog, FileLogger.
using EVBERA.LicCommon;
using Ixsato.EVVETIA.Common4VLT.Utilities;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.ClientServices.REST.V2.TrialLicences;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Services.Models;
using Ixsato.LicenseLT;
using Ixsato.LicenseLT.ClientServices;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Examples.Licence
{
	public static class Program
	{
		private const int AppId = 4711;

		public static int Main(string[] args)
		{
			switch (args.FirstOrDefault())
			{
				case "registry":
					Registry.SetUserSetting("Example", "LastRun", DateTime.Now.ToString("s"));
					Console.WriteLine("Registry LastRun = " + Registry.GetUserSetting("Example", "LastRun", "(none)"));
					return 0;
				case "licence":
					ValidateAndCallClients().Wait();
					return 0;
				case "status":
					ShowStatus();
					return 0;
				default:
					Console.WriteLine("LicenceExamples registry | licence | status");
					return 1;
			}
		}

		/// <summary>
		/// The add-in's licence manager: the library's caller hands one in. It knows of no licence of its own.
		/// </summary>
		private class ExampleLicenseManager : LicenseManagerBase
		{
			private readonly IHttpClient _client = ProxyRestHttpClient.GetForDefaultProxy();
			public override int AppId => Program.AppId;
			public override string Title => "Publisher4VLT";
			public override IHttpClient GetHttpClient => _client;
			public override int GetFeatureCode() => 0;
			public override string GetHardwareId() => Environment.MachineName;
			public override DateTime GetLicenseExpirationDate() => DateTime.MinValue;
			public override DateTime GetLicenseOfflineExpirationDate() => DateTime.MinValue;
			// No licence file format is known here, so no file is taken as valid.
			public override bool ValidateLicenseFile() => false;
		}

		private static async Task ValidateAndCallClients()
		{
			Console.WriteLine("Licence server: " + Hosts.hostname);
			var manager = new ExampleLicenseManager();
			manager.OnValidateLicenseFinished += (s, e) => Console.WriteLine($"Licence valid: {e.IsValid} ({e.LicenseInfo.LicenseInfoType})");
			await Refused("Sign-in", () => manager.CreateTokenFile("user", "password"));
			Console.WriteLine("Account check: " + (await manager.CreateUser("user")).Text);
			await manager.ValidateLicense(skipLoginDialog: true);
			Console.WriteLine("Licence log: " + File.ReadLines(Path.Combine(Path.GetDirectoryName(manager.LicenseFilePath), "logger.txt")).Last());

			var login = new Authenticate { UserName = "user", Password = "password", ApplicationId = AppId };
			await Refused("Login", () => new AuthenticationClient().LoginAsync(login));
			await Refused("Licences", () => new LicencesClient().GetLicenceTokenAsync(new Token(), AppId, LicenceType.Shared));
			await Refused("Orders", () => new OrdersClient().GetAsync(new Token()));
			await Refused("Users", () => new UsersClient().CreateUsersAsync(new[] { new CreateUserInfo() }));
			await Refused("Trial", () => new TrialLicenceClient().RequestTrialLicenceAsync(login));
		}

		private static async Task Refused(string call, Func<Task> run)
		{
			try
			{
				await run();
				Console.WriteLine($"{call}: not refused");
			}
			catch (Exception ex)
			{
				var status = (ex as ServerException)?.StatusCode;
				Console.WriteLine($"{call} refused: {ex.GetType().Name}{(status == null ? "" : $" ({(int)status} {status})")}: {ex.Message}{(ex as ApiException)?.Detail}");
			}
		}

		private static void ShowStatus()
		{
			var log = new FileLogger(TraceLevel.Info);
			var available = Evaluate.LicenceIsAvailable(AppId);
			Console.WriteLine(log.Log($"Evaluate.LicenceIsAvailable({AppId}) = {available}", TraceLevel.Info));

			LicSummary.OnAppStartup(AppId, $"Publisher4VLT: no licence available (evaluation: {available}).");
			LicSummary.OnAppReady();
			LicSummary.OnAppReady();

			var folder = Path.GetDirectoryName(Ixsato.LicenseLT.FileAccess.LicenseFilePath);
			var info = new LicenceInfo
			{
				AppId = AppId,
				AppName = "Publisher4VLT",
				Type = "Subscription",
				Status = "Not licensed",
				HardwareId = Environment.MachineName,
				ShopText = "Licence shop",
				TokenAndLicenceFolderPath = folder,
				FfnApiKey = Path.Combine(folder, "Publisher4VLT.key"),
				FfnStandaloneLic = Path.Combine(folder, "Publisher4VLT.hxalic"),
			};
			using (var dialog = new DlgLicStatus(info) { TitleText = "Publisher4VLT" })
			{
				dialog.ShowDialog();
				// RunStdHlxDialog asks the caller for the login dialog (LicenseManagerBase.StartShowLoginDialog), which is WPF: Windows only.
				Console.WriteLine(log.Log($"Licence status dialog closed; registration asked: {dialog.RunStdHlxDialog}", TraceLevel.Info) + " (log: " + log.FullFileName + ")");
			}
		}
	}
}
