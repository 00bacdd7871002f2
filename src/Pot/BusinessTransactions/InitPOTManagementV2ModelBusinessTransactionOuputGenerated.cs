/*
 * Carries the data returned by the POT management V2 model initialisation: grid search results
 * with their criteria, the available databases and the one selected, lookup lists of result types,
 * search options, companies, users and event types, each paired with a current string value, and
 * three pairs of start and end indexes. The class only holds values, and every list is an
 * auto-property with no initialiser, so it reads as null until a caller assigns it.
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
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Community.Contracts.Users;
using AlneDex.Services.Community.Contracts.Companies.Generated;
using AlneDex.Services.Community.Contracts.Users.Generated;
using AlneDex.POT.Entities.Pot.BusinessTransactions;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public partial class InitPOTManagementV2ModelBusinessTransactionOuputGenerated : BusinessTransactionOutput 
    {
        #region Properties
        /// <summary>
        /// Holds rows of the grid result set type, while SearchCriteria uses the matching grid
        /// query parameters type.
        /// </summary>
        public CustomList<POTSearchV2ForGridQueryResultSet> Results { get; set; }
		
		public POTSearchV2ForGridQueryParameters SearchCriteria { get; set; }
		
		public CustomList<string> Databases { get; set; }
		
		public string DatabaseSelected { get; set; }
		
		public CustomList<BTResultEnum> ResultTypes { get; set; }
		
		public CustomList<KeyValuePair> SearchByOptions { get; set; }
		
		public string SearchBy { get; set; }
		
		public CustomList<CompanySearchQueryQueryResultSetDataContract> Companies { get; set; }
		
		public string CompanyName { get; set; }
		
		public CustomList<UserSearchByNameQueryResultSetDataContract> UserList { get; set; }
		
		public string Username { get; set; }
		
		public CustomList<KeyValuePair> EventTypes { get; set; }
		
		public CustomList<KeyValuePair> EventTypesFiltered { get; set; }
		
		public string EventTypeName { get; set; }
		
		/// <summary>
		/// The index properties are nullable ints, so an index that was never set is null rather
		/// than zero and readers must check HasValue before using it; one pair has no suffix and
		/// the other two carry the Companies and Users suffixes.
		/// </summary>
		public int? StartIndex { get; set; }
		
		public int? EndIndex { get; set; }
		
		public int? StartIndexCompanies { get; set; }
		
		public int? EndIndexCompanies { get; set; }
		
		public int? StartIndexUsers { get; set; }
		
		public int? EndIndexUsers { get; set; }
		#endregion   
    }

    /// <summary>
    /// InitPOTManagementV2ModelBusinessTransactionOuput contains the output of the POT management V2 model initialisation.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class InitPOTManagementV2ModelBusinessTransactionOuput : InitPOTManagementV2ModelBusinessTransactionOuputGenerated
    {
    }
}
