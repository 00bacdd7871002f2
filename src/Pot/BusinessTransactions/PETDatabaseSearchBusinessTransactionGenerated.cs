/*
 * Runs a PlatformExternalItem search against the database named in Input.DatabaseName and stores
 * the rows in Output.PETSearchResults. The name picks one of three paths: a name equal to the
 * CommonDataBaseName app setting runs the in-process PETSearchBusinessTransaction, the literal
 * FenlalioCA calls the communications service over a fixed endpoint, and any other value is used
 * as a configuration node id whose communications endpoint name is fetched first and then called.
 * The generated base class supplies the constructors, the typed Input and Output and credit
 * queueing, while the derived class holds the search logic.
 */
using System;
using System.Configuration;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Constants;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Configuration;
using Fenlalio.CommonLibrary.HostAccess;
using Fenlalio.CommonLibrary.SOA;

using Fenlalio.CommonLibrary.EntitiesBase.Helpers;
using Fenlalio.CommonLibrary.Helpers;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Services.Contracts.Communications.Generated;
using Fenlalio.CommonLibrary.Entities.Configuration.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Implementation.Communications;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration.Generated;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;



namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// Business transaction used to search PlatformExternalItems.
    /// 
    /// This is the generated class that should not be modified.
    /// </summary>
    public abstract partial class PETDatabaseSearchBusinessTransactionGenerated : BusinessTransaction
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public PETDatabaseSearchBusinessTransactionGenerated(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base("POT.Pot.PETDatabaseSearch", applicationInfo, sessionInfo, processInfo, false)
        {
            // Each derived constructor calls SetEventInfo again after this base constructor has
            // run, so it executes twice for a PETDatabaseSearchBusinessTransaction.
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
        public PETDatabaseSearchBusinessTransactionGenerated(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Must be set before Execute: ExecuteInternal reads Input.DatabaseName with no null check,
        /// so a missing Input or DatabaseName throws a NullReferenceException.
        /// </summary>
        public PETDatabaseSearchBusinessTransactionInput Input { get; set; }

        /// <summary>
        /// Replaced on every run; PETSearchResults stays null when the chosen path yields no
        /// results.
        /// </summary>
        public PETDatabaseSearchBusinessTransactionOuput Output { get; set; }

        #endregion

        #region ICreditableSystemAction
        /// <summary>
        /// Enqueue credit message using EventCreditManagementHelper
        /// </summary>
        protected override void CreditQueueManagement()
        {
            // With the default constructor the event name is POT.Pot.PETDatabaseSearchEvent. The
            // detail is CreditInfoDetail unless it is null, empty or whitespace, in which case the
            // transaction's UniqueId as a string is used.
            EventCreditManagementHelper.CreditEventAction(GetCreditParameterization(), GetCompanyCode(), GetUserCode(), this.Name + "Event", this.Name, string.IsNullOrWhiteSpace(this.CreditInfoDetail) ? this.UniqueId.ToString() : this.CreditInfoDetail);
        }
        #endregion
    }

    /// <summary>
    /// PETDatabaseSearchBusinessTransaction searches PlatformExternalItems in the selected database.
    /// 
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PETDatabaseSearchBusinessTransaction : PETDatabaseSearchBusinessTransactionGenerated
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="applicationInfo">Application Information.</param>
        /// <param name="sessionInfo">Session Information.</param>
        /// <param name="processInfo">The process info.</param>
        public PETDatabaseSearchBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent Business Transaction.</param>
        public PETDatabaseSearchBusinessTransaction(BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
            // A child built from a parent reuses the parent's application, session and process
            // info, but takes the default name and is not billable.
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
        public PETDatabaseSearchBusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }

        /// <summary>
        /// Implements BusinessTransaction.ExecuteInternal.
        /// </summary>
        protected override void ExecuteInternal()
        {
            Output = new PETDatabaseSearchBusinessTransactionOuput();
            // Only the third path sets this; a null or empty value there skips the search.
            string commonCommunicationEndPointName = null;

            // Equals here is an ordinal, case-sensitive comparison. If the app setting is missing,
            // AppSettings returns null, Equals(null) is false and control moves on to the next
            // test.
            if (Input.DatabaseName.Equals(ConfigurationManager.AppSettings["CommonDataBaseName"]))
            {
                //It's Common DB
                using (PETSearchBusinessTransaction btPETSearch = new PETSearchBusinessTransaction(BusinessTransaction.CurrentContext))
                {
                    btPETSearch.Input = new PETSearchBusinessTransactionInput();
                    // The child transaction takes the caller's SearchParameters as they are, with
                    // no Transform, unlike the two service paths.
                    btPETSearch.Input.QueryParameters = Input.SearchParameters;
                    btPETSearch.Execute();

                    // Only a non-empty result is kept here, so an empty list leaves
                    // PETSearchResults null, whereas the service paths assign any non-null result,
                    // even an empty one.
                    if (btPETSearch.Output.QueryResult != null && btPETSearch.Output.QueryResult.Count > 0)
                    {
                        Output.PETSearchResults = btPETSearch.Output.QueryResult;
                        Output.PETSearchResults.HasMoreEntities = btPETSearch.Output.QueryResult.HasMoreEntities;
                    }
                }
            }
            else if (Input.DatabaseName.Equals("FenlalioCA"))
            {           
                //It's default DB
                using (CommunicationsServiceClient proxyPETSearch = new CommunicationsServiceClient("FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp"))
                {
                    // The request is built from this transaction, while the configuration lookup
                    // below builds its request from BusinessTransaction.CurrentContext.
                    PETSearchRequestMessage reqPETSearch = new PETSearchRequestMessage(this);
                    // Transform converts the entity query parameters to the service contract type,
                    // and the Transform on the response converts the result back to the output
                    // type.
                    reqPETSearch.QueryParameters = CommunicationsServiceAdapter.Transform(Input.SearchParameters);

                    // No try/catch surrounds the service calls, so a failure propagates out of
                    // ExecuteInternal.
                    PETSearchResponseMessage resPETSearch = proxyPETSearch.PETSearch(reqPETSearch);

                    if (resPETSearch.QueryResult != null)
                    {
                        Output.PETSearchResults = CommunicationsServiceAdapter.Transform(resPETSearch.QueryResult);
                        // HasMoreEntities is taken from the response and set on the transformed
                        // list.
                        Output.PETSearchResults.HasMoreEntities = resPETSearch.QueryResult.HasMoreEntities;
                    }
                }
            }
            else {
                using (ConfigurationServiceClient proxyGetParamByID = new ConfigurationServiceClient())
                {
                    GetByUniqueIdRequestMessage reqGetParamByID = new GetByUniqueIdRequestMessage(BusinessTransaction.CurrentContext);
                    // Any name that matches neither earlier test is treated as the unique id of a
                    // configuration node.
                    reqGetParamByID.NodeUniqueId = Input.DatabaseName;

                    GetByUniqueIdResponseMessage resGetParamByID = proxyGetParamByID.GetByUniqueId(reqGetParamByID);

                    if(resGetParamByID.QueryResult != null)
                    {
                        // A node that has CommonCommunicationsServiceEndpointName set supplies the
                        // endpoint used below; a lookup with no QueryResult leaves the name null.
                        commonCommunicationEndPointName = resGetParamByID.QueryResult.CommonCommunicationsServiceEndpointName;
                    }
                }

                // When no endpoint name was found, the method ends with PETSearchResults null and
                // raises no error.
                if (!String.IsNullOrEmpty(commonCommunicationEndPointName))
                {
                    // Uses the same request and transform steps as the FenlalioCA path, but
                    // against the endpoint read from configuration.
                    using (CommunicationsServiceClient proxyPETSearch = new CommunicationsServiceClient(commonCommunicationEndPointName))
                    {
                        PETSearchRequestMessage reqPETSearch = new PETSearchRequestMessage(this);
                        reqPETSearch.QueryParameters = CommunicationsServiceAdapter.Transform(Input.SearchParameters);

                        PETSearchResponseMessage resPETSearch = proxyPETSearch.PETSearch(reqPETSearch);

                        if (resPETSearch.QueryResult != null)
                        {
                            Output.PETSearchResults = CommunicationsServiceAdapter.Transform(resPETSearch.QueryResult);
                            Output.PETSearchResults.HasMoreEntities = resPETSearch.QueryResult.HasMoreEntities;
                        }
                    }

                }
            }
        }
    }
}
