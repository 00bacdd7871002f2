/*
 * Exports the whole result of a POT search for a named database and returns the file id and an
 * overflow flag. ExecuteInternal routes on Input.DatabaseName the same way the grid search does:
 * the configured CommonDataBaseName runs a local POTSearchV2ExportBusinessTransaction,
 * "FenlalioCA" calls the logging service on a fixed endpoint, and other names are resolved to an
 * endpoint through the configuration service. Every route that runs asks for rows 1 through
 * int.MaxValue and maps HasMoreEntities to ExceededMaxResults.
 */
using System;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.SOA;
using Fenlalio.CommonLibrary.Entities.Logging.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;
using Fenlalio.CommonLibrary.Services.Contracts.Logging;
using Fenlalio.CommonLibrary.Services.Implementation.Logging;
using Fenlalio.CommonLibrary.EntitiesBase.Helpers;
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	///	<summary>
	/// POT Export Search (v2.0)
///	</summary>

	public partial class POTExportSearchV2BusinessTransaction : POTExportSearchV2BusinessTransactionGenerated
	{		
    	///	<summary>
        /// Constructor.
        ///	</summary>
		public POTExportSearchV2BusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
			:base(applicationInfo, sessionInfo, processInfo)
		{
			SetEventInfo();
		}

		///	<summary>
		/// Constructor.
		///	</summary>
		public POTExportSearchV2BusinessTransaction(BusinessTransaction parent)
			: base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
		{
			// Reuses the parent's application, session and process info, so the export shares its
			// caller's context.
			SetEventInfo();
		}

        ///	<summary>
        /// Constructor.
        ///	</summary>
		public POTExportSearchV2BusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
			: base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			SetEventInfo();
		}

		protected override void ExecuteInternal()
		{
			// Output is created first, so the caller always receives an object, even when the last
			// route finds no endpoint and FileId stays null.
			Output = new POTExportSearchV2BusinessTransactionOuput();
			// Calling Equals on a null DatabaseName throws before any route is chosen. A missing
			// CommonDataBaseName setting compares false and sends the export to the remote routes.
			if (Input.DatabaseName.Equals(System.Configuration.ConfigurationManager.AppSettings["CommonDataBaseName"]))
			{
				using (POTSearchV2ExportBusinessTransaction potSearchV2ExportBT = new POTSearchV2ExportBusinessTransaction(BusinessTransaction.CurrentContext))
				{
					potSearchV2ExportBT.Input = new POTSearchV2ExportBusinessTransactionInput();
					potSearchV2ExportBT.Input.QueryParameters = this.Input.SearchParameters;
					// This replaces any paging the caller set: starting at index 1 with
					// int.MaxValue as the end asks for every row in one export.
					potSearchV2ExportBT.Input.QueryParameters.StartIdx = 1;
					potSearchV2ExportBT.Input.QueryParameters.EndIdx = int.MaxValue;
					potSearchV2ExportBT.Execute();
					
					// Unlike the grid search, the results are copied with no null or count check,
					// whatever the export returned.
					Output.FileId = potSearchV2ExportBT.Output.FileId;
					Output.ExceededMaxResults = potSearchV2ExportBT.Output.HasMoreEntities;
				}
			}
			else if (Input.DatabaseName.Equals("FenlalioCA"))
			{
				using (LoggingServiceClient proxy = new LoggingServiceClient("FenlalioCA.CommonLibrary.ILoggingService.NetTcp"))
				{
					var requestMessage = new POTSearchV2ExportRequestMessage(this);
					// The indexes are set after Transform, on the converted parameters, so the
					// service receives the full range whatever the caller supplied.
					requestMessage.QueryParameters = LoggingServiceAdapter.Transform(this.Input.SearchParameters);
					requestMessage.QueryParameters.StartIdx = 1;
					requestMessage.QueryParameters.EndIdx = int.MaxValue;
					var responseMessage = proxy.POTSearchV2Export(requestMessage);

					Output.FileId = responseMessage.FileId;
					Output.ExceededMaxResults = responseMessage.HasMoreEntities;
				}
			}
			else
			{
				// This stays null when the configuration service returns no node for the database
				// name, and then no export runs.
				String loggingServiceEndpointName = null;
				using (var configurationClient = new ConfigurationServiceClient())
				{
					var requestMessage = new GetByUniqueIdRequestMessage(BusinessTransaction.CurrentContext);
					// The database name is used as the configuration node's unique id, and that
					// node supplies the logging endpoint name.
					requestMessage.NodeUniqueId = this.Input.DatabaseName;
					var responseMessage = configurationClient.GetByUniqueId(requestMessage);
					if (responseMessage.QueryResult != null)
					{
						loggingServiceEndpointName = responseMessage.QueryResult.CommonLoggingServiceEndpointName;
					}
				}

				// A null or empty endpoint name skips the export silently, leaving FileId null and
				// ExceededMaxResults false.
				if (!String.IsNullOrEmpty(loggingServiceEndpointName))
				{
					using (var proxy = new LoggingServiceClient(loggingServiceEndpointName))
					{						
						var requestMessage = new POTSearchV2ExportRequestMessage(this);
						requestMessage.QueryParameters = LoggingServiceAdapter.Transform(this.Input.SearchParameters);
						requestMessage.QueryParameters.StartIdx = 1;
						requestMessage.QueryParameters.EndIdx = int.MaxValue;
						var responseMessage = proxy.POTSearchV2Export(requestMessage);

						Output.FileId = responseMessage.FileId;
						Output.ExceededMaxResults = responseMessage.HasMoreEntities;
					}
				}	
			}
		}		
	}
	
	public abstract partial class POTExportSearchV2BusinessTransactionGenerated : BusinessTransaction
	{
		///	<summary>
        /// Constructor.
        ///	</summary>
		public POTExportSearchV2BusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
			:base("POT.Pot.POTExportSearchV2",applicationInfo, sessionInfo, processInfo, false)
		{
			SetEventInfo();
		}

		///	<summary>
        /// Constructor.
        ///	</summary>
		public POTExportSearchV2BusinessTransactionGenerated(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
			:base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			SetEventInfo();
		}

        ///	<summary>
        /// Business transaction input.
        ///	</summary>
		public POTExportSearchV2BusinessTransactionInput Input
		{
			get;
			set;
		}
	
        ///	<summary>
        /// Business transaction output.
        ///	</summary>
		public POTExportSearchV2BusinessTransactionOuput Output 
		{
			get;
			set;
		}
        
		protected override void CreditQueueManagement() 
		{
			// This reports the credit event named after the transaction plus "Event", for example
			// "POT.Pot.POTExportSearchV2Event" with the default constructor. The detail sent is
			// CreditInfoDetail, or UniqueId when that is blank.
			EventCreditManagementHelper.CreditEventAction(this.GetCreditParameterization(), this.GetCompanyCode(), this.GetUserCode(), this.Name + "Event", this.Name, 
			String.IsNullOrWhiteSpace(this.CreditInfoDetail) ? 
				this.UniqueId.ToString():
				this.CreditInfoDetail);     
		}
   }
}
