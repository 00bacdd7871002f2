/*
 * Base for the export transaction: it holds the typed Input and Output and reports credit usage
 * through the shared credit helper. The short constructor fixes the transaction name to
 * "POT.Pot.ExportPETSearch" and marks it non-billable, while the other constructor takes both
 * values from the caller.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using System;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Services.Implementation.Communications;
using Fenlalio.CommonLibrary.Entities.CA.Configuration;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	/// <summary>
	/// Executes a PET search and exports the results to a download file
	/// </summary>
	public abstract class ExportPETSearchBusinessTransactionGenerated : BusinessTransaction
	{
		public ExportPETSearchBusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo) : base("POT.Pot.ExportPETSearch", applicationInfo, sessionInfo, processInfo, false)
		{
			this.SetEventInfo();
		}

		public ExportPETSearchBusinessTransactionGenerated(String btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, Boolean isBillable) : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
		{
			this.SetEventInfo();
		}

		public ExportPETSearchBusinessTransactionInput Input
		{
			get;
			set;
		}

		public ExportPETSearchBusinessTransactionOuput Output
		{
			get;
			set;
		}

		/// <summary>
		/// Credit parameterization and the company and user codes come from the base transaction.
		/// </summary>
		protected override void CreditQueueManagement()
		{
			// The event name is Name plus "Event"; for example, "POT.Pot.ExportPETSearch" gives
			// "POT.Pot.ExportPETSearchEvent". The detail is CreditInfoDetail, or the UniqueId as
			// text when that is null, empty or whitespace.
			Fenlalio.CommonLibrary.EntitiesBase.Helpers.EventCreditManagementHelper.CreditEventAction(this.GetCreditParameterization(), this.GetCompanyCode(), this.GetUserCode(), this.Name + "Event", this.Name, string.IsNullOrWhiteSpace(this.CreditInfoDetail) ? this.UniqueId.ToString() : this.CreditInfoDetail);
		}
	} 	
}
