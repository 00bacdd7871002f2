/*
 * Display output: the fetched log, its XML text, and the provider, company and user names resolved
 * for it.
 */
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Logging;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTDisplayModelBusinessTransactionOuputGenerated : BusinessTransactionOutput
    {
        public BTLog BTLog { get; set; }
        public string POTContent { get; set; }
        public string ProviderName { get; set; }
        public string CompanyName { get; set; }
        public string UserName { get; set; }
    }
}
