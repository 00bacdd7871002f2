/*
 * Base for the PET detail transaction: it holds the typed Input and Output and reports credit
 * usage through the shared credit helper. Its short constructor fixes the name to
 * "POT.Pot.InitPETDisplayModel" and marks it non-billable; the other constructor takes both values
 * from the caller.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Services.Implementation.Communications;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;
using Fenlalio.CommonLibrary.Entities.Tasks;
using System;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.CA.Configuration;
using Fenlalio.CommonLibrary.Entities.Common;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Fenlalio.CommonLibrary.Common;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	/// <summary>
	/// Gets the PET detailed information
	/// </summary>
	public abstract class InitPETDisplayModelBusinessTransactionGenerated : BusinessTransaction
	{
		public InitPETDisplayModelBusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo) : base("POT.Pot.InitPETDisplayModel", applicationInfo, sessionInfo, processInfo, false)
		{
			this.SetEventInfo();
		}

		public InitPETDisplayModelBusinessTransactionGenerated(String btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, Boolean isBillable) : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			this.SetEventInfo();
		}

		/// <summary>
		/// Must be set before Execute, because the derived class reads it directly.
		/// </summary>
		public InitPETDisplayModelBusinessTransactionInput Input
		{
			get;
			set;
		}

		public InitPETDisplayModelBusinessTransactionOuput Output
		{
			get;
			set;
		}

		/// <summary>
		/// Credit parameterization and the company and user codes come from the base transaction.
		/// </summary>
		protected override void CreditQueueManagement()
		{
			// With Name "POT.Pot.InitPETDisplayModel" the event is
			// "POT.Pot.InitPETDisplayModelEvent". The detail falls back to the UniqueId as text
			// when CreditInfoDetail is null, empty or whitespace.
			Fenlalio.CommonLibrary.EntitiesBase.Helpers.EventCreditManagementHelper.CreditEventAction(this.GetCreditParameterization(), this.GetCompanyCode(), this.GetUserCode(), this.Name + "Event", this.Name, string.IsNullOrWhiteSpace(this.CreditInfoDetail) ? this.UniqueId.ToString() : this.CreditInfoDetail);
		}
	} 	
}
