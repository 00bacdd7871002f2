/*
 * Base class for the transaction that builds the version 2 POT management screen model. It carries
 * typed Input and Output objects and reports credit usage. Both constructors forward to the
 * framework base class and then call SetEventInfo. The three-argument constructor fixes the name
 * "POT.Pot.InitPOTManagementV2Model" and passes false as the billable flag.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public abstract class InitPOTManagementV2ModelBusinessTransactionGenerated : Fenlalio.CommonLibrary.BusinessTransactions.BusinessTransaction
    {
        public InitPOTManagementV2ModelBusinessTransactionGenerated(Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo)
            : base("POT.Pot.InitPOTManagementV2Model", applicationInfo, sessionInfo, processInfo, false)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Lets a subclass supply its own transaction name and billable flag.
        /// </summary>
        public InitPOTManagementV2ModelBusinessTransactionGenerated(string btName, Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Input for InitPOTManagementV2ModelBusinessTransaction business transaction
        /// </summary>
        public InitPOTManagementV2ModelBusinessTransactionInput Input { get; set; }
        /// <summary>
        /// Output from InitPOTManagementV2ModelBusinessTransaction business transaction
        /// </summary>
        public InitPOTManagementV2ModelBusinessTransactionOuput Output { get; set; }
        protected override void CreditQueueManagement()
        {
            // Sends a credit event named after the transaction plus "Event". The detail is
            // CreditInfoDetail, or UniqueId as text when CreditInfoDetail is blank.
            Fenlalio.CommonLibrary.EntitiesBase.Helpers.EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), Name + "Event", Name, string.IsNullOrWhiteSpace(CreditInfoDetail) ? UniqueId.ToString() : CreditInfoDetail);
        }
    }
}
