// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the configuration service,
// which knows the nodes that a caller registered and their endpoint names.
using System.Collections.Generic;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.SOA;

namespace Fenlalio.CommonLibrary.Services.Contracts.Configuration
{
    public class NodeConfigurationDataContract
    {
        public string NodeUniqueId { get; set; }

        public string CommonLoggingServiceEndpointName { get; set; }

        public string CommonCommunicationsServiceEndpointName { get; set; }
    }

    public class GetAllUniqueIdsRequestMessage : RequestMessage
    {
        public GetAllUniqueIdsRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }
    }

    public class GetByUniqueIdRequestMessage : RequestMessage
    {
        public GetByUniqueIdRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public string NodeUniqueId { get; set; }
    }

    public class GetByUniqueIdResponseMessage : ResponseMessage<NodeConfigurationDataContract>
    {
    }

    public class ConfigurationServiceClient : ServiceClient
    {
        private static readonly Dictionary<string, NodeConfigurationDataContract> Nodes = new Dictionary<string, NodeConfigurationDataContract>();

        public ConfigurationServiceClient()
            : base(null)
        {
        }

        public static void Register(NodeConfigurationDataContract node)
        {
            Nodes[node.NodeUniqueId] = node;
        }

        public ResponseMessage<QueryResultSet<NodeConfigurationDataContract>> GetAllUniqueIds(GetAllUniqueIdsRequestMessage request)
        {
            ResponseMessage<QueryResultSet<NodeConfigurationDataContract>> response = new ResponseMessage<QueryResultSet<NodeConfigurationDataContract>>();
            response.QueryResult = new QueryResultSet<NodeConfigurationDataContract>();
            response.QueryResult.Items.AddRange(Nodes.Values);
            return response;
        }

        /// <summary>
        /// The node with the given id; none when no node has it.
        /// </summary>
        public GetByUniqueIdResponseMessage GetByUniqueId(GetByUniqueIdRequestMessage request)
        {
            GetByUniqueIdResponseMessage response = new GetByUniqueIdResponseMessage();
            Nodes.TryGetValue(request.NodeUniqueId, out NodeConfigurationDataContract node);
            response.QueryResult = node;
            return response;
        }
    }
}
