/*
 * Loads the full detail of one PET, identified by unique id and numeric id, from the back end
 * named by the input's DatabaseName, and places it in Output.PET. The CommonDataBaseName app
 * setting runs an in-process detail transaction, "FenlalioCA" uses a fixed communications
 * endpoint, and any other name is resolved to an endpoint through the configuration service.
 * Output is recreated on each run, and PET stays null when nothing is found or no endpoint is
 * resolved.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Services.Implementation.Communications;
using Fenlalio.CommonLibrary.Entities.CA.Configuration;
using System.Configuration;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;
using Fenlalio.CommonLibrary.Entities.Tasks;
using System;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	/// <summary>
	/// Gets the PET detailed information
	/// </summary>
	public class InitPETDisplayModelBusinessTransaction : InitPETDisplayModelBusinessTransactionGenerated
	{
		public InitPETDisplayModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo) : base(applicationInfo, sessionInfo, processInfo)
		{
			this.SetEventInfo();
		}

		/// <summary>
		/// Runs under the parent's application, session and process info.
		/// </summary>
		public InitPETDisplayModelBusinessTransaction(BusinessTransaction parent) : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
		{
			this.SetEventInfo();
		}

		public InitPETDisplayModelBusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable) : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			this.SetEventInfo();
		}

		protected override void ExecuteInternal()
		{
			this.Output = new InitPETDisplayModelBusinessTransactionOuput();
            // This is an ordinal, case-sensitive comparison; a missing app setting gives null, so
            // this branch is skipped.
            if (this.Input.DatabaseName.Equals(ConfigurationManager.AppSettings["CommonDataBaseName"]))
            {
				using (Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETFullDetailBusinessTransaction petFullDetail = new Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETFullDetailBusinessTransaction(BusinessTransaction.CurrentContext))
				{
					petFullDetail.Input = new Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETFullDetailBusinessTransactionInput();
					petFullDetail.Input.UniqueIdentifier = this.Input.PETUniqueId;
					petFullDetail.Input.PETId = this.Input.PETId;
					// A null IsPlatformExternalItem is sent as false, here and in both remote
					// branches.
					petFullDetail.Input.IsPlatformExternalItem = this.Input.IsPlatformExternalItem ?? false;
					petFullDetail.Execute();
		            if (petFullDetail.Output.QueryResult != null)
					{
						// Only this in-process branch converts its result through the adapter into
						// the service contract type that Output.PET holds; the remote branches
						// already receive that type.
						this.Output.PET = CommunicationsServiceAdapter.Transform(petFullDetail.Output.QueryResult);
					}
				}
            }
            else if (this.Input.DatabaseName.Equals("FenlalioCA"))
            {
				using (CommunicationsServiceClient communicationsClient = new CommunicationsServiceClient("FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp"))
				{
		            var request = new PETFullDetailRequestMessage(this);
		            // PETUniqueId and PETId are forwarded unchanged, and PETId may be null.
		            request.UniqueIdentifier = this.Input.PETUniqueId;
		            request.PETId = this.Input.PETId;
		            request.IsPlatformExternalItem = this.Input.IsPlatformExternalItem ?? false;
		            var response = communicationsClient.PETFullDetail(request);
		            if (response.QueryResult != null)
		            {
			            this.Output.PET = response.QueryResult;
		            }
		        }
			}
			else
			{
				string communicationsEndpointName = null;
				
				// The configuration client is disposed before the communications client is opened,
				// so the two clients never overlap.
				using (ConfigurationServiceClient configClient = new ConfigurationServiceClient())
				{
					var nodeRequest = new GetByUniqueIdRequestMessage(BusinessTransaction.CurrentContext);
					// DatabaseName doubles as the configuration node's unique id.
					nodeRequest.NodeUniqueId = this.Input.DatabaseName;
					var nodeResponse = configClient.GetByUniqueId(nodeRequest);
					
					if (nodeResponse.QueryResult != null)
					{
						communicationsEndpointName = nodeResponse.QueryResult.CommonCommunicationsServiceEndpointName;
					}
				}
				
				// Without an endpoint name, no detail call is made and Output.PET remains null.
				if (!string.IsNullOrEmpty(communicationsEndpointName))
				{
					using (CommunicationsServiceClient communicationsClient = new CommunicationsServiceClient(communicationsEndpointName))
					{
						var request = new PETFullDetailRequestMessage(this);
						request.UniqueIdentifier = this.Input.PETUniqueId;
						request.PETId = this.Input.PETId;
						request.IsPlatformExternalItem = this.Input.IsPlatformExternalItem ?? false;
						var response = communicationsClient.PETFullDetail(request);
						if (response.QueryResult != null)
						{
							this.Output.PET = response.QueryResult;
						}
					}
				}
			}
		}
	}
}
