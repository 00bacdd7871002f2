using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	/// <summary>
	/// Output of Init PET Display Model BT
	/// </summary>
	public partial class InitPETDisplayModelBusinessTransactionOuputGenerated : BusinessTransactionOutput
	{
		#region Property Declarations

		/// <summary>
		/// Obtains the PET query result
		/// </summary>
		public Fenlalio.CommonLibrary.Services.Contracts.Communications.PETFullDetailQueryResultSetDataContract PET
		{
			// Null until the transaction assigns it. It carries the full-detail result set, not a
			// summary row.
			get;
			set;
		}

		#endregion Property Declarations
	} // Class end
} // Namespace end
