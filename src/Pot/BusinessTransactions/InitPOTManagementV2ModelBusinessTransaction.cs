/*
 * Builds the starting state of the version 2 POT management screen and reads nothing from Input.
 * It creates fresh search criteria ordered by BT start date. It builds the database choices in the
 * same order as the PET screen: the common database, "FenlalioCA", then each configured node id.
 * It also creates empty company and user lists, two fixed search-by options, and result types from
 * an enum. Event types are read from an XML mapping file, and the first grid page window is set
 * last.
 */
using System;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Community.Contracts.Users;
using System.Configuration;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Entities.Common;
using System.Xml;
using Fenlalio.CommonLibrary.Entities.Configuration;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTManagementV2ModelBusinessTransaction : InitPOTManagementV2ModelBusinessTransactionGenerated
    {
        public InitPOTManagementV2ModelBusinessTransaction(Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }
        public InitPOTManagementV2ModelBusinessTransaction(Fenlalio.CommonLibrary.BusinessTransactions.BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
            SetEventInfo();
        }
        public InitPOTManagementV2ModelBusinessTransaction(string btName, Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        protected override void ExecuteInternal()
        {
            Output = new InitPOTManagementV2ModelBusinessTransactionOuput();

            Output.SearchCriteria = new POTSearchV2ForGridQueryParameters();

            // New criteria sort by BT start date until the screen changes the order.
            Output.SearchCriteria.OrderParam = POTSearchV2ForGridOrderParamEnum.BTStartDate;

            Output.Databases = new Fenlalio.CommonLibrary.Collections.CustomList<string>();
            // AppSettings returns null for a missing key, so without "CommonDataBaseName" a null
            // entry is added.
            Output.Databases.Add(System.Configuration.ConfigurationManager.AppSettings["CommonDataBaseName"]);
            Output.Databases.Add("FenlalioCA");
            using (var proxy = new Fenlalio.CommonLibrary.Services.Contracts.Configuration.ConfigurationServiceClient())
            {
                var request = new Fenlalio.CommonLibrary.Services.Contracts.Configuration.GetAllUniqueIdsRequestMessage(CurrentContext);
                var response = proxy.GetAllUniqueIds(request);
                // When QueryResult is null, only the two fixed database entries remain.
                if (response.QueryResult != null)
                {
                    foreach (var item in response.QueryResult.Items)
                    {
                        Output.Databases.Add(item.NodeUniqueId);
                    }
                }
            }

            Output.Companies = new Fenlalio.CommonLibrary.Collections.CustomList<AlneDex.Services.Community.Contracts.Companies.CompanySearchQueryQueryResultSetDataContract>();

            Output.UserList = new Fenlalio.CommonLibrary.Collections.CustomList<AlneDex.Services.Community.Contracts.Users.UserSearchByNameQueryResultSetDataContract>();
            // Two fixed search modes; each option pairs a key with its display text.
            Output.SearchByOptions = new Fenlalio.CommonLibrary.Collections.CustomList<Fenlalio.CommonLibrary.Entities.Common.KeyValuePair>();
            Output.SearchByOptions.Add(new Fenlalio.CommonLibrary.Entities.Common.KeyValuePair
            {
                Key = "COMPANY",
                Value = "by company"
            });
            Output.SearchByOptions.Add(new Fenlalio.CommonLibrary.Entities.Common.KeyValuePair
            {
                Key = "EVENT_TYPE",
                Value = "by event type"
            });

            Output.ResultTypes = Fenlalio.CommonLibrary.Helpers.LovHelper.LoadLov<Fenlalio.CommonLibrary.Entities.Logging.BTResultEnum>();

            // Unlike the PET screen, event types come from the mapping file rather than from an
            // enum.
            Output.EventTypes = GetEventTypes();

            Output.StartIndex = 1;
            // With a default page size of 20, the first page spans StartIndex 1 to EndIndex 20.
            Output.EndIndex = Fenlalio.CommonLibrary.Common.CommonSettings.DefaultGridPageSize;
        }

        /// <summary>
        /// Reads the event type mapping file into key/value pairs, using the Number as the key and
        /// the Type as the value. The file is loaded again on every call.
        /// </summary>
        private CustomList<Fenlalio.CommonLibrary.Entities.Common.KeyValuePair> GetEventTypes()
        {
            CustomList<Fenlalio.CommonLibrary.Entities.Common.KeyValuePair> eventTypes = new CustomList<Fenlalio.CommonLibrary.Entities.Common.KeyValuePair>();
            XmlDocument doc = new XmlDocument();
            // With a null resolver, loading does not fetch external resources such as DTDs
            // referenced by the file.
            doc.XmlResolver = null;
            doc.Load(ConfigurationManager.AppSettings["EventTypeMappingFile"]);
            foreach (XmlElement item in doc.GetElementsByTagName("EventTypeMapping"))
            {
                Fenlalio.CommonLibrary.Entities.Common.KeyValuePair eventType = new Fenlalio.CommonLibrary.Entities.Common.KeyValuePair();
                // Each EventTypeMapping element needs Number and Type descendants; only the first
                // of each is read.
                eventType.Key = item.GetElementsByTagName("Number")[0].InnerText;
                eventType.Value = item.GetElementsByTagName("Type")[0].InnerText;
                // Duplicates by Number keep the first mapping: two mappings with Number 5 yield
                // one entry holding the first one's Type.
                if (!eventTypes.Exists(e => e.Key == eventType.Key))
                {
                    eventTypes.Add(eventType);
                }
            }
            return eventTypes;
        }
    }
}
