// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the BT log entities and the
// framework's own search and export business transactions over them.
using System;
using System.Reflection;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.Helpers;

namespace Fenlalio.CommonLibrary.Entities.Logging
{
    public enum BTResultEnum
    {
        Success,
        Error
    }

    public enum POTSearchV2ForGridOrderParamEnum
    {
        BTStartDate
    }

    public class BTLogGenerated : BaseEntity
    {
        public static Repository<BTLog> Repository { get; set; } = new Repository<BTLog>();

        public DateTime BTStartDate { get; set; }

        public string CompanyCode { get; set; }

        public string ResponsibleUserName { get; set; }

        public string TSUniqueReference { get; set; }
    }

    public class BTLog : BTLogGenerated
    {
    }

    public class POTSearchV2QueryParameters
    {
        public int StartIdx { get; set; }

        public int EndIdx { get; set; }
    }

    public class POTSearchV2ForGridQueryParameters : POTSearchV2QueryParameters
    {
        public POTSearchV2ForGridOrderParamEnum OrderParam { get; set; }
    }

    public class POTSearchV2ForGridQueryResultSet : BaseEntity
    {
        public DateTime BTStartDate { get; set; }

        public string CompanyCode { get; set; }

        public string ResponsibleUserName { get; set; }

        public string TSUniqueReference { get; set; }
    }
}

namespace Fenlalio.CommonLibrary.Entities.Logging.BusinessTransactions
{
    public class POTSearchV2ForGridBusinessTransactionInput
    {
        public POTSearchV2ForGridQueryParameters QueryParameters { get; set; }
    }

    public class POTSearchV2ForGridBusinessTransactionOutput : BusinessTransactionOutput
    {
        public CustomList<POTSearchV2ForGridQueryResultSet> QueryResult { get; set; }
    }

    /// <summary>
    /// Searches the BT logs of the repository's database, ordered by OrderParam and paged.
    /// </summary>
    public class POTSearchV2ForGridBusinessTransaction : BusinessTransaction
    {
        public POTSearchV2ForGridBusinessTransaction(BusinessTransaction parent)
            : base("Logging.POTSearchV2ForGrid", parent)
        {
        }

        public POTSearchV2ForGridBusinessTransactionInput Input { get; set; }

        public POTSearchV2ForGridBusinessTransactionOutput Output { get; set; }

        protected override void ExecuteInternal()
        {
            POTSearchV2ForGridQueryParameters parameters = Input.QueryParameters;
            PropertyInfo orderBy = typeof(BTLog).GetProperty(parameters.OrderParam.ToString());
            CustomList<BTLog> page = BTLog.Repository.Search(log => orderBy.GetValue(log), parameters.StartIdx, parameters.EndIdx);
            Output = new POTSearchV2ForGridBusinessTransactionOutput();
            Output.QueryResult = EntityMapper.MapAll<POTSearchV2ForGridQueryResultSet>(page, page.HasMoreEntities);
        }
    }

    public class POTSearchV2ExportBusinessTransactionInput
    {
        public POTSearchV2QueryParameters QueryParameters { get; set; }
    }

    /// <summary>
    /// Writes the BT logs that the search finds to a new download file.
    /// </summary>
    public class POTSearchV2ExportBusinessTransaction : BusinessTransaction
    {
        public POTSearchV2ExportBusinessTransaction(BusinessTransaction parent)
            : base("Logging.POTSearchV2Export", parent)
        {
        }

        public POTSearchV2ExportBusinessTransactionInput Input { get; set; }

        public ExportBusinessTransactionOutput Output { get; set; }

        protected override void ExecuteInternal()
        {
            using (POTSearchV2ForGridBusinessTransaction search = new POTSearchV2ForGridBusinessTransaction(this))
            {
                search.Input = new POTSearchV2ForGridBusinessTransactionInput();
                search.Input.QueryParameters = EntityMapper.Map<POTSearchV2ForGridQueryParameters>(Input.QueryParameters);
                search.Execute();

                Output = new ExportBusinessTransactionOutput();
                Output.FileId = ExportFileHelper.Write(search.Output.QueryResult);
                Output.HasMoreEntities = search.Output.QueryResult.HasMoreEntities;
            }
        }
    }
}
