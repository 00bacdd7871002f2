using Fenlalio.CommonLibrary.Entities;
using AlneDex.POT.Entities.Pot.BusinessTransactions;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	public partial class ExportPETSearchBusinessTransactionOuput : ExportPETSearchBusinessTransactionOuputGenerated
	{
	}
} // Namespace end
