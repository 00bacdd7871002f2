// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the logging service of a node.
// Each endpoint name stands for one node, whose BT logs are the BTLog repository's table under that name; the
// service runs the framework's own business transactions over them.
using System;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Entities.Logging.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Logging;
using Fenlalio.CommonLibrary.Services.Implementation.Logging;
using Fenlalio.CommonLibrary.SOA;

namespace Fenlalio.CommonLibrary.Services.Contracts.Logging
{
    public class BTLogDataContract
    {
        public long Id { get; set; }

        public DateTime BTStartDate { get; set; }

        public string CompanyCode { get; set; }

        public string ResponsibleUserName { get; set; }

        public string TSUniqueReference { get; set; }
    }

    public class POTSearchV2QueryParametersDataContract
    {
        public int StartIdx { get; set; }

        public int EndIdx { get; set; }
    }

    public class POTSearchV2ForGridQueryParametersDataContract : POTSearchV2QueryParametersDataContract
    {
        public POTSearchV2ForGridOrderParamEnum OrderParam { get; set; }
    }

    public class BTLogGetByIdRequestMessage : RequestMessage
    {
        public BTLogGetByIdRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public long Id { get; set; }
    }

    public class POTSearchV2ForGridRequestMessage : RequestMessage
    {
        public POTSearchV2ForGridRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public POTSearchV2ForGridQueryParametersDataContract QueryParameters { get; set; }
    }

    public class POTSearchV2ExportRequestMessage : RequestMessage
    {
        public POTSearchV2ExportRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public POTSearchV2QueryParametersDataContract QueryParameters { get; set; }
    }

    public class LoggingServiceClient : ServiceClient
    {
        public LoggingServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public ResponseMessage<BTLogDataContract> BTLogGetById(BTLogGetByIdRequestMessage request)
        {
            ResponseMessage<BTLogDataContract> response = new ResponseMessage<BTLogDataContract>();
            BTLog.Repository.RunOn(EndpointConfigurationName, () => response.QueryResult = LoggingServiceAdapter.Transform(BTLog.Repository.GetById(request.Id)));
            return response;
        }

        public ResponseMessage<CustomList<BTLogDataContract>> POTSearchV2ForGrid(POTSearchV2ForGridRequestMessage request)
        {
            using (POTSearchV2ForGridBusinessTransaction search = new POTSearchV2ForGridBusinessTransaction(request.Context))
            {
                search.Input = new POTSearchV2ForGridBusinessTransactionInput();
                search.Input.QueryParameters = LoggingServiceAdapter.Transform(request.QueryParameters);
                BTLog.Repository.RunOn(EndpointConfigurationName, search.Execute);

                ResponseMessage<CustomList<BTLogDataContract>> response = new ResponseMessage<CustomList<BTLogDataContract>>();
                response.QueryResult = LoggingServiceAdapter.Transform(search.Output.QueryResult);
                return response;
            }
        }

        public ExportResponseMessage POTSearchV2Export(POTSearchV2ExportRequestMessage request)
        {
            using (POTSearchV2ExportBusinessTransaction export = new POTSearchV2ExportBusinessTransaction(request.Context))
            {
                export.Input = new POTSearchV2ExportBusinessTransactionInput();
                export.Input.QueryParameters = LoggingServiceAdapter.Transform(request.QueryParameters);
                BTLog.Repository.RunOn(EndpointConfigurationName, export.Execute);
                return EntityMapper.Map<ExportResponseMessage>(export.Output);
            }
        }
    }
}

namespace Fenlalio.CommonLibrary.Services.Implementation.Logging
{
    /// <summary>
    /// Maps the logging entities to their data contracts and back.
    /// </summary>
    public static class LoggingServiceAdapter
    {
        public static BTLog Transform(BTLogDataContract dataContract)
        {
            return EntityMapper.Map<BTLog>(dataContract);
        }

        public static BTLogDataContract Transform(BTLog entity)
        {
            return EntityMapper.Map<BTLogDataContract>(entity);
        }

        public static POTSearchV2QueryParametersDataContract Transform(POTSearchV2QueryParameters parameters)
        {
            return EntityMapper.Map<POTSearchV2QueryParametersDataContract>(parameters);
        }

        public static POTSearchV2QueryParameters Transform(POTSearchV2QueryParametersDataContract parameters)
        {
            return EntityMapper.Map<POTSearchV2QueryParameters>(parameters);
        }

        public static POTSearchV2ForGridQueryParametersDataContract Transform(POTSearchV2ForGridQueryParameters parameters)
        {
            return EntityMapper.Map<POTSearchV2ForGridQueryParametersDataContract>(parameters);
        }

        public static POTSearchV2ForGridQueryParameters Transform(POTSearchV2ForGridQueryParametersDataContract parameters)
        {
            return EntityMapper.Map<POTSearchV2ForGridQueryParameters>(parameters);
        }

        public static CustomList<POTSearchV2ForGridQueryResultSet> Transform(CustomList<BTLogDataContract> rows)
        {
            return EntityMapper.MapAll<POTSearchV2ForGridQueryResultSet>(rows, rows.HasMoreEntities);
        }

        public static CustomList<BTLogDataContract> Transform(CustomList<POTSearchV2ForGridQueryResultSet> rows)
        {
            return EntityMapper.MapAll<BTLogDataContract>(rows, rows.HasMoreEntities);
        }
    }
}
