using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// PersistPETListBusinessTransactionInput contains the input for PersistPETListBusinessTransaction.
    /// <br/><br/>
    /// This is the generated class that should not be modified.
    /// </summary>
    public partial class PersistPETListBusinessTransactionInputGenerated
    {
        #region Properties
        /// <summary>
        /// This holds the PlatformExternalItem entities handed to
        /// PersistPETListBusinessTransaction. It is the class's only input.
        /// </summary>
        public CustomList<PlatformExternalItem> PETlist { get; set; }
        #endregion
	}

    /// <summary>
    /// PersistPETListBusinessTransactionInput contains the input for PersistPETListBusinessTransaction.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class PersistPETListBusinessTransactionInput : PersistPETListBusinessTransactionInputGenerated
    {
    }
}
