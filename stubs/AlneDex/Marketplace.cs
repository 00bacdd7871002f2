// Stand-in for AlneDex's marketplace service contracts (served by no registry): the types that the security
// management model only names.
namespace AlneDex.Services.Marketplace.Contracts.Vortalsecurity
{
    public class GetProcedureRequestDataQueryResultSetDataContract
    {
    }

    public class GetInvitedPartiesQueryResultSetDataContract
    {
    }

    public class GetSuppliersWithInterestQueryResultSetDataContract
    {
    }

    public class GetReplyAnalysisQueryResultSetDataContract
    {
    }

    public class GetReplyAnalysisDocumentsQueryResultSetDataContract
    {
    }

    public class GetProcedureRepliesQueryResultSetDataContract
    {
    }

    public class GetProcedureReplyDocumentsQueryResultSetDataContract
    {
    }

    public class GetOpportunityDossierDocumentsQueryResultSetDataContract
    {
    }
}
