using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities.Logging;
 
namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public partial class POTExportSearchV2BusinessTransactionInput : POTExportSearchV2BusinessTransactionInputGenerated
	{
		public POTExportSearchV2BusinessTransactionInput()
			: base()
		{
		}
	}
	
	public partial class POTExportSearchV2BusinessTransactionInputGenerated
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
		public POTSearchV2QueryParameters SearchParameters
		{
			get;
			set;
		}
	}
}
