// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the platform external item
// (PET) entities and the framework's own search, export and detail business transactions over them.
using System.Linq;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.Helpers;

namespace Fenlalio.CommonLibrary.Entities.Communications
{
    public enum PETEventTypeEnum
    {
        Sent,
        Received
    }

    public class PlatformExternalItem : BaseEntity
    {
        public static Repository<PlatformExternalItem> Repository { get; set; } = new Repository<PlatformExternalItem>();

        public string UniqueIdentifier { get; set; }

        public PETEventTypeEnum EventType { get; set; }
    }

    public class PETSearchQueryParameters
    {
        public int StartIdx { get; set; }

        public int EndIdx { get; set; }
    }

    public class PETSearchQueryResultSet : BaseEntity
    {
        public string UniqueIdentifier { get; set; }

        public PETEventTypeEnum EventType { get; set; }
    }
}

namespace Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions
{
    public class PETSearchBusinessTransactionInput
    {
        public PETSearchQueryParameters QueryParameters { get; set; }
    }

    public class PETSearchBusinessTransactionOutput : BusinessTransactionOutput
    {
        public CustomList<PETSearchQueryResultSet> QueryResult { get; set; }
    }

    /// <summary>
    /// Searches the PETs of the repository's database, ordered by id and paged.
    /// </summary>
    public class PETSearchBusinessTransaction : BusinessTransaction
    {
        public PETSearchBusinessTransaction(BusinessTransaction parent)
            : base("Communications.PETSearch", parent)
        {
        }

        public PETSearchBusinessTransactionInput Input { get; set; }

        public PETSearchBusinessTransactionOutput Output { get; set; }

        protected override void ExecuteInternal()
        {
            CustomList<PlatformExternalItem> page = PlatformExternalItem.Repository.Search(pet => pet.Id, Input.QueryParameters.StartIdx, Input.QueryParameters.EndIdx);
            Output = new PETSearchBusinessTransactionOutput();
            Output.QueryResult = EntityMapper.MapAll<PETSearchQueryResultSet>(page, page.HasMoreEntities);
        }
    }

    public class PETSearchExportBusinessTransactionInput
    {
        public PETSearchQueryParameters QueryParameters { get; set; }
    }

    /// <summary>
    /// Writes the PETs that the search finds to a new download file.
    /// </summary>
    public class PETSearchExportBusinessTransaction : BusinessTransaction
    {
        public PETSearchExportBusinessTransaction(BusinessTransaction parent)
            : base("Communications.PETSearchExport", parent)
        {
        }

        public PETSearchExportBusinessTransactionInput Input { get; set; }

        public ExportBusinessTransactionOutput Output { get; set; }

        protected override void ExecuteInternal()
        {
            using (PETSearchBusinessTransaction search = new PETSearchBusinessTransaction(this))
            {
                search.Input = new PETSearchBusinessTransactionInput();
                search.Input.QueryParameters = Input.QueryParameters;
                search.Execute();

                Output = new ExportBusinessTransactionOutput();
                Output.FileId = ExportFileHelper.Write(search.Output.QueryResult);
                Output.HasMoreEntities = search.Output.QueryResult.HasMoreEntities;
            }
        }
    }

    public class PETFullDetailBusinessTransactionInput
    {
        public string UniqueIdentifier { get; set; }

        public long? PETId { get; set; }

        /// <summary>
        /// Every PET held here is a platform external item: the search does not depend on it.
        /// </summary>
        public bool IsPlatformExternalItem { get; set; }
    }

    public class PETFullDetailBusinessTransactionOutput : BusinessTransactionOutput
    {
        public PlatformExternalItem QueryResult { get; set; }
    }

    /// <summary>
    /// Finds one PET of the repository's database, by its unique identifier when given, else by its id.
    /// </summary>
    public class PETFullDetailBusinessTransaction : BusinessTransaction
    {
        public PETFullDetailBusinessTransaction(BusinessTransaction parent)
            : base("Communications.PETFullDetail", parent)
        {
        }

        public PETFullDetailBusinessTransactionInput Input { get; set; }

        public PETFullDetailBusinessTransactionOutput Output { get; set; }

        protected override void ExecuteInternal()
        {
            Output = new PETFullDetailBusinessTransactionOutput();
            Output.QueryResult = PlatformExternalItem.Repository.Items.FirstOrDefault(pet => Input.UniqueIdentifier != null ? pet.UniqueIdentifier == Input.UniqueIdentifier : pet.Id == Input.PETId);
        }
    }
}
