using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Logging;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// PersistBTLogListBusinessTransactionInput contains the input for PersistBTLogListBusinessTransaction.
    /// <br/><br/>
    /// This is the generated class that should not be modified.
    /// </summary>
    public partial class PersistBTLogListBusinessTransactionInputGenerated
    {
        #region Properties
        /// <summary>
        /// A null or empty list saves nothing and leaves Success true. The transaction sets this to
        /// null after running, whatever the outcome.
        /// </summary>
        public CustomList<BTLog> BTLogs { get; set; }
        #endregion
	}

    /// <summary>
    /// PersistBTLogListBusinessTransactionInput contains the input for PersistBTLogListBusinessTransaction.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PersistBTLogListBusinessTransactionInput : PersistBTLogListBusinessTransactionInputGenerated
    {
    }
}
