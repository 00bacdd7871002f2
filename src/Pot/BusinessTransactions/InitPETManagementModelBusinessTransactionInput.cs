/*
 * Extension point over the generated empty input; it adds no members.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPETManagementModelBusinessTransactionInput : InitPETManagementModelBusinessTransactionInputGenerated
    {
    }
}
