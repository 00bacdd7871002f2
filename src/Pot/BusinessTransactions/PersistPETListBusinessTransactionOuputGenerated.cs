/*
 * Output of PersistPETListBusinessTransaction, holding a single success flag.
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
using AlneDex.POT.Entities.Pot.BusinessTransactions;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public partial class PersistPETListBusinessTransactionOuputGenerated : BusinessTransactionOutput 
    {
        #region Properties
        /// <summary>
        /// Starts true and turns false only when switching the repository database or saving
        /// PETlist throws. The exception is then written to the Windows event log under the source
        /// PersistPETListBusinessTransaction and is not rethrown, so this flag is the only failure
        /// signal returned to the caller.
        /// </summary>
        public bool Success { get; set; }
        #endregion   
    }
    /// <summary>
    /// PersistPETListBusinessTransactionOuput contains the output for PersistPETListBusinessTransaction.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PersistPETListBusinessTransactionOuput : PersistPETListBusinessTransactionOuputGenerated
    {
    }
}
