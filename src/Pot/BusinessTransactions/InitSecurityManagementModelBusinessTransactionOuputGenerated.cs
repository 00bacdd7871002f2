/*
 * Holds the output of the security management model initialisation: procedure request data,
 * invited parties, interests, reply analyses and replies with their documents, dossier documents,
 * search criteria, the list of databases with the selected one, and string selections for
 * interests, reply analyses and procedure replies.
 * InitSecurityManagementModelBusinessTransaction.ExecuteInternal creates a fresh instance on each
 * run and assigns only Databases, so every other property starts out null.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.SOA;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Helpers;

using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.Common;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Communications.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Communications.DataContracts;
using Fenlalio.CommonLibrary.Entities.Configuration;
using Fenlalio.CommonLibrary.Entities.Identity;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Entities.Logging.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Logging.DataContracts;
using Fenlalio.CommonLibrary.Entities.Scheduling;
using Fenlalio.CommonLibrary.Entities.Identity.BusinessTransactions;
using Fenlalio.CommonLibrary.Sharing.Contracts;
using AlneDex.Services.Community.Contracts.Vortalsecurity;
using AlneDex.Services.Marketplace.Contracts.Vortalsecurity;
using AlneDex.Services.Marketplace.Contracts.Vortalsecurity.Generated;
using AlneDex.POT.Entities.Pot.BusinessTransactions;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public partial class InitSecurityManagementModelBusinessTransactionOuputGenerated : BusinessTransactionOutput 
    {
        #region Properties
        public GetProcedureRequestDataQueryResultSetDataContract ProcedureRequest { get; set; }
		
		public CustomList<GetInvitedPartiesQueryResultSetDataContract> InvitedParties { get; set; }
		
		public CustomList<GetSuppliersWithInterestQueryResultSetDataContract> Interests { get; set; }
		
		public CustomList<GetReplyAnalysisQueryResultSetDataContract> ReplyAnalysis { get; set; }
		
		public CustomList<GetReplyAnalysisDocumentsQueryResultSetDataContract> ReplyAnalysisDocuments { get; set; }
		
		public CustomList<GetProcedureRepliesQueryResultSetDataContract> ProcedureReplies { get; set; }
		
		public CustomList<GetProcedureReplyDocumentsQueryResultSetDataContract> ProcedureReplyDocuments { get; set; }
		
		public CustomList<GetOpportunityDossierDocumentsQueryResultSetDataContract> OpportunityDossierDocuments { get; set; }
		
		public POTSearchV2QueryParameters SearchCriteria { get; set; }
		
		/// <summary>
		/// ExecuteInternal always sets this to a new list and adds one entry per item in the
		/// MarketplaceConfigGetAll response; when the response carries no QueryResult the list
		/// stays empty rather than null.
		/// </summary>
		public CustomList<MarketplaceConfigGetAllQueryResultSetDataContract> Databases { get; set; }
		
		public string DatabaseSelected { get; set; }
		
		/// <summary>
		/// The three selection lists hold plain strings, and nothing in this class links them to
		/// the entries of Interests, ReplyAnalysis or ProcedureReplies, so keeping them consistent
		/// is left to whoever fills them.
		/// </summary>
		public CustomList<string> InterestSelected { get; set; }
		
		public CustomList<string> ReplyAnalysisSelected { get; set; }
		
		public CustomList<string> ProcedureReplySelected { get; set; }
		#endregion   
    }
    /// <summary>
    /// InitSecurityManagementModelBusinessTransactionOuput contains the output for InitSecurityManagementModelBusinessTransaction.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class InitSecurityManagementModelBusinessTransactionOuput : InitSecurityManagementModelBusinessTransactionOuputGenerated
    {
    }
}
