namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    /// <summary>
    /// InitSecurityManagementModelBusinessTransactionInput contains the input for InitSecurityManagementModelBusinessTransaction.
    /// <br/><br/>
    /// This is the generated class that should not be modified.
    /// </summary>
    public partial class InitSecurityManagementModelBusinessTransactionInputGenerated
    {
    }

    /// <summary>
    /// InitSecurityManagementModelBusinessTransactionInput contains the input for InitSecurityManagementModelBusinessTransaction.
    /// <br/><br/>
    /// This is a partial class and thus can be extended to suit custom development needs.
    /// </summary>
    public partial class InitSecurityManagementModelBusinessTransactionInput : InitSecurityManagementModelBusinessTransactionInputGenerated
    {
    }
}
