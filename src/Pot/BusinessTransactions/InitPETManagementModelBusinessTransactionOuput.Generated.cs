/*
 * Holds all the data for the PET management screen. This covers search criteria and results,
 * database choices and the selected database, and result and event type lists. It also holds
 * company and user lookups with the chosen names, a time zone code, and nullable start and end
 * indexes for the main grid, the company list and the user list. The init transaction fills only
 * some of these properties; the rest stay null.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Logging;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Community.Contracts.Users;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPETManagementModelBusinessTransactionOuputGenerated : BusinessTransactionOutput
    {
        public CustomList<Fenlalio.CommonLibrary.Services.Contracts.Communications.PETSearchQueryResultSetDataContract> Results { get; set; }
        public Fenlalio.CommonLibrary.Entities.Communications.PETSearchQueryParameters SearchCriteria { get; set; }
        public CustomList<string> Databases { get; set; }
        public string DatabaseSelected { get; set; }
        public CustomList<BTResultEnum> ResultTypes { get; set; }
        public CustomList<PETEventTypeEnum> EventTypes { get; set; }
        public CustomList<CompanySearchQueryQueryResultSetDataContract> Companies { get; set; }
        public string CompanyName { get; set; }
        public CustomList<UserSearchByNameQueryResultSetDataContract> UserList { get; set; }
        public string Username { get; set; }
        public string TimeZoneCode { get; set; }
        /// <summary>
        /// Nullable, so null means no window is set; the init transaction sets this one to 1.
        /// </summary>
        public int? StartIndex { get; set; }
        public int? EndIndex { get; set; }
        public int? StartIndexCompanies { get; set; }
        public int? EndIndexCompanies { get; set; }
        public int? StartIndexUsers { get; set; }
        public int? EndIndexUsers { get; set; }
    }
}
