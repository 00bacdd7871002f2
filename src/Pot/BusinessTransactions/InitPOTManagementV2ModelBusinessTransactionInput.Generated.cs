/*
 * Empty input, because the version 2 management model needs no caller values.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTManagementV2ModelBusinessTransactionInputGenerated
    {
    }
}
