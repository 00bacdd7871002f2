using System.Xml;

using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.HostAccess;
using Fenlalio.CommonLibrary.EntitiesBase.Helpers;
using Fenlalio.CommonLibrary.SOA;

using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Entities.Logging.BusinessTransactions;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Fenlalio.CommonLibrary.Helpers;

using AlneDex.Services.Community.Contracts.Vortalsecurity;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Constants;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// Business transaction used to init the security management model.
    /// 
    /// This is the generated class that should not be modified.
    /// </summary>
    public abstract partial class InitSecurityManagementModelBusinessTransactionGenerated : BusinessTransaction
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public InitSecurityManagementModelBusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base("POT.Pot.InitSecurityManagementModel", applicationInfo, sessionInfo, processInfo, false)
        {
            // SetEventInfo runs here and again in each constructor of
            // InitSecurityManagementModelBusinessTransaction, so building that class calls it
            // twice.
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
        public InitSecurityManagementModelBusinessTransactionGenerated(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        #endregion

        #region Properties

        public InitSecurityManagementModelBusinessTransactionInput Input { get; set; }

        public InitSecurityManagementModelBusinessTransactionOuput Output { get; set; }

        #endregion

        #region ICreditableSystemAction
        /// <summary>
        /// Enqueue credit message using EventCreditManagementHelper
        /// </summary>
        protected override void CreditQueueManagement()
        {
            // The event name is Name plus "Event", e.g. "POT.Pot.InitSecurityManagementModelEvent"
            // under the default name. The detail falls back to UniqueId when CreditInfoDetail is
            // null, empty or whitespace.
            EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), this.Name + "Event", this.Name, string.IsNullOrWhiteSpace(this.CreditInfoDetail) ? this.UniqueId.ToString() : this.CreditInfoDetail);
        }
        #endregion
    }

    /// <summary>
    /// InitSecurityManagementModelBusinessTransaction initialises the security management model.
    /// 
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class InitSecurityManagementModelBusinessTransaction : InitSecurityManagementModelBusinessTransactionGenerated
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public InitSecurityManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent Business Transaction.</param>
        public InitSecurityManagementModelBusinessTransaction(BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
            // The parent must not be null, because its ApplicationInfo, SessionInfo and
            // ProcessInfo are read in the base call. Only those three are taken over; the
            // transaction name is still the default one.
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
        public InitSecurityManagementModelBusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Implements BusinessTransaction.ExecuteInternal.
        /// </summary>
        protected override void ExecuteInternal()
        {
            // Output is assigned before the service call, so it exists even when the call returns
            // no result. An exception from the call still propagates.
            Output = new InitSecurityManagementModelBusinessTransactionOuput();

            /////DATABASES
            Output.Databases = new CustomList<MarketplaceConfigGetAllQueryResultSetDataContract>();

            // The using block disposes the proxy once the items are copied.
            using (VortalsecurityServiceClient proxyGetDBs = new VortalsecurityServiceClient())
            {
                // The request is built from BusinessTransaction.CurrentContext, not from this
                // instance.
                MarketplaceConfigGetAllRequestMessage reqGetDBs = new MarketplaceConfigGetAllRequestMessage(BusinessTransaction.CurrentContext);
                MarketplaceConfigGetAllResponseMessage resGetDBs = proxyGetDBs.MarketplaceConfigGetAll(reqGetDBs);

                // A null QueryResult leaves Databases as an empty list, never null.
                if (resGetDBs.QueryResult != null)
                {
                    foreach (MarketplaceConfigGetAllQueryResultSetDataContract dataBase in resGetDBs.QueryResult.Items)
                    {
                        // Items are copied one at a time, keeping the order the service returned.
                        Output.Databases.Add(dataBase);
                    }
                }
            }
        }
    }
}
