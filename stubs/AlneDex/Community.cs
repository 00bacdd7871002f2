// Stand-in for AlneDex's community services (served by no registry): companies, users and Vortalsecurity answer
// from what a caller registered.
using System.Collections.Generic;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Community.Contracts.Companies
{
    public class CompanySearchQueryQueryResultSetDataContract
    {
    }

    public class GetCompanyNamesByCodesQueryParametersDataContract
    {
        public StringListDataRecord Codes { get; set; }
    }

    /// <summary>
    /// A company's code and name, in a search by codes and as the company found by its code.
    /// </summary>
    public class GetCompanyNamesByCodesQueryResultSetDataContract
    {
        public string CompanyCode { get; set; }

        public string Name { get; set; }
    }

    public class GetCompanyNamesByCodesRequestMessage : RequestMessage
    {
        public GetCompanyNamesByCodesRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public GetCompanyNamesByCodesQueryParametersDataContract QueryParameters { get; set; }
    }

    public class GetCompanyNamesByCodesResponseMessage : ResponseMessage<QueryResultSet<GetCompanyNamesByCodesQueryResultSetDataContract>>
    {
    }

    public class GetCompanyByCodeRequestMessage : RequestMessage
    {
        public GetCompanyByCodeRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public string Code { get; set; }
    }

    public class CompaniesServiceClient : ServiceClient
    {
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>();

        public CompaniesServiceClient()
            : base(null)
        {
        }

        public static void Register(string code, string name)
        {
            Names[code] = name;
        }

        /// <summary>
        /// The company with the given code; none when no company has it.
        /// </summary>
        public ResponseMessage<GetCompanyNamesByCodesQueryResultSetDataContract> GetCompanyByCode(GetCompanyByCodeRequestMessage request)
        {
            ResponseMessage<GetCompanyNamesByCodesQueryResultSetDataContract> response = new ResponseMessage<GetCompanyNamesByCodesQueryResultSetDataContract>();
            response.QueryResult = Find(request.Code);
            return response;
        }

        /// <summary>
        /// The companies that have one of the given codes.
        /// </summary>
        public GetCompanyNamesByCodesResponseMessage GetCompanyNamesByCodes(GetCompanyNamesByCodesRequestMessage request)
        {
            GetCompanyNamesByCodesResponseMessage response = new GetCompanyNamesByCodesResponseMessage();
            response.QueryResult = new QueryResultSet<GetCompanyNamesByCodesQueryResultSetDataContract>();
            foreach (string code in request.QueryParameters.Codes)
            {
                GetCompanyNamesByCodesQueryResultSetDataContract company = Find(code);
                if (company != null)
                {
                    response.QueryResult.Items.Add(company);
                }
            }
            return response;
        }

        private static GetCompanyNamesByCodesQueryResultSetDataContract Find(string code)
        {
            if (code == null || !Names.TryGetValue(code, out string name))
            {
                return null;
            }
            GetCompanyNamesByCodesQueryResultSetDataContract company = new GetCompanyNamesByCodesQueryResultSetDataContract();
            company.CompanyCode = code;
            company.Name = name;
            return company;
        }
    }
}

namespace AlneDex.Services.Community.Contracts.Users
{
    public class UserSearchByNameQueryResultSetDataContract
    {
    }

    public class GetUserByUserCodeQueryResultSetDataContract
    {
        public string DisplayName { get; set; }
    }

    public class GetUserByUserCodeRequestMessage : RequestMessage
    {
        public GetUserByUserCodeRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }

        public string UserCode { get; set; }
    }

    public class UsersServiceClient : ServiceClient
    {
        private static readonly Dictionary<string, string> DisplayNames = new Dictionary<string, string>();

        public UsersServiceClient()
            : base(null)
        {
        }

        public static void Register(string userCode, string displayName)
        {
            DisplayNames[userCode] = displayName;
        }

        /// <summary>
        /// The user with the given code; none when no user has it.
        /// </summary>
        public ResponseMessage<GetUserByUserCodeQueryResultSetDataContract> GetUserByUserCode(GetUserByUserCodeRequestMessage request)
        {
            ResponseMessage<GetUserByUserCodeQueryResultSetDataContract> response = new ResponseMessage<GetUserByUserCodeQueryResultSetDataContract>();
            if (request.UserCode != null && DisplayNames.TryGetValue(request.UserCode, out string displayName))
            {
                response.QueryResult = new GetUserByUserCodeQueryResultSetDataContract();
                response.QueryResult.DisplayName = displayName;
            }
            return response;
        }
    }
}

namespace AlneDex.Services.Community.Contracts.Vortalsecurity
{
    public class MarketplaceConfigGetAllQueryResultSetDataContract
    {
    }

    public class MarketplaceConfigGetAllRequestMessage : RequestMessage
    {
        public MarketplaceConfigGetAllRequestMessage(BusinessTransaction context)
            : base(context)
        {
        }
    }

    public class MarketplaceConfigGetAllResponseMessage : ResponseMessage<QueryResultSet<MarketplaceConfigGetAllQueryResultSetDataContract>>
    {
    }

    public class VortalsecurityServiceClient : ServiceClient
    {
        private static readonly List<MarketplaceConfigGetAllQueryResultSetDataContract> Configurations = new List<MarketplaceConfigGetAllQueryResultSetDataContract>();

        public VortalsecurityServiceClient()
            : base(null)
        {
        }

        public static void Register(MarketplaceConfigGetAllQueryResultSetDataContract configuration)
        {
            Configurations.Add(configuration);
        }

        public MarketplaceConfigGetAllResponseMessage MarketplaceConfigGetAll(MarketplaceConfigGetAllRequestMessage request)
        {
            MarketplaceConfigGetAllResponseMessage response = new MarketplaceConfigGetAllResponseMessage();
            response.QueryResult = new QueryResultSet<MarketplaceConfigGetAllQueryResultSetDataContract>();
            response.QueryResult.Items.AddRange(Configurations);
            return response;
        }
    }
}
