// Stand-in for the Autodesk Vault SDK (Autodesk.Connectivity.JobProcessor.Extensibility): what a Job Processor
// handler implements and is handed, in the plainest form. The host (a stand-in too) takes queued jobs with
// JobService.ReserveNextJob and records outcomes with UpdateJobSuccess/UpdateJobFailure. Not part of the product.
using System.Collections.Generic;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.Connectivity.JobProcessor.Extensibility
{
	public enum JobOutcome { Success, Failure }

	/// <summary>A queued job as a handler sees it; Params are its parameters by name.</summary>
	public interface IJob
	{
		long Id { get; }
		string VaultName { get; }
		string JobType { get; }
		string Description { get; }
		int Priority { get; }
		IDictionary<string, string> Params { get; }
	}

	/// <summary>What the host hands a handler: the signed-in connection and, for Inventor jobs, the Inventor server object.</summary>
	public interface IJobProcessorServices
	{
		Connection Connection { get; }
		object InventorObject { get; }
	}

	public interface IJobHandler
	{
		bool CanProcess(string jobType);
		JobOutcome Execute(IJobProcessorServices context, IJob job);
		void OnJobProcessorStartup(IJobProcessorServices context);
		void OnJobProcessorShutdown(IJobProcessorServices context);
		void OnJobProcessorSleep(IJobProcessorServices context);
		void OnJobProcessorWake(IJobProcessorServices context);
	}
}
