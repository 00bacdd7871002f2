/*
 * Tests the POT business transactions over BT logs: each test stores logs, runs a search, display,
 * export, persist or management-model transaction, and checks its output. Logs for the common
 * database go through PersistBTLogList. Logs for other databases are saved straight into the BTLog
 * repository's table under a logging endpoint name. That repository is static and keeps its rows
 * between tests, so tests make their references unique with a Guid or count the rows already
 * there. Theories run each case for the "common", "FenlalioCA" and "node" branches that DatabaseOf
 * turns into a database name.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Common;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Helpers;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Community.Contracts.Users;
using Xunit;

namespace AlneDex.POT.Entities.Tests
{
    public class BTLogBusinessTransactionTests : BusinessTransactionTest
    {
        /// <summary>
        /// Company code and user name are derived from the reference, so "persist-1" gives
        /// "C-persist-1" and "U-persist-1". Id stays 0, so a save assigns one: on an empty table
        /// Repository.Save gives 1, and on a table holding ids 1 and 4 it gives 5.
        /// </summary>
        private static BTLog NewLog(string reference, DateTime startDate)
        {
            return new BTLog { TSUniqueReference = reference, BTStartDate = startDate, CompanyCode = "C-" + reference, ResponsibleUserName = "U-" + reference };
        }

        /// <summary>
        /// Returns the executed transaction so callers can check both its Output and what is left
        /// in its Input afterwards.
        /// </summary>
        private PersistBTLogListBusinessTransaction PersistBTLogs(CustomList<BTLog> logs)
        {
            PersistBTLogListBusinessTransaction persist = new PersistBTLogListBusinessTransaction(Application, Session, Process);
            persist.Input = new PersistBTLogListBusinessTransactionInput { BTLogs = logs };
            persist.Execute();
            return persist;
        }

        /// <summary>
        /// Saves the logs through PersistBTLogList into the common database, else on the node's logging endpoint.
        /// </summary>
        private void StoreBTLogs(string database, params BTLog[] logs)
        {
            if (database == CommonDatabase)
            {
                CustomList<BTLog> list = new CustomList<BTLog>();
                list.AddRange(logs);
                PersistBTLogs(list);
                return;
            }
            // The endpoint name becomes the connection string inside RunOn, which picks the BTLog
            // table, so a logging service client built with that same endpoint name reads these
            // rows. "FenlalioCA" has one fixed endpoint name; any other database X maps to
            // "X.Logging".
            string endpoint = database == "FenlalioCA" ? "FenlalioCA.CommonLibrary.ILoggingService.NetTcp" : database + ".Logging";
            // RunOn puts the previous database back even if Save throws, so later saves through
            // PersistBTLogs don't land in this node's table.
            BTLog.Repository.RunOn(endpoint, () => BTLog.Repository.Save(logs));
        }

        private InitPOTDisplayModelBusinessTransactionOuput DisplayBTLog(string database, long id)
        {
            InitPOTDisplayModelBusinessTransaction display = new InitPOTDisplayModelBusinessTransaction(Application, Session, Process);
            display.Input = new InitPOTDisplayModelBusinessTransactionInput { DatabaseName = database, Id = id };
            display.Execute();
            return display.Output;
        }

        private CustomList<POTSearchV2ForGridQueryResultSet> SearchBTLogs(string database, int startIdx, int endIdx)
        {
            POTDatabaseSearchV2BusinessTransaction search = new POTDatabaseSearchV2BusinessTransaction(Application, Session, Process);
            search.Input = new POTDatabaseSearchV2BusinessTransactionInput { DatabaseName = database };
            search.Input.SearchParameters = new POTSearchV2ForGridQueryParameters { StartIdx = startIdx, EndIdx = endIdx };
            search.Execute();
            return search.Output.POTSearchResults;
        }

        private InitPOTManagementV2ModelBusinessTransactionOuput InitPOTManagementV2Model()
        {
            InitPOTManagementV2ModelBusinessTransaction init = new InitPOTManagementV2ModelBusinessTransaction(Application, Session, Process);
            init.Execute();
            return init.Output;
        }

        [Fact]
        public void InitPOTManagementV2ModelOffersTheMappedEventTypesDatabasesAndFirstPage()
        {
            // The node's database name is taken before the model is built so it can be looked for
            // among the offered databases.
            string node = DatabaseOf("node");

            InitPOTManagementV2ModelBusinessTransactionOuput output = InitPOTManagementV2Model();

            // The keys "1", "2" and "3" are expected to come from the shipped event type mapping
            // file, which the next test swaps out and restores.
            Assert.Equal(new[] { "1", "2", "3" }, output.EventTypes.Select(eventType => eventType.Key));
            Assert.Equal("Business transaction", output.EventTypes[0].Value);
            Assert.Equal(POTSearchV2ForGridOrderParamEnum.BTStartDate, output.SearchCriteria.OrderParam);
            Assert.Equal(new[] { "COMPANY", "EVENT_TYPE" }, output.SearchByOptions.Select(option => option.Key));
            // Only the first two databases have a fixed order. Node databases follow in no checked
            // order, so the node is checked by membership only.
            Assert.Equal(new[] { CommonDatabase, "FenlalioCA" }, output.Databases.Take(2));
            Assert.Contains(node, output.Databases.Skip(2));
            // Every BTResultEnum value is expected, in declaration order: Success, then Error.
            Assert.Equal(Enum.GetValues<BTResultEnum>(), output.ResultTypes);
            Assert.Equal(1, output.StartIndex);
            Assert.Equal(CommonSettings.DefaultGridPageSize, output.EndIndex);
        }

        [Fact]
        public void InitPOTManagementV2ModelKeepsARepeatedEventTypeNumberOnce()
        {
            // Two mappings share number 7, and the test expects only the first one ("First") to
            // survive.
            string mappingFile = Path.GetTempFileName();
            File.WriteAllText(mappingFile, "<EventTypeMappings><EventTypeMapping><Number>7</Number><Type>First</Type></EventTypeMapping>"
                + "<EventTypeMapping><Number>7</Number><Type>Again</Type></EventTypeMapping></EventTypeMappings>");
            // Save writes the changed setting to the config file, and RefreshSection makes
            // ConfigurationManager reread appSettings on its next access.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string shippedFile = configuration.AppSettings.Settings["EventTypeMappingFile"].Value;
            SetEventTypeMappingFile(configuration, mappingFile);
            try
            {
                KeyValuePair eventType = Assert.Single(InitPOTManagementV2Model().EventTypes);
                Assert.Equal("First", eventType.Value);
            }
            finally
            {
                // The finally restores the shipped file even when an assert fails; otherwise later
                // tests would see the one-entry mapping.
                SetEventTypeMappingFile(configuration, shippedFile);
            }
        }

        private static void SetEventTypeMappingFile(Configuration configuration, string path)
        {
            configuration.AppSettings.Settings["EventTypeMappingFile"].Value = path;
            configuration.Save();
            ConfigurationManager.RefreshSection("appSettings");
        }

        [Theory]
        [InlineData("common")]
        [InlineData("FenlalioCA")]
        [InlineData("node")]
        public void POTDatabaseSearchV2PagesTheLogsOfTheChosenDatabaseByStartDate(string branch)
        {
            string database = DatabaseOf(branch);
            // A search over 1 to int.MaxValue counts the rows left by earlier tests, so the page
            // bounds below start after them. It falls back to 0 when the search gives null, as it
            // does for a database no node has.
            int existing = SearchBTLogs(database, 1, int.MaxValue)?.Count ?? 0;
            // The logs are stored out of date order, so the paging checks that the search sorts by
            // BTStartDate rather than by insertion. The year 2100 sorts them after the 2026 and
            // current-time logs the other tests store.
            StoreBTLogs(database, NewLog("search-3", new DateTime(2100, 1, 3)), NewLog("search-1", new DateTime(2100, 1, 1)), NewLog("search-2", new DateTime(2100, 1, 2)));

            // For example, with existing = 5 there are 8 rows. Rows 6 to 7 give search-1 and
            // search-2, and HasMoreEntities is true since 8 > 7. Rows 8 to 9 give only search-3,
            // and HasMoreEntities is false since 8 > 9 fails, as the stub's Search computes it.
            CustomList<POTSearchV2ForGridQueryResultSet> page = SearchBTLogs(database, existing + 1, existing + 2);
            CustomList<POTSearchV2ForGridQueryResultSet> last = SearchBTLogs(database, existing + 3, existing + 4);

            Assert.Equal(new[] { "search-1", "search-2" }, page.Select(log => log.TSUniqueReference));
            Assert.True(page.HasMoreEntities);
            Assert.Equal("search-3", Assert.Single(last).TSUniqueReference);
            Assert.False(last.HasMoreEntities);
        }

        [Theory]
        [InlineData("common")]
        [InlineData("FenlalioCA")]
        [InlineData("node")]
        public void InitPOTDisplayModelGivesTheLogAsXmlWithItsCompanyUserAndProvider(string branch)
        {
            string database = DatabaseOf(branch);
            // The Guid makes the reference, and so the company code and user name, unique to this
            // run, so the names registered below belong to this log alone.
            BTLog log = NewLog("display-" + Guid.NewGuid(), new DateTime(2026, 3, 4));
            StoreBTLogs(database, log);
            CompaniesServiceClient.Register(log.CompanyCode, "Company of " + log.TSUniqueReference);
            UsersServiceClient.Register(log.ResponsibleUserName, "User of " + log.TSUniqueReference);

            InitPOTDisplayModelBusinessTransactionOuput output = DisplayBTLog(database, log.Id);

            // POTContent is expected to be XML of the log with one child element per property,
            // named after it.
            XElement content = XElement.Parse(output.POTContent);
            Assert.Equal(log.TSUniqueReference, (string)content.Element("TSUniqueReference"));
            Assert.Equal(log.CompanyCode, (string)content.Element("CompanyCode"));
            Assert.Equal("Company of " + log.TSUniqueReference, output.CompanyName);
            Assert.Equal("User of " + log.TSUniqueReference, output.UserName);
            // The provider name is expected to be the log's TSUniqueReference.
            Assert.Equal(log.TSUniqueReference, output.ProviderName);
        }

        [Fact]
        public void InitPOTDisplayModelFallsBackToTheCodesAndGivesNoContentForAnUnknownLog()
        {
            BTLog log = NewLog("display-unregistered-" + Guid.NewGuid(), new DateTime(2026, 3, 5));
            StoreBTLogs(CommonDatabase, log);

            InitPOTDisplayModelBusinessTransactionOuput output = DisplayBTLog(CommonDatabase, log.Id);
            // -1 is an id no stored log is expected to have.
            InitPOTDisplayModelBusinessTransactionOuput unknown = DisplayBTLog(CommonDatabase, -1);

            // No names are registered for this log's codes, so the codes themselves are expected
            // back as the names.
            Assert.Equal(log.CompanyCode, output.CompanyName);
            Assert.Equal(log.ResponsibleUserName, output.UserName);
            Assert.Null(unknown.BTLog);
            // An unknown log is expected to give an empty string for POTContent, not null.
            Assert.Equal("", unknown.POTContent);
        }

        [Theory]
        [InlineData("common")]
        [InlineData("FenlalioCA")]
        [InlineData("node")]
        public void POTExportSearchV2WritesEveryMatchingLogToTheFileItNames(string branch)
        {
            string database = DatabaseOf(branch);
            BTLog first = NewLog("export-" + Guid.NewGuid(), new DateTime(2026, 5, 1));
            BTLog second = NewLog("export-" + Guid.NewGuid(), new DateTime(2026, 5, 2));
            StoreBTLogs(database, first, second);
            POTExportSearchV2BusinessTransaction export = new POTExportSearchV2BusinessTransaction(Application, Session, Process);
            export.Input = new POTExportSearchV2BusinessTransactionInput { DatabaseName = database };
            // The window asks for a single row, yet both logs are expected in the file, so the
            // export is expected not to be limited by these indices.
            export.Input.SearchParameters = new POTSearchV2QueryParameters { StartIdx = 1, EndIdx = 1 };

            export.Execute();

            XDocument file = XDocument.Load(ExportFileHelper.GetFilePath(export.Output.FileId));
            string[] exported = file.Descendants("TSUniqueReference").Select(element => element.Value).ToArray();
            Assert.Contains(first.TSUniqueReference, exported);
            Assert.Contains(second.TSUniqueReference, exported);
            Assert.False(export.Output.ExceededMaxResults);
        }

        [Fact]
        public void BTLogBusinessTransactionsGiveNoResultsForADatabaseThatNoNodeHas()
        {
            POTExportSearchV2BusinessTransaction export = new POTExportSearchV2BusinessTransaction(Application, Session, Process);
            export.Input = new POTExportSearchV2BusinessTransactionInput { DatabaseName = "NoSuchNode" };
            // Empty parameters leave StartIdx and EndIdx at 0.
            export.Input.SearchParameters = new POTSearchV2QueryParameters();

            // Execute is expected not to throw for a database that no node has.
            export.Execute();

            // An unknown database is expected to give a null result list rather than an empty one,
            // empty content from the display, and no file id from the export.
            Assert.Null(SearchBTLogs("NoSuchNode", 1, 10));
            Assert.Equal("", DisplayBTLog("NoSuchNode", 1).POTContent);
            Assert.Null(export.Output.FileId);
        }

        [Fact]
        public void PersistBTLogListSavesTheLogsThatTheDisplayModelFindsByTheirIds()
        {
            BTLog first = NewLog("persist-1", new DateTime(2026, 1, 1));
            BTLog second = NewLog("persist-2", new DateTime(2026, 1, 2));
            // Both logs start with Id 0. The assertions below rely on persisting setting the ids
            // on these same objects.
            CustomList<BTLog> logs = new CustomList<BTLog> { first, second };

            PersistBTLogListBusinessTransaction persist = PersistBTLogs(logs);

            Assert.True(persist.Output.Success);
            // PersistBTLogList is expected to clear its input list after running, also for an
            // empty list and a list that fails.
            Assert.Null(persist.Input.BTLogs);
            Assert.Equal("persist-1", DisplayBTLog(CommonDatabase, first.Id).BTLog.TSUniqueReference);
            Assert.Equal("persist-2", DisplayBTLog(CommonDatabase, second.Id).BTLog.TSUniqueReference);
        }

        [Fact]
        public void PersistBTLogListSucceedsWithAnEmptyList()
        {
            PersistBTLogListBusinessTransaction persist = PersistBTLogs(new CustomList<BTLog>());

            Assert.True(persist.Output.Success);
            Assert.Null(persist.Input.BTLogs);
        }

        [Fact]
        public void PersistBTLogListLogsTheFailureOfAListWithANullEntry()
        {
            PersistBTLogListBusinessTransaction persist = null;

            // persist is assigned inside the lambda so its output can be checked afterwards. The
            // null entry is expected to make the persist fail, and the captured text is expected
            // to hold "ERROR", the prefix the LogHelper stub writes to standard error.
            string log = StandardErrorOf(() => persist = PersistBTLogs(new CustomList<BTLog> { NewLog("persist-before-null", DateTime.Now), null }));

            Assert.False(persist.Output.Success);
            Assert.Contains("ERROR", log);
            Assert.Null(persist.Input.BTLogs);
        }
    }
}
