/*
 * Extension point over the generated output; it adds no members.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTDisplayModelBusinessTransactionOuput : InitPOTDisplayModelBusinessTransactionOuputGenerated
    {
    }
}
