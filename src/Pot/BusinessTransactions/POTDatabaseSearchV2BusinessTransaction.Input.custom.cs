using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Logging;
 
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public partial class POTDatabaseSearchV2BusinessTransactionInput : POTDatabaseSearchV2BusinessTransactionInputGenerated
	{
		public POTDatabaseSearchV2BusinessTransactionInput()
			: base()
		{
		}
	}
	
	public partial class POTDatabaseSearchV2BusinessTransactionInputGenerated
	{
		///	<summary>
		/// 10 - Database Name The name of the database to search
		///	</summary>
		public string DatabaseName
		{
			get;
			set;
		}

        ///	<summary>
        /// 20 - Search Parameters Platform search parameters
        ///	</summary>
		public POTSearchV2ForGridQueryParameters SearchParameters
		{
			get;
			set;
		}
	}
}
