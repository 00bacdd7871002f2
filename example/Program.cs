// The library's example: a POT screen's part, run from the repository root by `dotnet run --project example`.
using System;
using System.Collections.Generic;
using System.Configuration;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;
using AlneDex.POT.Entities;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Community.Contracts.Users;
using AlneDex.Services.Community.Contracts.Vortalsecurity;

namespace AlneDex.POT.Example
{
    /// <summary>
    /// Runs each POT business transaction once against data seeded at the start of Main and prints
    /// one line per result, so the seeding must stay ahead of every Execute call.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Application, Session and Process go into every transaction's constructor, so all the
        /// transactions in Main share these three instances.
        /// </summary>
        private static readonly ApplicationInfo Application = new ApplicationInfo();

        /// <summary>
        /// The company and user codes here are the ones registered at the start of Main, so a
        /// lookup by the session's codes finds a name; changing the codes on one side only leaves
        /// those lookups empty.
        /// </summary>
        private static readonly SessionInfo Session = new SessionInfo { CompanyCode = "ACME", UserCode = "jdoe" };

        private static readonly ProcessInfo Process = new ProcessInfo();

        public static void Main()
        {
            // AppSettings gives null when the key is absent from the config file, and that null
            // then becomes the DatabaseName of both the PET export and the POT display below.
            string common = ConfigurationManager.AppSettings["CommonDataBaseName"];

            // What the stand-ins answer from: a company, a user, a node, a marketplace, and BT logs and PETs on the nodes.
            CompaniesServiceClient.Register("ACME", "Acme Supplies");
            UsersServiceClient.Register("jdoe", "John Doe");
            ConfigurationServiceClient.Register(new NodeConfigurationDataContract { NodeUniqueId = "Lisbon", CommonLoggingServiceEndpointName = "Lisbon.Logging", CommonCommunicationsServiceEndpointName = "Lisbon.Communications" });
            VortalsecurityServiceClient.Register(new MarketplaceConfigGetAllQueryResultSetDataContract());
            // Each Save runs inside RunOn with an endpoint name, so the items are kept under that
            // name: two logs and one PET under the FenlalioCA endpoints, one log and two PETs
            // under Lisbon's, whose endpoint names match the node configuration registered just
            // above.
            BTLog.Repository.RunOn("FenlalioCA.CommonLibrary.ILoggingService.NetTcp", () => BTLog.Repository.Save(new[] { Log("FCA-1"), Log("FCA-2") }));
            BTLog.Repository.RunOn("Lisbon.Logging", () => BTLog.Repository.Save(new[] { Log("LIS-1") }));
            PlatformExternalItem.Repository.RunOn("FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp", () => PlatformExternalItem.Repository.Save(new[] { Pet("PET-FCA-1") }));
            PlatformExternalItem.Repository.RunOn("Lisbon.Communications", () => PlatformExternalItem.Repository.Save(new[] { Pet("PET-LIS-1"), Pet("PET-LIS-2") }));

            // The first local log is kept in a variable because its Id is read after the persist
            // transaction has run, to fetch that same log again in the POT display.
            BTLog local = Log("LOCAL-1");
            PersistBTLogListBusinessTransaction persistBTLogs = new PersistBTLogListBusinessTransaction(Application, Session, Process);
            persistBTLogs.Input = new PersistBTLogListBusinessTransactionInput { BTLogs = new CustomList<BTLog> { local, Log("LOCAL-2") } };
            persistBTLogs.Execute();
            Console.WriteLine("PersistBTLogList: 2 local BT logs saved: " + persistBTLogs.Output.Success);

            PersistPETListBusinessTransaction persistPETs = new PersistPETListBusinessTransaction(Application, Session, Process);
            persistPETs.Input = new PersistPETListBusinessTransactionInput { PETlist = new CustomList<PlatformExternalItem> { Pet("PET-LOCAL-1") } };
            persistPETs.Execute();
            Console.WriteLine("PersistPETList: 1 local PET saved: " + persistPETs.Output.Success);

            InitPETManagementModelBusinessTransaction petManagement = new InitPETManagementModelBusinessTransaction(Application, Session, Process);
            petManagement.Execute();
            Console.WriteLine("InitPETManagementModel: databases " + string.Join(", ", petManagement.Output.Databases));

            PETDatabaseSearchBusinessTransaction petSearch = new PETDatabaseSearchBusinessTransaction(Application, Session, Process);
            // Rows 1 to 20 form one page, a range wider than the two PETs saved for the Lisbon
            // endpoint above.
            petSearch.Input = new PETDatabaseSearchBusinessTransactionInput { DatabaseName = "Lisbon", SearchParameters = new PETSearchQueryParameters { StartIdx = 1, EndIdx = 20 } };
            petSearch.Execute();
            Console.WriteLine("PETDatabaseSearch: " + petSearch.Output.PETSearchResults.Count + " PETs in Lisbon");

            InitPETDisplayModelBusinessTransaction petDisplay = new InitPETDisplayModelBusinessTransaction(Application, Session, Process);
            // PET-FCA-1 is the one PET saved under the FenlalioCA communications endpoint, so the
            // display asks for an identifier that the seed holds.
            petDisplay.Input = new InitPETDisplayModelBusinessTransactionInput { DatabaseName = "FenlalioCA", PETUniqueId = "PET-FCA-1" };
            petDisplay.Execute();
            Console.WriteLine("InitPETDisplayModel: " + petDisplay.Output.PET.UniqueIdentifier + " (" + petDisplay.Output.PET.EventType + ") in FenlalioCA");

            ExportPETSearchBusinessTransaction petExport = new ExportPETSearchBusinessTransaction(Application, Session, Process);
            // The empty search parameters leave StartIdx and EndIdx at their default of 0.
            petExport.Input = new ExportPETSearchBusinessTransactionInput { DatabaseName = common, SearchParameters = new PETSearchQueryParameters() };
            petExport.Execute();
            Console.WriteLine("ExportPETSearch: file " + petExport.Output.FileId);

            InitPOTManagementV2ModelBusinessTransaction potManagement = new InitPOTManagementV2ModelBusinessTransaction(Application, Session, Process);
            potManagement.Execute();
            // Indexing EventTypes[0] assumes at least one event type; with an empty list this line
            // throws ArgumentOutOfRangeException.
            Console.WriteLine("InitPOTManagementV2Model: " + potManagement.Output.EventTypes.Count + " event types, first " + potManagement.Output.EventTypes[0].Value);

            POTDatabaseSearchV2BusinessTransaction potSearch = new POTDatabaseSearchV2BusinessTransaction(Application, Session, Process);
            potSearch.Input = new POTDatabaseSearchV2BusinessTransactionInput { DatabaseName = "FenlalioCA", SearchParameters = new POTSearchV2ForGridQueryParameters { StartIdx = 1, EndIdx = 20 } };
            potSearch.Execute();
            Console.WriteLine("POTDatabaseSearchV2: " + potSearch.Output.POTSearchResults.Count + " BT logs in FenlalioCA");

            InitPOTDisplayModelBusinessTransaction potDisplay = new InitPOTDisplayModelBusinessTransaction(Application, Session, Process);
            // Looks up the first persisted local log by its Id, in the database named by the
            // config setting read at the start.
            potDisplay.Input = new InitPOTDisplayModelBusinessTransactionInput { DatabaseName = common, Id = local.Id };
            potDisplay.Execute();
            Console.WriteLine("InitPOTDisplayModel: " + potDisplay.Output.ProviderName + " of " + potDisplay.Output.CompanyName + " by " + potDisplay.Output.UserName);

            POTExportSearchV2BusinessTransaction potExport = new POTExportSearchV2BusinessTransaction(Application, Session, Process);
            // The parameters object is created with no property set.
            potExport.Input = new POTExportSearchV2BusinessTransactionInput { DatabaseName = "Lisbon", SearchParameters = new POTSearchV2QueryParameters() };
            potExport.Execute();
            Console.WriteLine("POTExportSearchV2: file " + potExport.Output.FileId);

            InitSecurityManagementModelBusinessTransaction securityManagement = new InitSecurityManagementModelBusinessTransaction(Application, Session, Process);
            securityManagement.Execute();
            // Exactly one marketplace configuration, an empty one, was registered at the start.
            Console.WriteLine("InitSecurityManagementModel: " + securityManagement.Output.Databases.Count + " marketplace database");

            // NONE is never registered, so the call gets one known and one unknown code; the
            // resulting pairs print through KeyValuePair's ToString, each as [key, value].
            List<KeyValuePair<string, string>> companyNames = new CompanyService().GetCompanyNamesByCodes(new List<string> { "ACME", "NONE" });
            Console.WriteLine("CompanyService: " + string.Join(", ", companyNames));
        }

        /// <summary>
        /// Every log gets the registered company and user codes and the local current time as its
        /// start date; only the reference differs between logs.
        /// </summary>
        private static BTLog Log(string reference)
        {
            return new BTLog { TSUniqueReference = reference, BTStartDate = DateTime.Now, CompanyCode = "ACME", ResponsibleUserName = "jdoe" };
        }

        private static PlatformExternalItem Pet(string uniqueIdentifier)
        {
            // All seeded PETs have event type Sent; only the unique identifier differs.
            return new PlatformExternalItem { UniqueIdentifier = uniqueIdentifier, EventType = PETEventTypeEnum.Sent };
        }
    }
}
