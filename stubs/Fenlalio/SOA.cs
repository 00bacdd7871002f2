// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the service messages and clients.
using System;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;

namespace Fenlalio.CommonLibrary.SOA
{
    public abstract class RequestMessage
    {
        protected RequestMessage(BusinessTransaction context)
        {
            Context = context;
        }

        /// <summary>
        /// The business transaction that sends the request.
        /// </summary>
        public BusinessTransaction Context { get; set; }
    }

    public class ResponseMessage<T>
    {
        public T QueryResult { get; set; }
    }

    public class ExportResponseMessage
    {
        public string FileId { get; set; }

        public bool HasMoreEntities { get; set; }
    }

    public class QueryResultSet<T>
    {
        public CustomList<T> Items { get; set; } = new CustomList<T>();
    }

    /// <summary>
    /// A service proxy: in place of the network, each endpoint name stands for one node served in memory.
    /// </summary>
    public abstract class ServiceClient : IDisposable
    {
        protected ServiceClient(string endpointConfigurationName)
        {
            EndpointConfigurationName = endpointConfigurationName;
        }

        public string EndpointConfigurationName { get; set; }

        public void Dispose()
        {
        }
    }
}
