/*
 * Exports the full result of a PET search to a download file and returns the file id plus a flag
 * for whether more results existed. The back end is picked from the input's DatabaseName. A name
 * equal to the CommonDataBaseName app setting runs an in-process export transaction, "FenlalioCA"
 * calls the communications service on a fixed endpoint, and any other name is looked up as a
 * configuration node to find its endpoint. Input must be set before Execute, which creates a fresh
 * Output on each run.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Services.Implementation.Communications;
using System.Configuration;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	/// <summary>
	/// Executes a PET search and exports the results to a download file
	/// </summary>
	public class ExportPETSearchBusinessTransaction : ExportPETSearchBusinessTransactionGenerated
	{
		public ExportPETSearchBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo) : base(applicationInfo, sessionInfo, processInfo)
		{
			this.SetEventInfo();
		}

		/// <summary>
		/// Copies the parent's application, session and process info so this transaction runs under
		/// the same context.
		/// </summary>
		public ExportPETSearchBusinessTransaction(BusinessTransaction parent) : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
		{
			this.SetEventInfo();
		}

		public ExportPETSearchBusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable) : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			this.SetEventInfo();
		}

		protected override void ExecuteInternal()
		{
			// If no branch reaches a service, Output keeps its defaults: a null FileId and
			// ExceededMaxResults false.
			this.Output = new ExportPETSearchBusinessTransactionOuput();
			// string.Equals here is ordinal and case-sensitive, so "commondb" does not match
			// "CommonDB". A missing app setting yields null, which makes this test false.
			if (this.Input.DatabaseName.Equals(ConfigurationManager.AppSettings["CommonDataBaseName"]))
			{
				using (Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETSearchExportBusinessTransaction communicationsExport = new Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETSearchExportBusinessTransaction(BusinessTransaction.CurrentContext))
				{
					communicationsExport.Input = new Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETSearchExportBusinessTransactionInput();
					communicationsExport.Input.QueryParameters = this.Input.SearchParameters;
		            // StartIdx 1 with EndIdx int.MaxValue asks for every row from the first; any
		            // cap comes from the export itself and is reported through HasMoreEntities.
		            communicationsExport.Input.QueryParameters.StartIdx = 1;
		            communicationsExport.Input.QueryParameters.EndIdx = int.MaxValue;
		            communicationsExport.Execute();

		            this.Output.FileId = communicationsExport.Output.FileId;
		            this.Output.ExceededMaxResults = communicationsExport.Output.HasMoreEntities;
				}
			}
			else if (this.Input.DatabaseName.Equals("FenlalioCA"))
			{
				using (CommunicationsServiceClient communicationsClient = new CommunicationsServiceClient("FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp"))
				{
		            var request = new PETSearchExportRequestMessage(this);
					// The remote branches convert the search parameters with the adapter, whereas
					// the in-process branch hands them over as they are.
					request.QueryParameters = CommunicationsServiceAdapter.Transform(this.Input.SearchParameters);
		            request.QueryParameters.StartIdx = 1;
		            request.QueryParameters.EndIdx = int.MaxValue;
		            var response = communicationsClient.PETSearchExport(request);
		            this.Output.FileId = response.FileId;
		            this.Output.ExceededMaxResults = response.HasMoreEntities;
		        }
			}
			else
			{
				string communicationsEndpointName = null;
				
				using (ConfigurationServiceClient configClient = new ConfigurationServiceClient())
				{
					var nodeRequest = new GetByUniqueIdRequestMessage(BusinessTransaction.CurrentContext);
					nodeRequest.NodeUniqueId = this.Input.DatabaseName;
					var nodeResponse = configClient.GetByUniqueId(nodeRequest);
					
					if (nodeResponse.QueryResult != null)
					{
						communicationsEndpointName = nodeResponse.QueryResult.CommonCommunicationsServiceEndpointName;
					}
				}
				
				// A node that is not found, or that has no endpoint name, ends the transaction
				// with no export and no exception.
				if (!string.IsNullOrEmpty(communicationsEndpointName))
				{
					using (CommunicationsServiceClient communicationsClient = new CommunicationsServiceClient(communicationsEndpointName))
					{
						var request = new PETSearchExportRequestMessage(this);
						request.QueryParameters = CommunicationsServiceAdapter.Transform(this.Input.SearchParameters);
						request.QueryParameters.StartIdx = 1;
						request.QueryParameters.EndIdx = int.MaxValue;
						var response = communicationsClient.PETSearchExport(request);
						this.Output.FileId = response.FileId;
						this.Output.ExceededMaxResults = response.HasMoreEntities;
					}
				}
			}
		}
	}
}
