/*
 * Extension point over the generated input; it adds no members.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTDisplayModelBusinessTransactionInput : InitPOTDisplayModelBusinessTransactionInputGenerated
    {
    }
}
