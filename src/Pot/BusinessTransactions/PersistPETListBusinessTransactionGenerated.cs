using System;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Constants;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Configuration;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.HostAccess;
using Fenlalio.CommonLibrary.SOA;

using Fenlalio.CommonLibrary.EntitiesBase.Helpers;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Fenlalio.CommonLibrary.Helpers;
using Fenlalio.CommonLibrary.Entities.Configuration.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// Business transaction used to persist a list of PlatformExternalItems.
    /// 
    /// This is the generated class that should not be modified.
    /// </summary>
    public abstract partial class PersistPETListBusinessTransactionGenerated : BusinessTransaction
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public PersistPETListBusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base("POT.Pot.PersistPETList", applicationInfo, sessionInfo, processInfo, false)
        {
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
        public PersistPETListBusinessTransactionGenerated(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Must be set before Execute. A null Input or PETlist fails inside the try, and only shows
        /// up as Success false.
        /// </summary>
        public PersistPETListBusinessTransactionInput Input { get; set; }

        public PersistPETListBusinessTransactionOuput Output { get; set; }

        #endregion

        #region ICreditableSystemAction
        /// <summary>
        /// Enqueue credit message using EventCreditManagementHelper
        /// </summary>
        protected override void CreditQueueManagement()
        {
            // The event name is Name plus "Event", for example "POT.Pot.PersistPETListEvent". A
            // null or whitespace CreditInfoDetail is replaced by this transaction's UniqueId.
            EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), this.Name + "Event", this.Name, string.IsNullOrWhiteSpace(this.CreditInfoDetail) ? this.UniqueId.ToString() : this.CreditInfoDetail);
        }
        #endregion
    }

    /// <summary>
    /// PersistPETListBusinessTransaction persists a list of PlatformExternalItems.
    /// 
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PersistPETListBusinessTransaction : PersistPETListBusinessTransactionGenerated
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public PersistPETListBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent Business Transaction.</param>
        public PersistPETListBusinessTransaction(BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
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
        public PersistPETListBusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Implements BusinessTransaction.ExecuteInternal.
        /// </summary>
        protected override void ExecuteInternal()
        {
            // Success starts true and is only cleared by the catch. Errors are not rethrown, so
            // callers must check Output.Success.
            Output = new PersistPETListBusinessTransactionOuput();
            Output.Success = true;
            try
            {
                #region Init Connection string to be used
                /*
                 * If the repository is not using the POT connection string, it is reinitialised with it.
                 */

                if (PlatformExternalItem.Repository.Database.ConnectionString != _POTConnectionString &&
                   !String.IsNullOrEmpty(_POTConnectionString))
                {
                    // Replaces the Database of the static repository, so every later user of
                    // PlatformExternalItem.Repository in the process gets the POT database. With
                    // no "POT" connection string configured, the repository keeps its current
                    // database.
                    PlatformExternalItem.Repository.Database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_POTConnectionString);
                }

                #endregion
                // The whole list goes to the repository in one call.
                PlatformExternalItem.Repository.Save(this.Input.PETlist);
            }
            catch (Exception ex)
            {
                // If writing the event log entry throws, that exception leaves the catch before
                // Success is set to false.
                System.Diagnostics.EventLog.WriteEntry("PersistPETListBusinessTransaction", ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                Output.Success = false;
            }
        }

        #region PersistDatabaseConnection
        //Connection string of the POT database
        static string _POTConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["POT"]?.ConnectionString;
        #endregion
    }
}
