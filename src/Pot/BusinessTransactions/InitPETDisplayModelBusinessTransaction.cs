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
            if (this.Input.DatabaseName.Equals(ConfigurationManager.AppSettings["CommonDataBaseName"]))
            {
				using (Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETFullDetailBusinessTransaction communicationsExport = new Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETFullDetailBusinessTransaction(BusinessTransaction.CurrentContext))
				{
					communicationsExport.Input = new Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions.PETFullDetailBusinessTransactionInput();
					communicationsExport.Input.UniqueIdentifier = this.Input.PETUniqueId;
					communicationsExport.Input.PETId = this.Input.PETId;
					communicationsExport.Input.IsPlatformExternalItem = this.Input.IsPlatformExternalItem ?? false;
					communicationsExport.Execute();
		            if (communicationsExport.Output.QueryResult != null)
					{
						this.Output.PET = CommunicationsServiceAdapter.Transform(communicationsExport.Output.QueryResult);
					}
				}
            }
            else if (this.Input.DatabaseName.Equals("FenlalioCA"))
            {
				using (CommunicationsServiceClient communicationsClient = new CommunicationsServiceClient("FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp"))
				{
		            var iwdrequest = new PETFullDetailRequestMessage(this);
		            iwdrequest.UniqueIdentifier = this.Input.PETUniqueId;
		            iwdrequest.PETId = this.Input.PETId;
		            iwdrequest.IsPlatformExternalItem = this.Input.IsPlatformExternalItem ?? false;
		            var iwdres = communicationsClient.PETFullDetail(iwdrequest);
		            if (iwdres.QueryResult != null)
		            {
			            this.Output.PET = iwdres.QueryResult;
		            }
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
				
				if (!string.IsNullOrEmpty(communicationsEndpointName))
				{
					using (CommunicationsServiceClient communicationsClient = new CommunicationsServiceClient(communicationsEndpointName))
					{
						var iwdrequest = new PETFullDetailRequestMessage(this);
						iwdrequest.UniqueIdentifier = this.Input.PETUniqueId;
						iwdrequest.PETId = this.Input.PETId;
						iwdrequest.IsPlatformExternalItem = this.Input.IsPlatformExternalItem ?? false;
						var iwdres = communicationsClient.PETFullDetail(iwdrequest);
						if (iwdres.QueryResult != null)
						{
							this.Output.PET = iwdres.QueryResult;
						}
					}
				}
			}
		}
	}
}
