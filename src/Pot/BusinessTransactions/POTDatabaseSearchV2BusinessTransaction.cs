/*
 * Runs a POT grid search against a named database and copies the rows into Output. ExecuteInternal
 * takes one of three routes based on Input.DatabaseName. The name in the CommonDataBaseName app
 * setting runs a local POTSearchV2ForGridBusinessTransaction in the current context. "FenlalioCA"
 * calls a logging service over a fixed endpoint. Any other name is looked up in the configuration
 * service to find a logging endpoint, which is then called the same way. The generated base holds
 * Input and Output and reports the credit event through CreditQueueManagement.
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
	/// POT Database Search (v2.0)
///	</summary>

	public partial class POTDatabaseSearchV2BusinessTransaction : POTDatabaseSearchV2BusinessTransactionGenerated
	{		
    	///	<summary>
        /// Constructor.
        ///	</summary>
		public POTDatabaseSearchV2BusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
			:base(applicationInfo, sessionInfo, processInfo)
		{
			// The base constructor has already called SetEventInfo, so this call runs after it.
			SetEventInfo();
		}

		///	<summary>
		/// Constructor.
		///	</summary>
		public POTDatabaseSearchV2BusinessTransaction(BusinessTransaction parent)
			: base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
		{
			// Takes the parent's application, session and process info, so this transaction runs
			// in its caller's context.
			SetEventInfo();
		}

        ///	<summary>
        /// Constructor.
        ///	</summary>
		public POTDatabaseSearchV2BusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
			: base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			SetEventInfo();
		}

		protected override void ExecuteInternal()
		{
			// Output is created before any route is chosen, so the caller always gets an object.
			// POTSearchResults is simply left unassigned when nothing is found, when no endpoint
			// is resolved, or when a service returns no result.
			Output = new POTDatabaseSearchV2BusinessTransactionOuput();
			// Equals is called on DatabaseName, so a null name throws before any route is taken. A
			// missing CommonDataBaseName setting makes this test false and sends the search to the
			// remote routes.
			if (Input.DatabaseName.Equals(System.Configuration.ConfigurationManager.AppSettings["CommonDataBaseName"]))
			{
				// The child transaction runs in BusinessTransaction.CurrentContext, and the using
				// block disposes it once its results have been copied.
				using (POTSearchV2ForGridBusinessTransaction potSearchV2ForGridBT = new POTSearchV2ForGridBusinessTransaction(BusinessTransaction.CurrentContext))
				{
					potSearchV2ForGridBT.Input = new POTSearchV2ForGridBusinessTransactionInput();
					// The parameters are passed on as they are, with no LoggingServiceAdapter
					// conversion, unlike the two service routes below.
					potSearchV2ForGridBT.Input.QueryParameters = this.Input.SearchParameters;
					potSearchV2ForGridBT.Execute();
					
					// An empty local result is treated like null, so results are set only when at
					// least one row came back. The service routes set them for any non-null
					// result, even an empty one.
					if (potSearchV2ForGridBT.Output.QueryResult != null && potSearchV2ForGridBT.Output.QueryResult.Count > 0)
					{
						Output.POTSearchResults = potSearchV2ForGridBT.Output.QueryResult;
						Output.POTSearchResults.HasMoreEntities = potSearchV2ForGridBT.Output.QueryResult.HasMoreEntities;
					}
				}
			}
			else if (Input.DatabaseName.Equals("FenlalioCA"))
			{
				using (LoggingServiceClient proxy = new LoggingServiceClient("FenlalioCA.CommonLibrary.ILoggingService.NetTcp"))
				{
					// The request is built from this transaction. The search parameters are then
					// converted to the service contract's type before sending.
					var requestMessage = new POTSearchV2ForGridRequestMessage(this);
					requestMessage.QueryParameters = LoggingServiceAdapter.Transform(this.Input.SearchParameters);
					var responseMessage = proxy.POTSearchV2ForGrid(requestMessage);
					if (responseMessage.QueryResult != null)
					{
						Output.POTSearchResults = LoggingServiceAdapter.Transform(responseMessage.QueryResult);
						// The flag is copied from the service result onto the transformed list, so
						// the caller can tell that more rows exist beyond this page.
						Output.POTSearchResults.HasMoreEntities = responseMessage.QueryResult.HasMoreEntities;
					}
				}
			}
			else
			{
				// This stays null when the configuration lookup returns no node. In that case no
				// search runs and Output has no results.
				String loggingServiceEndpointName = null;
				using (var configurationClient = new ConfigurationServiceClient())
				{
					// This looks up the configuration node whose unique id equals the database
					// name. Its CommonLoggingServiceEndpointName is the client endpoint used for
					// the search below.
					var requestMessage = new GetByUniqueIdRequestMessage(BusinessTransaction.CurrentContext);
					requestMessage.NodeUniqueId = this.Input.DatabaseName;
					var responseMessage = configurationClient.GetByUniqueId(requestMessage);
					if (responseMessage.QueryResult != null)
					{
						loggingServiceEndpointName = responseMessage.QueryResult.CommonLoggingServiceEndpointName;
					}
				}

				// A null or empty endpoint name skips the remote call without raising an error.
				if (!String.IsNullOrEmpty(loggingServiceEndpointName))
				{
					using (var proxy = new LoggingServiceClient(loggingServiceEndpointName))
					{						
						var requestMessage = new POTSearchV2ForGridRequestMessage(this);
						requestMessage.QueryParameters = LoggingServiceAdapter.Transform(this.Input.SearchParameters);
						var responseMessage = proxy.POTSearchV2ForGrid(requestMessage);

						if (responseMessage.QueryResult != null)
						{
							Output.POTSearchResults = LoggingServiceAdapter.Transform(responseMessage.QueryResult);
							Output.POTSearchResults.HasMoreEntities = responseMessage.QueryResult.HasMoreEntities;
						}
					}
				}	
			}
		}		
	}
	
	public abstract partial class POTDatabaseSearchV2BusinessTransactionGenerated : BusinessTransaction
	{
		///	<summary>
        /// Constructor.
        ///	</summary>
		public POTDatabaseSearchV2BusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
			:base("POT.Pot.POTDatabaseSearchV2",applicationInfo, sessionInfo, processInfo, false)
		{
			SetEventInfo();
		}

		///	<summary>
        /// Constructor.
        ///	</summary>
		public POTDatabaseSearchV2BusinessTransactionGenerated(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
			:base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			SetEventInfo();
		}

        ///	<summary>
        /// Business transaction input.
        ///	</summary>
		public POTDatabaseSearchV2BusinessTransactionInput Input
		{
			get;
			set;
		}
	
        ///	<summary>
        /// Business transaction output.
        ///	</summary>
		public POTDatabaseSearchV2BusinessTransactionOuput Output 
		{
			get;
			set;
		}
        
		/// <summary>
		/// The event name is the transaction name plus "Event". With the default constructor, for
		/// example, "POT.Pot.POTDatabaseSearchV2" gives "POT.Pot.POTDatabaseSearchV2Event". The
		/// detail sent is CreditInfoDetail, or UniqueId as text when that is null, empty or
		/// whitespace.
		/// </summary>
		protected override void CreditQueueManagement() 
		{
			EventCreditManagementHelper.CreditEventAction(this.GetCreditParameterization(), this.GetCompanyCode(), this.GetUserCode(), this.Name + "Event", this.Name, 
			String.IsNullOrWhiteSpace(this.CreditInfoDetail) ? 
				this.UniqueId.ToString():
				this.CreditInfoDetail);     
		}
   }
}
