using System;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.HostAccess;
using Fenlalio.CommonLibrary.SOA;

using Fenlalio.CommonLibrary.EntitiesBase.Helpers;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Fenlalio.CommonLibrary.Helpers;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// Business transaction used to persist a list of BT logs.
    /// 
    /// This is the generated class that should not be modified.
    /// </summary>
    public abstract partial class PersistBTLogListBusinessTransactionGenerated : BusinessTransaction
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public PersistBTLogListBusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base("POT.Pot.PersistBTLogList", applicationInfo, sessionInfo, processInfo, false)
        {
            // SetEventInfo runs here and again in each constructor of
            // PersistBTLogListBusinessTransaction, so it is called twice per construction.
            SetEventInfo();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="btName">The Business Transaction "name" for logging.</param>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        /// <param name="isBillable">True if this BTX is billable.</param>
        public PersistBTLogListBusinessTransactionGenerated(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        #endregion

        #region Properties

        public PersistBTLogListBusinessTransactionInput Input { get; set; }

        public PersistBTLogListBusinessTransactionOuput Output { get; set; }

        #endregion

        #region ICreditableSystemAction
        /// <summary>
        /// Enqueue credit message using EventCreditManagementHelper
        /// </summary>
        protected override void CreditQueueManagement()
        {
            // The event name is Name plus "Event". The detail falls back to UniqueId when
            // CreditInfoDetail is null, empty or whitespace.
            EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), this.Name + "Event", this.Name, string.IsNullOrWhiteSpace(this.CreditInfoDetail) ? this.UniqueId.ToString() : this.CreditInfoDetail);
        }
        #endregion
    }

    /// <summary>
    /// PersistBTLogListBusinessTransaction persists a list of BT logs.
    /// 
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PersistBTLogListBusinessTransaction : PersistBTLogListBusinessTransactionGenerated
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public PersistBTLogListBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent Business Transaction.</param>
        public PersistBTLogListBusinessTransaction(BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
            // The parent must not be null, because its three info objects are read in the base
            // call.
            SetEventInfo();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="btName">The Business Transaction "name" for logging.</param>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        /// <param name="isBillable">True if this BTX is billable.</param>
        public PersistBTLogListBusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Implements BusinessTransaction.ExecuteInternal.
        /// </summary>
        protected override void ExecuteInternal()
        {
            // Output is assigned before the try, so Success is readable even when saving fails.
            Output = new PersistBTLogListBusinessTransactionOuput();
            // Success starts true, so a null or empty list reports success without saving
            // anything.
            Output.Success = true;

            //Persist the BT logs
            this.SystemTransaction = true;
            // A save failure is caught here and not rethrown. It is logged and reported only
            // through Output.Success.
            try
            {
                // The null check must come before Count, or an absent list would throw.
                if (this.Input.BTLogs != null && Input.BTLogs.Count > 0)
                {
                    // The whole list is saved in one repository call.
                    BTLog.Repository.Save(this.Input.BTLogs);
                }
            }
            catch (Exception ex)
            {                          
                LogHelper.Instance.Error(ex);
                // Execute returns normally after a failure, so callers must check Success.
                Output.Success = false;
            }
            finally
            {
                // BTLogs is cleared on every path, success or failure. The logs cannot be read
                // back from Input after execution.
                Input.BTLogs = null;
            }

        }
    }
}
