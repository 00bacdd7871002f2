/*
 * Names the database to read and the Id of the log to fetch; ControllerInitActionName is not read
 * here.
 */
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTDisplayModelBusinessTransactionInputGenerated
    {
        public string DatabaseName { get; set; }
        public long Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }
}
