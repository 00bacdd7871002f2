using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.Communications;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	public partial class InitPETDisplayModelBusinessTransactionOuput : InitPETDisplayModelBusinessTransactionOuputGenerated
	{
	}
} // Namespace end
