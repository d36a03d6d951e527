// Stand-in for Vault Explorer (the host of Explorer extensions) over the Vault stand-in's store. Not part of the product.
// Run as:
//   VaultExplorer.exe [--user NAME] [--password PWD] [--server NAME] [--vault NAME]
//                     [--add VAULTFOLDER LOCALFILE]... [--select VAULTFILEPATH | --select item:NUMBER] [--command ID]
//                     [--close-dialogs] [--exit]
// Without --user a small sign-in dialog asks (Administrator, empty password, as given). --add adds local files to a vault
// folder (made when missing) after sign-in; --select selects a file or an item; --command runs the extension command of
// that id (ids are unique, as Vault needs; e.g. Publisher4VLT.PackAndGo.Item) on the selection as a click on it does;
// --close-dialogs prints what the dialogs that the command opens show (their grids) and closes them, so that a run needs
// nobody at the screen; --exit closes the window once that command returns. The extensions come from the
// folder that VAULT_STANDIN_EXTENSIONS names (default: the built Publisher4VLT project); the store is VAULT_STANDIN_STORE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.Explorer.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault;
using StandIns.Vault.Hosts;
using ACW = Autodesk.Connectivity.WebServices;
using Connection = Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections.Connection;
using VDF = Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

namespace StandIns.VaultExplorer
{
	/// <summary>What the command line asks for.</summary>
	internal class Options
	{
		public string User;
		public string Password = "";
		public string Server = "localhost";
		public string Vault = "Vault";
		public List<KeyValuePair<string, string>> Adds = new List<KeyValuePair<string, string>>();
		public string Select;
		public string Command;
		public bool CloseDialogs;
		public bool Exit;

		public static Options Parse(string[] args)
		{
			Options options = new Options();
			for (int i = 0; i < args.Length; i++)
			{
				string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("A value is missing after " + args[i]);
				switch (args[i])
				{
					case "--user": options.User = Next(); break;
					case "--password": options.Password = Next(); break;
					case "--server": options.Server = Next(); break;
					case "--vault": options.Vault = Next(); break;
					case "--add":
						string folder = Next();
						options.Adds.Add(new KeyValuePair<string, string>(folder, Next()));
						break;
					case "--select": options.Select = Next(); break;
					case "--command": options.Command = Next(); break;
					case "--close-dialogs": options.CloseDialogs = true; break;
					case "--exit": options.Exit = true; break;
					default: throw new ArgumentException("Unknown option " + args[i]);
				}
			}
			return options;
		}
	}

	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			Options options;
			try
			{
				options = Options.Parse(args);
			}
			catch (ArgumentException ex)
			{
				Console.Error.WriteLine(ex.Message);
				return 2;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// Inventor Apprentice (the Inventor stand-in), which Vault Explorer installs and 008 finds by its CLSID.
			System.Reflection.Assembly.Load("Inventor.StandIn");
			ExplorerApplication application = new ExplorerApplication();
			string folder = ExtensionLoader.Folder;
			List<IExplorerExtension> extensions = ExtensionLoader.Load<IExplorerExtension>(folder);
			Console.WriteLine("Extensions from " + folder + ": " + string.Join(", ", extensions.Select(e => e.GetType().FullName)));
			extensions.ForEach(e => e.OnStartup(application));

			application.Connection = options.User != null
				? SignIn(options, options.User, options.Password)
				: SignInDialog.Ask(options, SignIn);
			if (application.Connection == null)
			{
				return 1;
			}
			extensions.ForEach(e => e.OnLogOn(application));
			foreach (KeyValuePair<string, string> add in options.Adds)
			{
				ACW.File file = AddFile(application, add.Key, add.Value);
				Console.WriteLine("Added " + add.Value + " to " + add.Key + " (file master id " + file.MasterId + ")");
			}

			using (ExplorerForm form = new ExplorerForm(application, extensions, options))
			{
				Application.Run(form);
			}
			extensions.ForEach(e => e.OnLogOff(application));
			extensions.ForEach(e => e.OnShutdown(application));
			return 0;
		}

		/// <summary>Signs in to the store; null (and the reason on the console) when that fails.</summary>
		internal static Connection SignIn(Options options, string user, string password)
		{
			LogInResult result = Library.ConnectionManager.LogIn(options.Server, options.Vault, user, password);
			result.ErrorMessages.ForEach(Console.Error.WriteLine);
			return result.Connection;
		}

		/// <summary>Adds a local file to a vault folder ("$/A/B", made when missing) as its first version.</summary>
		internal static ACW.File AddFile(ExplorerApplication application, string vaultFolder, string localFile)
		{
			ACW.DocumentService documents = application.Connection.WebServiceManager.DocumentService;
			ACW.Folder folder = documents.GetFolderRoot();
			foreach (string name in vaultFolder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
			{
				folder = documents.GetFoldersByParentId(folder.Id, false).FirstOrDefault(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
					?? documents.AddFolder(name, folder.Id, false);
			}
			using (FileStream contents = File.OpenRead(localFile))
			{
				return application.Connection.FileManager.AddFile(new VDF.Folder(application.Connection, folder), Path.GetFileName(localFile),
					"Added by Vault Explorer (stand-in)", File.GetLastWriteTime(localFile), null, null, ACW.FileClassification.None, false, contents);
			}
		}
	}

	/// <summary>The small sign-in dialog: user name and password, repeated until the sign-in succeeds or is cancelled.</summary>
	internal static class SignInDialog
	{
		public static Connection Ask(Options options, Func<Options, string, string, Connection> signIn)
		{
			using (Form form = new Form { Text = "Sign in to " + options.Vault + " (Vault stand-in)", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new System.Drawing.Size(330, 130), StartPosition = FormStartPosition.CenterScreen, MaximizeBox = false, MinimizeBox = false })
			{
				TextBox user = new TextBox { Text = "Administrator", Location = new System.Drawing.Point(100, 15), Width = 215 };
				TextBox password = new TextBox { UseSystemPasswordChar = true, Location = new System.Drawing.Point(100, 45), Width = 215 };
				Label message = new Label { Location = new System.Drawing.Point(12, 75), Size = new System.Drawing.Size(310, 18), ForeColor = System.Drawing.Color.DarkRed };
				Button ok = new Button { Text = "Sign in", Location = new System.Drawing.Point(159, 97), DialogResult = DialogResult.OK };
				Button cancel = new Button { Text = "Cancel", Location = new System.Drawing.Point(240, 97), DialogResult = DialogResult.Cancel };
				form.Controls.AddRange(new Control[]
				{
					new Label { Text = "User name", Location = new System.Drawing.Point(12, 18), AutoSize = true }, user,
					new Label { Text = "Password", Location = new System.Drawing.Point(12, 48), AutoSize = true }, password, message, ok, cancel
				});
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				while (form.ShowDialog() == DialogResult.OK)
				{
					Connection connection = signIn(options, user.Text, password.Text);
					if (connection != null)
					{
						return connection;
					}
					message.Text = "Unknown user name or wrong password.";
				}
				return null;
			}
		}
	}
}
