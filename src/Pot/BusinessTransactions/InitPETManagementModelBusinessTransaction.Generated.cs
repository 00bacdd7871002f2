/*
 * Base class for the transaction that builds the PET management screen model. It carries typed
 * Input and Output objects and reports credit usage when the framework asks. Both constructors
 * hand their values to the framework base class and then call SetEventInfo. The three-argument
 * constructor fixes the name "POT.Pot.InitPETManagementModel" and passes false as the billable
 * flag.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public abstract class InitPETManagementModelBusinessTransactionGenerated : Fenlalio.CommonLibrary.BusinessTransactions.BusinessTransaction
    {
        public InitPETManagementModelBusinessTransactionGenerated(Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo)
            : base("POT.Pot.InitPETManagementModel", applicationInfo, sessionInfo, processInfo, false)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Lets a subclass supply its own transaction name and billable flag instead of the fixed
        /// ones.
        /// </summary>
        public InitPETManagementModelBusinessTransactionGenerated(string btName, Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Input for InitPETManagementModelBusinessTransaction business transaction
        /// </summary>
        public InitPETManagementModelBusinessTransactionInput Input { get; set; }
        /// <summary>
        /// Output from InitPETManagementModelBusinessTransaction business transaction
        /// </summary>
        public InitPETManagementModelBusinessTransactionOuput Output { get; set; }
        protected override void CreditQueueManagement()
        {
            // Sends a credit event named after the transaction plus "Event". The detail is
            // CreditInfoDetail, or the transaction's UniqueId as text when CreditInfoDetail is
            // null, empty or whitespace.
            Fenlalio.CommonLibrary.EntitiesBase.Helpers.EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), Name + "Event", Name, string.IsNullOrWhiteSpace(CreditInfoDetail) ? UniqueId.ToString() : CreditInfoDetail);
        }
    }
}
