using Fenlalio.CommonLibrary.Entities.Communications;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// PETDatabaseSearchBusinessTransactionInput contains the input for PETDatabaseSearchBusinessTransaction.
    /// <br/><br/>
    /// This is the generated class that should not be modified.
    /// </summary>
    public partial class PETDatabaseSearchBusinessTransactionInputGenerated
    {
        #region Properties

        /// <summary>
        /// This is matched first against the CommonDataBaseName app setting, then against
        /// "FenlalioCA", and otherwise used as a configuration node unique id. It must not be null.
        /// </summary>
        public string DatabaseName { get; set; }

	    /// <summary>
	    /// These are passed as-is to the local search and transformed for the remote ones.
	    /// </summary>
	    public PETSearchQueryParameters SearchParameters{get;set;} 

        #endregion
	}

    /// <summary>
    /// PETDatabaseSearchBusinessTransactionInput contains the input for PETDatabaseSearchBusinessTransaction.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PETDatabaseSearchBusinessTransactionInput : PETDatabaseSearchBusinessTransactionInputGenerated
    {
    }
}
