/*
 * Runs the PET business transactions (management model init, database search, display, export and
 * list persist) the way a POT screen does, against the common database, the FenlalioCA node and
 * nodes registered by DatabaseOf. Each helper builds a transaction with the shared Application,
 * Session and Process, fills its Input, calls Execute and reads its Output. StorePETs picks the
 * write path by database. Some tests set PlatformExternalItem.Repository.Database, which every
 * test sees, and one test rewrites the program's configuration file and puts the POT connection
 * string back in finally.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Xml.Linq;

using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Helpers;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Xunit;

namespace AlneDex.POT.Entities.Tests
{
    public class PETBusinessTransactionTests : BusinessTransactionTest
    {
        /// <summary>
        /// Every test PET is a Received event, so the display tests can check that EventType
        /// survives the round trip.
        /// </summary>
        private static PlatformExternalItem NewPET(string uniqueIdentifier)
        {
            return new PlatformExternalItem { UniqueIdentifier = uniqueIdentifier, EventType = PETEventTypeEnum.Received };
        }

        /// <summary>
        /// The transaction is returned so that callers can read its Output after Execute.
        /// </summary>
        private PersistPETListBusinessTransaction PersistPETs(params PlatformExternalItem[] pets)
        {
            PersistPETListBusinessTransaction persist = new PersistPETListBusinessTransaction(Application, Session, Process);
            persist.Input = new PersistPETListBusinessTransactionInput { PETlist = new CustomList<PlatformExternalItem>() };
            persist.Input.PETlist.AddRange(pets);
            persist.Execute();
            return persist;
        }

        /// <summary>
        /// Saves the PETs through PersistPETList into the common database, else on the node's communications endpoint.
        /// </summary>
        private void StorePETs(string database, params PlatformExternalItem[] pets)
        {
            // Only the common database goes through the business transaction. FenlalioCA and
            // registered nodes are written straight through the repository on their communications
            // endpoint.
            if (database == CommonDatabase)
            {
                PersistPETs(pets);
                return;
            }
            // FenlalioCA has a fixed NetTcp endpoint name. A node id from DatabaseOf gets
            // ".Communications" appended, which is the same endpoint name it was registered with.
            string endpoint = database == "FenlalioCA" ? "FenlalioCA.CommonLibrary.ICommunicationsService.NetTcp" : database + ".Communications";
            PlatformExternalItem.Repository.RunOn(endpoint, () => PlatformExternalItem.Repository.Save(pets));
        }

        /// <summary>
        /// StartIdx and EndIdx are one-based and inclusive: the range 1 to 2 gives two PETs in the
        /// paging test. For a database that no node has, the result is null.
        /// </summary>
        private CustomList<PETSearchQueryResultSet> SearchPETs(string database, int startIdx, int endIdx)
        {
            PETDatabaseSearchBusinessTransaction search = new PETDatabaseSearchBusinessTransaction(Application, Session, Process);
            search.Input = new PETDatabaseSearchBusinessTransactionInput { DatabaseName = database };
            search.Input.SearchParameters = new PETSearchQueryParameters { StartIdx = startIdx, EndIdx = endIdx };
            search.Execute();
            return search.Output.PETSearchResults;
        }

        private InitPETDisplayModelBusinessTransactionOuput DisplayPET(string database, string uniqueId, long? id)
        {
            InitPETDisplayModelBusinessTransaction display = new InitPETDisplayModelBusinessTransaction(Application, Session, Process);
            display.Input = new InitPETDisplayModelBusinessTransactionInput { DatabaseName = database, PETUniqueId = uniqueId, PETId = id };
            display.Execute();
            return display.Output;
        }

        [Fact]
        public void InitPETManagementModelOffersTheDatabasesTypesAndFirstPage()
        {
            // The node must be registered before Execute so that it can appear in the offered
            // databases.
            string node = DatabaseOf("node");
            InitPETManagementModelBusinessTransaction init = new InitPETManagementModelBusinessTransaction(Application, Session, Process);

            init.Execute();

            // The list starts with the common database and then FenlalioCA, with registered nodes
            // after them. The first page runs from 1 to DefaultGridPageSize.
            Assert.Equal(new[] { CommonDatabase, "FenlalioCA" }, init.Output.Databases.Take(2));
            Assert.Contains(node, init.Output.Databases.Skip(2));
            Assert.Equal(Enum.GetValues<BTResultEnum>(), init.Output.ResultTypes);
            Assert.Equal(Enum.GetValues<PETEventTypeEnum>(), init.Output.EventTypes);
            Assert.Equal(1, init.Output.StartIndex);
            Assert.Equal(CommonSettings.DefaultGridPageSize, init.Output.EndIndex);
        }

        [Theory]
        [InlineData("common")]
        [InlineData("FenlalioCA")]
        [InlineData("node")]
        public void PETDatabaseSearchPagesThePETsOfTheChosenDatabase(string branch)
        {
            string database = DatabaseOf(branch);
            // Counts the PETs already stored there, with a null result counted as zero, so the new
            // ones are found after them. For example, with 5 existing the new PETs sit at 6, 7 and
            // 8, and the pages asked for are 6 to 7 and 8 to 9.
            int existing = SearchPETs(database, 1, int.MaxValue)?.Count ?? 0;
            StorePETs(database, NewPET("search-" + branch + "-1"), NewPET("search-" + branch + "-2"), NewPET("search-" + branch + "-3"));

            CustomList<PETSearchQueryResultSet> page = SearchPETs(database, existing + 1, existing + 2);
            // This range reaches one past the last PET, so only one entry comes back and
            // HasMoreEntities is false.
            CustomList<PETSearchQueryResultSet> last = SearchPETs(database, existing + 3, existing + 4);

            Assert.Equal(new[] { "search-" + branch + "-1", "search-" + branch + "-2" }, page.Select(pet => pet.UniqueIdentifier));
            Assert.True(page.HasMoreEntities);
            Assert.Equal("search-" + branch + "-3", Assert.Single(last).UniqueIdentifier);
            Assert.False(last.HasMoreEntities);
        }

        [Theory]
        [InlineData("common")]
        [InlineData("FenlalioCA")]
        [InlineData("node")]
        public void InitPETDisplayModelGivesThePETNamedByItsUniqueId(string branch)
        {
            string database = DatabaseOf(branch);
            // The Guid keeps the unique id apart from PETs stored by earlier runs. Storing
            // "display-other" first checks that the lookup goes by unique id and not by position.
            PlatformExternalItem pet = NewPET("display-" + Guid.NewGuid());
            StorePETs(database, NewPET("display-other"), pet);

            InitPETDisplayModelBusinessTransactionOuput output = DisplayPET(database, pet.UniqueIdentifier, null);

            Assert.Equal(pet.Id, output.PET.Id);
            Assert.Equal(PETEventTypeEnum.Received, output.PET.EventType);
        }

        [Fact]
        public void InitPETDisplayModelGivesThePETNamedByItsId()
        {
            PlatformExternalItem pet = NewPET("display-by-id");
            PersistPETs(NewPET("display-other"), pet);

            // With a null unique id, the display looks the PET up by its Id.
            Assert.Equal("display-by-id", DisplayPET(CommonDatabase, null, pet.Id).PET.UniqueIdentifier);
        }

        [Theory]
        [InlineData("common")]
        [InlineData("FenlalioCA")]
        [InlineData("node")]
        public void ExportPETSearchWritesEveryMatchingPETToTheFileItNames(string branch)
        {
            string database = DatabaseOf(branch);
            string first = "export-" + Guid.NewGuid();
            string second = "export-" + Guid.NewGuid();
            StorePETs(database, NewPET(first), NewPET(second));
            ExportPETSearchBusinessTransaction export = new ExportPETSearchBusinessTransaction(Application, Session, Process);
            export.Input = new ExportPETSearchBusinessTransactionInput { DatabaseName = database };
            // The page is 1 to 1, yet both PETs must be in the file: the export writes every
            // matching PET, whatever the page indexes are.
            export.Input.SearchParameters = new PETSearchQueryParameters { StartIdx = 1, EndIdx = 1 };

            export.Execute();

            // The output carries only a file id. ExportFileHelper turns it into the path of the
            // XML file, where each PET has a UniqueIdentifier element.
            XDocument file = XDocument.Load(ExportFileHelper.GetFilePath(export.Output.FileId));
            string[] exported = file.Descendants("UniqueIdentifier").Select(element => element.Value).ToArray();
            Assert.Contains(first, exported);
            Assert.Contains(second, exported);
            Assert.False(export.Output.ExceededMaxResults);
        }

        [Fact]
        public void PersistPETListSavesIntoThePOTDatabase()
        {
            // The repository first points at another database. After the persist it must hold the
            // POT connection string from configuration.
            PlatformExternalItem.Repository.Database = new SqlDatabase("Database=Other");
            PlatformExternalItem pet = NewPET("persist-" + Guid.NewGuid());

            PersistPETListBusinessTransaction persist = PersistPETs(pet);

            Assert.True(persist.Output.Success);
            Assert.Equal(ConfigurationManager.ConnectionStrings["POT"].ConnectionString, PlatformExternalItem.Repository.Database.ConnectionString);
            Assert.Equal(pet.Id, DisplayPET(CommonDatabase, pet.UniqueIdentifier, null).PET.Id);
        }

        /// <summary>
        /// A program whose configuration has no POT connection string: the library loads anew, so PersistPETList reads
        /// its settings again, and the repository's database is kept.
        /// </summary>
        [Fact]
        public void PersistPETListKeepsTheRepositoryDatabaseWhenThereIsNoPOTConnectionString()
        {
            PlatformExternalItem.Repository.Database = new SqlDatabase("Database=Existing");
            PlatformExternalItem pet = NewPET("persist-" + Guid.NewGuid());
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The original string is kept so that finally can add it back after the removal below.
            string potConnectionString = configuration.ConnectionStrings.ConnectionStrings["POT"].ConnectionString;
            configuration.ConnectionStrings.ConnectionStrings.Remove("POT");
            SaveConnectionStrings(configuration);
            // A collectible load context loads a second copy of the library, whose statics start
            // afresh and read the edited configuration. Unload in finally lets that copy be
            // collected.
            AssemblyLoadContext program = new AssemblyLoadContext("NoPOTConnectionString", true);
            try
            {
                Assembly library = program.LoadFromAssemblyPath(typeof(PersistPETListBusinessTransaction).Assembly.Location);
                // The types come from the second load and differ from the ones compiled against
                // here, so they are built by full name and used through dynamic.
                dynamic persist = Activator.CreateInstance(library.GetType(typeof(PersistPETListBusinessTransaction).FullName), Application, Session, Process);
                persist.Input = (dynamic)Activator.CreateInstance(library.GetType(typeof(PersistPETListBusinessTransactionInput).FullName));
                persist.Input.PETlist = new CustomList<PlatformExternalItem> { pet };

                persist.Execute();

                Assert.True(persist.Output.Success);
                // Without a POT connection string, the repository keeps the database set at the
                // start of the test.
                Assert.Equal("Database=Existing", PlatformExternalItem.Repository.Database.ConnectionString);
                Assert.Equal(pet.Id, DisplayPET(CommonDatabase, pet.UniqueIdentifier, null).PET.Id);
            }
            finally
            {
                program.Unload();
                // Restoring in finally means later tests find the POT connection string again even
                // when an assertion fails.
                configuration.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("POT", potConnectionString));
                SaveConnectionStrings(configuration);
            }
        }

        private static void SaveConnectionStrings(Configuration configuration)
        {
            // Save writes the file, and RefreshSection makes ConfigurationManager read
            // connectionStrings again instead of using its cached copy.
            configuration.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        [Fact]
        public void PersistPETListReportsAListWithANullEntryToTheEventLog()
        {
            PersistPETListBusinessTransaction persist = null;

            // A null entry follows a valid one. persist is assigned inside the lambda so that its
            // Output can be read once standard error has been captured.
            string eventLog = StandardErrorOf(() => persist = PersistPETs(NewPET("persist-before-null"), null));

            Assert.False(persist.Output.Success);
            Assert.Contains("PersistPETListBusinessTransaction", eventLog);
        }

        [Fact]
        public void PETBusinessTransactionsGiveNoResultsForADatabaseThatNoNodeHas()
        {
            // For an unknown database name, search gives a null list, display a null PET and
            // export no file id.
            ExportPETSearchBusinessTransaction export = new ExportPETSearchBusinessTransaction(Application, Session, Process);
            export.Input = new ExportPETSearchBusinessTransactionInput { DatabaseName = "NoSuchNode" };
            export.Input.SearchParameters = new PETSearchQueryParameters();

            export.Execute();

            Assert.Null(SearchPETs("NoSuchNode", 1, 10));
            Assert.Null(DisplayPET("NoSuchNode", "display-by-id", null).PET);
            Assert.Null(export.Output.FileId);
        }
    }
}
