/*
 * Builds the starting state of the PET management screen and reads nothing from Input. It produces
 * a list of database choices, empty company and user lists, value lists for result and event
 * types, and the window for the first grid page. The database choices are added in a fixed order:
 * the configured common database name, the literal "FenlalioCA", then each node unique id returned
 * by the configuration service.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPETManagementModelBusinessTransaction : InitPETManagementModelBusinessTransactionGenerated
    {
        public InitPETManagementModelBusinessTransaction(Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }
        /// <summary>
        /// Reuses a parent transaction's application, session and process info, so a nested run
        /// shares the parent's context.
        /// </summary>
        public InitPETManagementModelBusinessTransaction(Fenlalio.CommonLibrary.BusinessTransactions.BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
            SetEventInfo();
        }
        public InitPETManagementModelBusinessTransaction(string btName, Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        protected override void ExecuteInternal()
        {
            Output = new InitPETManagementModelBusinessTransactionOuput();

            Output.Databases = new Fenlalio.CommonLibrary.Collections.CustomList<string>();
            // AppSettings returns null for a missing key, so without "CommonDataBaseName" the
            // first entry is null.
            Output.Databases.Add(System.Configuration.ConfigurationManager.AppSettings["CommonDataBaseName"]);
            Output.Databases.Add("FenlalioCA");
            // The using block disposes the configuration client after its single call.
            using (var proxy = new Fenlalio.CommonLibrary.Services.Contracts.Configuration.ConfigurationServiceClient())
            {
                var request = new Fenlalio.CommonLibrary.Services.Contracts.Configuration.GetAllUniqueIdsRequestMessage(CurrentContext);
                var response = proxy.GetAllUniqueIds(request);
                // When QueryResult is null, only the two fixed entries remain in the list.
                if (response.QueryResult != null)
                {
                    foreach (var item in response.QueryResult.Items)
                    {
                        Output.Databases.Add(item.NodeUniqueId);
                    }
                }
            }

            // The company and user lists start empty rather than null, so the screen gets an empty
            // list to bind to.
            Output.Companies = new Fenlalio.CommonLibrary.Collections.CustomList<AlneDex.Services.Community.Contracts.Companies.CompanySearchQueryQueryResultSetDataContract>();

            Output.UserList = new Fenlalio.CommonLibrary.Collections.CustomList<AlneDex.Services.Community.Contracts.Users.UserSearchByNameQueryResultSetDataContract>();

            Output.ResultTypes = Fenlalio.CommonLibrary.Helpers.LovHelper.LoadLov<Fenlalio.CommonLibrary.Entities.Logging.BTResultEnum>();

            Output.EventTypes = Fenlalio.CommonLibrary.Helpers.LovHelper.LoadLov<Fenlalio.CommonLibrary.Entities.Communications.PETEventTypeEnum>();

            // The first page runs from 1 to the default grid page size; with a page size of 20,
            // StartIndex is 1 and EndIndex is 20.
            Output.StartIndex = 1;

            Output.EndIndex = Fenlalio.CommonLibrary.Common.CommonSettings.DefaultGridPageSize;
        }
    }
}
