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
    public static class Program
    {
        private static readonly ApplicationInfo Application = new ApplicationInfo();

        private static readonly SessionInfo Session = new SessionInfo { CompanyCode = "ACME", UserCode = "jdoe" };

        private static readonly ProcessInfo Process = new ProcessInfo();

        public static void Main()
        {
            string common = ConfigurationManager.AppSettings["CommonDataBaseName"];

            // What the stand-ins answer from: a company, a user, a node, a marketplace, and BT logs and PETs on the nodes.
            CompaniesServiceClient.Register("ACME", "Acme Supplies");
            UsersServiceClient.Register("jdoe", "John Doe");
            ConfigurationServiceClient.Register(new NodeConfigurationDataContract { NodeUniqueId = "Lisbon", CommonLoggingServiceEndpointName = "Lisbon.Logging", CommonCommunicationsServiceEndpointName = "Lisbon.Communications" });
            VortalsecurityServiceClient.Register(new MarketplaceConfigGetAllQueryResultSetDataContract());
            BTLog.Repository.RunOn("FenlalioCA.CommonLibrary.ILoggingService.NetTcp", () => BTLog.Repository.Save(new[] { Log("FCA-1"), Log("FCA-2") }));
            BTLog.Repository.RunOn("Lisbon.Logging", () => BTLog.Repository.Save(new[] { Log("LIS-1") }));
            PlatformExternalItem.Repository.RunOn("FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp", () => PlatformExternalItem.Repository.Save(new[] { Pet("PET-FCA-1") }));
            PlatformExternalItem.Repository.RunOn("Lisbon.Communications", () => PlatformExternalItem.Repository.Save(new[] { Pet("PET-LIS-1"), Pet("PET-LIS-2") }));

            BTLog local = Log("LOCAL-1");
            PersistBTLogListBusinessTransaction j10 = new PersistBTLogListBusinessTransaction(Application, Session, Process);
            j10.Input = new PersistBTLogListBusinessTransactionInput { BTLogs = new CustomList<BTLog> { local, Log("LOCAL-2") } };
            j10.Execute();
            Console.WriteLine("J10 PersistBTLogList: 2 local BT logs saved: " + j10.Output.Success);

            PersistPETListBusinessTransaction j5 = new PersistPETListBusinessTransaction(Application, Session, Process);
            j5.Input = new PersistPETListBusinessTransactionInput { PETlist = new CustomList<PlatformExternalItem> { Pet("PET-LOCAL-1") } };
            j5.Execute();
            Console.WriteLine("J5 PersistPETList: 1 local PET saved: " + j5.Output.Success);

            InitPETManagementModelBusinessTransaction j1 = new InitPETManagementModelBusinessTransaction(Application, Session, Process);
            j1.Execute();
            Console.WriteLine("J1 InitPETManagementModel: databases " + string.Join(", ", j1.Output.Databases));

            PETDatabaseSearchBusinessTransaction j2 = new PETDatabaseSearchBusinessTransaction(Application, Session, Process);
            j2.Input = new PETDatabaseSearchBusinessTransactionInput { DatabaseName = "Lisbon", SearchParameters = new PETSearchQueryParameters { StartIdx = 1, EndIdx = 20 } };
            j2.Execute();
            Console.WriteLine("J2 PETDatabaseSearch: " + j2.Output.PETSearchResults.Count + " PETs in Lisbon");

            InitPETDisplayModelBusinessTransaction j3 = new InitPETDisplayModelBusinessTransaction(Application, Session, Process);
            j3.Input = new InitPETDisplayModelBusinessTransactionInput { DatabaseName = "FenlalioCA", PETUniqueId = "PET-FCA-1" };
            j3.Execute();
            Console.WriteLine("J3 InitPETDisplayModel: " + j3.Output.PET.UniqueIdentifier + " (" + j3.Output.PET.EventType + ") in FenlalioCA");

            ExportPETSearchBusinessTransaction j4 = new ExportPETSearchBusinessTransaction(Application, Session, Process);
            j4.Input = new ExportPETSearchBusinessTransactionInput { DatabaseName = common, SearchParameters = new PETSearchQueryParameters() };
            j4.Execute();
            Console.WriteLine("J4 ExportPETSearch: file " + j4.Output.FileId);

            InitPOTManagementV2ModelBusinessTransaction j6 = new InitPOTManagementV2ModelBusinessTransaction(Application, Session, Process);
            j6.Execute();
            Console.WriteLine("J6 InitPOTManagementV2Model: " + j6.Output.EventTypes.Count + " event types, first " + j6.Output.EventTypes[0].Value);

            POTDatabaseSearchV2BusinessTransaction j7 = new POTDatabaseSearchV2BusinessTransaction(Application, Session, Process);
            j7.Input = new POTDatabaseSearchV2BusinessTransactionInput { DatabaseName = "FenlalioCA", SearchParameters = new POTSearchV2ForGridQueryParameters { StartIdx = 1, EndIdx = 20 } };
            j7.Execute();
            Console.WriteLine("J7 POTDatabaseSearchV2: " + j7.Output.POTSearchResults.Count + " BT logs in FenlalioCA");

            InitPOTDisplayModelBusinessTransaction j8 = new InitPOTDisplayModelBusinessTransaction(Application, Session, Process);
            j8.Input = new InitPOTDisplayModelBusinessTransactionInput { DatabaseName = common, Id = local.Id };
            j8.Execute();
            Console.WriteLine("J8 InitPOTDisplayModel: " + j8.Output.ProviderName + " of " + j8.Output.CompanyName + " by " + j8.Output.UserName);

            POTExportSearchV2BusinessTransaction j9 = new POTExportSearchV2BusinessTransaction(Application, Session, Process);
            j9.Input = new POTExportSearchV2BusinessTransactionInput { DatabaseName = "Lisbon", SearchParameters = new POTSearchV2QueryParameters() };
            j9.Execute();
            Console.WriteLine("J9 POTExportSearchV2: file " + j9.Output.FileId);

            InitSecurityManagementModelBusinessTransaction j11 = new InitSecurityManagementModelBusinessTransaction(Application, Session, Process);
            j11.Execute();
            Console.WriteLine("J11 InitSecurityManagementModel: " + j11.Output.Databases.Count + " marketplace database");

            List<KeyValuePair<string, string>> j12 = new CompanyService().GetCompanyNamesByCodes(new List<string> { "ACME", "NONE" });
            Console.WriteLine("J12 CompanyService: " + string.Join(", ", j12));
        }

        private static BTLog Log(string reference)
        {
            return new BTLog { TSUniqueReference = reference, BTStartDate = DateTime.Now, CompanyCode = "ACME", ResponsibleUserName = "jdoe" };
        }

        private static PlatformExternalItem Pet(string uniqueIdentifier)
        {
            return new PlatformExternalItem { UniqueIdentifier = uniqueIdentifier, EventType = PETEventTypeEnum.Sent };
        }
    }
}
