using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.Explorer.Extensibility;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using ACW = Autodesk.Connectivity.WebServices;

namespace Publisher4VLT.Tests
{
	/// <summary>A file (or an item) selected in Vault Explorer, as the host hands it to the commands.</summary>
	internal class Selection : ISelection
	{
		public long Id { get; set; }
		public string Label { get; set; }
		public SelectionTypeId TypeId { get; set; } = SelectionTypeId.File;
	}

	/// <summary>A queued job as the Job Processor hands it to a handler.</summary>
	internal class QueuedJob : IJob
	{
		public QueuedJob(ACW.Job job)
		{
			(Id, JobType, Description, Priority) = (job.Id, job.Typ, job.Descr, job.Priority);
			Params = job.ParamArray.ToDictionary(p => p.Name, p => p.Val);
		}

		public long Id { get; }
		public string VaultName => "Vault";
		public string JobType { get; }
		public string Description { get; }
		public int Priority { get; }
		public IDictionary<string, string> Params { get; }
	}

	/// <summary>What the Job Processor hands a handler: the connection and the Inventor server object.</summary>
	internal class JobProcessorServices : IJobProcessorServices
	{
		public Connection Connection { get; set; }
		public object InventorObject { get; set; }
	}
}
