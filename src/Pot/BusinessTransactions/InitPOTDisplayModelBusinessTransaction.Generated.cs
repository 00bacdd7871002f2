/*
 * Base class for the transaction that loads one log entry for display. It carries typed Input and
 * Output objects and reports credit usage. Both constructors forward to the framework base class
 * and then call SetEventInfo. The three-argument constructor fixes the name
 * "POT.Pot.InitPOTDisplayModel" and passes false as the billable flag.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public abstract class InitPOTDisplayModelBusinessTransactionGenerated : Fenlalio.CommonLibrary.BusinessTransactions.BusinessTransaction
    {
        public InitPOTDisplayModelBusinessTransactionGenerated(Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo)
            : base("POT.Pot.InitPOTDisplayModel", applicationInfo, sessionInfo, processInfo, false)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Lets a subclass supply its own transaction name and billable flag.
        /// </summary>
        public InitPOTDisplayModelBusinessTransactionGenerated(string btName, Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Input for InitPOTDisplayModelBusinessTransaction business transaction
        /// </summary>
        public InitPOTDisplayModelBusinessTransactionInput Input { get; set; }
        /// <summary>
        /// Output from InitPOTDisplayModelBusinessTransaction business transaction
        /// </summary>
        public InitPOTDisplayModelBusinessTransactionOuput Output { get; set; }
        protected override void CreditQueueManagement()
        {
            // Sends a credit event named after the transaction plus "Event". The detail is
            // CreditInfoDetail, or UniqueId as text when CreditInfoDetail is blank.
            Fenlalio.CommonLibrary.EntitiesBase.Helpers.EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), Name + "Event", Name, string.IsNullOrWhiteSpace(CreditInfoDetail) ? UniqueId.ToString() : CreditInfoDetail);
        }
    }
}
