// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the communications service of a
// node. Each endpoint name stands for one node, whose PETs are the PlatformExternalItem repository's table under
// that name; the service runs the framework's own business transactions over them.
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Services.Implementation.Communications;
using Fenlalio.CommonLibrary.SOA;

namespace Fenlalio.CommonLibrary.Services.Contracts.Communications
{
    public class PETSearchQueryParametersDataContract
    {
        public int StartIdx { get; set; }

        public int EndIdx { get; set; }
    }

    /// <summary>
    /// A PET as the service sends it, in a search's rows and as one PET's full detail.
    /// </summary>
    public class PETFullDetailQueryResultSetDataContract
    {
        public long Id { get; set; }

        public string UniqueIdentifier { get; set; }

        public PETEventTypeEnum EventType { get; set; }
    }

    public class PETSearchQueryResultSetDataContract
    {
    }

    public class PETSearchRequestMessage : RequestMessage
    {
        public PETSearchRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public PETSearchQueryParametersDataContract QueryParameters { get; set; }
    }

    public class PETSearchResponseMessage : ResponseMessage<CustomList<PETFullDetailQueryResultSetDataContract>>
    {
    }

    public class PETSearchExportRequestMessage : RequestMessage
    {
        public PETSearchExportRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public PETSearchQueryParametersDataContract QueryParameters { get; set; }
    }

    public class PETFullDetailRequestMessage : RequestMessage
    {
        public PETFullDetailRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public string UniqueIdentifier { get; set; }

        public long? PETId { get; set; }

        public bool IsPlatformExternalItem { get; set; }
    }

    public class CommunicationsServiceClient : ServiceClient
    {
        public CommunicationsServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public PETSearchResponseMessage PETSearch(PETSearchRequestMessage request)
        {
            using (PETSearchBusinessTransaction search = new PETSearchBusinessTransaction(request.Context))
            {
                search.Input = new PETSearchBusinessTransactionInput();
                search.Input.QueryParameters = CommunicationsServiceAdapter.Transform(request.QueryParameters);
                PlatformExternalItem.Repository.RunOn(EndpointConfigurationName, search.Execute);

                PETSearchResponseMessage response = new PETSearchResponseMessage();
                response.QueryResult = CommunicationsServiceAdapter.Transform(search.Output.QueryResult);
                return response;
            }
        }

        public ExportResponseMessage PETSearchExport(PETSearchExportRequestMessage request)
        {
            using (PETSearchExportBusinessTransaction export = new PETSearchExportBusinessTransaction(request.Context))
            {
                export.Input = new PETSearchExportBusinessTransactionInput();
                export.Input.QueryParameters = CommunicationsServiceAdapter.Transform(request.QueryParameters);
                PlatformExternalItem.Repository.RunOn(EndpointConfigurationName, export.Execute);
                return EntityMapper.Map<ExportResponseMessage>(export.Output);
            }
        }

        public ResponseMessage<PETFullDetailQueryResultSetDataContract> PETFullDetail(PETFullDetailRequestMessage request)
        {
            using (PETFullDetailBusinessTransaction detail = new PETFullDetailBusinessTransaction(request.Context))
            {
                detail.Input = EntityMapper.Map<PETFullDetailBusinessTransactionInput>(request);
                PlatformExternalItem.Repository.RunOn(EndpointConfigurationName, detail.Execute);

                ResponseMessage<PETFullDetailQueryResultSetDataContract> response = new ResponseMessage<PETFullDetailQueryResultSetDataContract>();
                response.QueryResult = CommunicationsServiceAdapter.Transform(detail.Output.QueryResult);
                return response;
            }
        }
    }
}

namespace Fenlalio.CommonLibrary.Services.Implementation.Communications
{
    /// <summary>
    /// Maps the communications entities to their data contracts and back.
    /// </summary>
    public static class CommunicationsServiceAdapter
    {
        public static PETSearchQueryParametersDataContract Transform(PETSearchQueryParameters parameters)
        {
            return EntityMapper.Map<PETSearchQueryParametersDataContract>(parameters);
        }

        public static PETSearchQueryParameters Transform(PETSearchQueryParametersDataContract parameters)
        {
            return EntityMapper.Map<PETSearchQueryParameters>(parameters);
        }

        public static PETFullDetailQueryResultSetDataContract Transform(PlatformExternalItem entity)
        {
            return EntityMapper.Map<PETFullDetailQueryResultSetDataContract>(entity);
        }

        public static CustomList<PETSearchQueryResultSet> Transform(CustomList<PETFullDetailQueryResultSetDataContract> rows)
        {
            return EntityMapper.MapAll<PETSearchQueryResultSet>(rows, rows.HasMoreEntities);
        }

        public static CustomList<PETFullDetailQueryResultSetDataContract> Transform(CustomList<PETSearchQueryResultSet> rows)
        {
            return EntityMapper.MapAll<PETFullDetailQueryResultSetDataContract>(rows, rows.HasMoreEntities);
        }
    }
}
