using Fenlalio.CommonLibrary.Entities.Communications;
using AlneDex.POT.Entities.Pot.BusinessTransactions;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	#region BusinessTransactionInput class declaration

	public partial class InitPETDisplayModelBusinessTransactionInput : InitPETDisplayModelBusinessTransactionInputGenerated
	{

		#endregion BusinessTransactionInput class declaration

	} // Class end
} // Namespace end
