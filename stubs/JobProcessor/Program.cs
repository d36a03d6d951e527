// Stand-in for the Vault Job Processor (the host of job handlers) over the Vault stand-in's store. Not part of the product.
// Run as:
//   JobProcessor.exe [--user NAME] [--password PWD] [--server NAME] [--vault NAME] [--poll SECONDS]
// It signs in (default Administrator, empty password), loads the job handlers from the folder that
// VAULT_STANDIN_EXTENSIONS names (default: the built Publisher4VLT project), points the AutoCAD install path
// (AUTOCAD_INSTALL_PATH) at the accoreconsole stand-in beside it unless set, takes the waiting jobs that a handler can
// process one by one, runs each through that handler and records the outcome in the queue with what the handler logged
// (console and trace output, and the exception of a job that throws). It ends when no such job waits, or with --poll keeps
// looking every SECONDS; at the end it names the waiting jobs that no handler here takes (left in the queue, as Vault's
// own jobs are). The exit code is 1 when a job failed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault;
using StandIns.Vault;
using StandIns.Vault.Hosts;
using ACW = Autodesk.Connectivity.WebServices;
using Connection = Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections.Connection;

namespace StandIns.JobProcessor
{
	internal class JobProcessorServices : IJobProcessorServices
	{
		public Connection Connection { get; set; }

		/// <summary>The Inventor server object: the Inventor stand-in's Inventor Server.</summary>
		public object InventorObject { get; set; }
	}

	internal class QueuedJob : IJob
	{
		public QueuedJob(ACW.Job job, string vaultName)
		{
			Id = job.Id;
			VaultName = vaultName;
			JobType = job.Typ;
			Description = job.Descr;
			Priority = job.Priority;
			Params = (job.ParamArray ?? new ACW.JobParam[0]).ToDictionary(p => p.Name, p => p.Val);
		}

		public long Id { get; }
		public string VaultName { get; }
		public string JobType { get; }
		public string Description { get; }
		public int Priority { get; }
		public IDictionary<string, string> Params { get; }
	}

	/// <summary>Writes to the console and keeps a copy (the log of the running job).</summary>
	internal class Tee : TextWriter
	{
		private readonly TextWriter console;

		public Tee(TextWriter console)
		{
			this.console = console;
		}

		public StringBuilder Text { get; } = new StringBuilder();

		public override Encoding Encoding => console.Encoding;

		public override void Write(char value)
		{
			console.Write(value);
			Text.Append(value);
		}

		public override void Write(string value)
		{
			console.Write(value);
			Text.Append(value);
		}
	}

	internal static class Program
	{
		/// <summary>
		/// The host stand-ins that the publishing modules look for in the loaded assemblies: Office (007, by ProgID),
		/// Inventor (011, by ProgID, and Apprentice by CLSID) and AutoCAD's COM application (009, by ProgID).
		/// </summary>
		private static readonly string[] HostStandIns = { "Office.StandIn", "Inventor.StandIn", "AutoCADCom.StandIn" };

		/// <summary>
		/// The Inventor Server stand-in handed to jobs; made in a method of its own, once the handlers' folder resolves
		/// the product's assemblies that the stand-in implements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object InventorServer() => new StandIns.Inventor.InventorServerApplication();

		private static int Main(string[] args)
		{
			string user = "Administrator", password = "", server = "localhost", vault = "Vault";
			int poll = -1;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--user": user = args[i + 1]; break;
					case "--password": password = args[i + 1]; break;
					case "--server": server = args[i + 1]; break;
					case "--vault": vault = args[i + 1]; break;
					case "--poll": poll = int.Parse(args[i + 1]); break;
					default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
				}
			}
			if (args.Length % 2 != 0)
			{
				Console.Error.WriteLine("A value is missing after " + args[args.Length - 1]);
				return 2;
			}
			foreach (string name in HostStandIns)
			{
				Assembly.Load(name);
			}
			// The AutoCAD modules find accoreconsole in the AutoCAD install path: unless set, the stand-in beside this host.
			if (string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("AUTOCAD_INSTALL_PATH")))
			{
				Environment.SetEnvironmentVariable("AUTOCAD_INSTALL_PATH", AppDomain.CurrentDomain.BaseDirectory);
			}
			string folder = ExtensionLoader.Folder;
			List<IJobHandler> handlers = ExtensionLoader.Load<IJobHandler>(folder);
			Console.WriteLine("Job handlers from " + folder + ": " + string.Join(", ", handlers.Select(h => h.GetType().FullName)));
			LogInResult logIn = Library.ConnectionManager.LogIn(server, vault, user, password);
			if (logIn.Connection == null)
			{
				logIn.ErrorMessages.ForEach(Console.Error.WriteLine);
				return 1;
			}
			Console.WriteLine("Signed in as " + logIn.Connection.UserName + " to " + server + "/" + vault + " (store " + VaultStore.Folder + ")");
			JobProcessorServices services = new JobProcessorServices { Connection = logIn.Connection, InventorObject = InventorServer() };
			handlers.ForEach(h => h.OnJobProcessorStartup(services));
			int done = 0, failed = 0;
			while (true)
			{
				ACW.Job next = Reserve(logIn.Connection, handlers);
				if (next == null)
				{
					if (poll < 0)
					{
						break;
					}
					handlers.ForEach(h => h.OnJobProcessorSleep(services));
					Thread.Sleep(poll * 1000);
					handlers.ForEach(h => h.OnJobProcessorWake(services));
					continue;
				}
				done++;
				if (!Run(logIn.Connection, services, handlers, next))
				{
					failed++;
				}
			}
			handlers.ForEach(h => h.OnJobProcessorShutdown(services));
			VaultStore.Read(d => d.Jobs.Where(j => j.Status == ACW.JobStatus.Ready && !handlers.Any(h => h.CanProcess(j.Typ))).ToList())
				.ForEach(j => Console.WriteLine("Job " + j.Id + " " + j.Typ + " (" + j.Descr + ", priority " + j.Priority + ") stays in the queue: no handler here takes it"));
			Console.WriteLine("Jobs run: " + done + ", failed: " + failed);
			return failed > 0 ? 1 : 0;
		}

		/// <summary>Takes the next waiting job of a type that some handler can process (others stay in the queue).</summary>
		private static ACW.Job Reserve(Connection connection, List<IJobHandler> handlers)
		{
			string[] types = VaultStore.Read(d => d.Jobs.Where(j => j.Status == ACW.JobStatus.Ready).Select(j => j.Typ).Distinct().ToArray())
				.Where(t => handlers.Any(h => h.CanProcess(t))).ToArray();
			return types.Length == 0 ? null : connection.WebServiceManager.JobService.ReserveNextJob(types);
		}

		/// <summary>Runs one job through the first handler that can process it and records the outcome with the job's log.</summary>
		private static bool Run(Connection connection, JobProcessorServices services, List<IJobHandler> handlers, ACW.Job next)
		{
			Console.WriteLine("Job " + next.Id + " " + next.Typ + " (" + next.Descr + ")");
			IJobHandler handler = handlers.First(h => h.CanProcess(next.Typ));
			TextWriter console = Console.Out;
			Tee log = new Tee(console);
			TextWriterTraceListener listener = new TextWriterTraceListener(log);
			Console.SetOut(log);
			Trace.Listeners.Add(listener);
			JobOutcome outcome;
			try
			{
				outcome = handler.Execute(services, new QueuedJob(next, connection.Vault));
			}
			catch (Exception ex)
			{
				outcome = JobOutcome.Failure;
				log.WriteLine(ex.GetType().Name + ": " + ex.Message);
			}
			finally
			{
				listener.Flush();
				Trace.Listeners.Remove(listener);
				Console.SetOut(console);
			}
			string message = log.Text.ToString().Trim();
			if (outcome == JobOutcome.Success)
			{
				connection.WebServiceManager.JobService.UpdateJobSuccess(next.Id, message);
			}
			else
			{
				connection.WebServiceManager.JobService.UpdateJobFailure(next.Id, message.Length > 0 ? message : "The job handler reported a failure");
			}
			Console.WriteLine("Job " + next.Id + ": " + outcome);
			return outcome == JobOutcome.Success;
		}
	}
}
