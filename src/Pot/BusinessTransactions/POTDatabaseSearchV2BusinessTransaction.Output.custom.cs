using Vortal.CommonLibrary.Collections;
using Vortal.CommonLibrary.Common;
using Vortal.CommonLibrary.Entities;
using Vortal.CommonLibrary.Entities.Attribution;
using Vortal.CommonLibrary.Entities.Communications;
using Vortal.CommonLibrary.Entities.Catalog;
using Vortal.CommonLibrary.Entities.Security;
using Vortal.CommonLibrary.Entities.Documents;
using Vortal.CommonLibrary.Entities.Logging;
using Vortal.CommonLibrary.Entities.Logging.BusinessTransactions;
using Vortal.CommonLibrary.Entities.Suppliers;
using Vortal.CommonLibrary.EntitiesBase;
using Vortal.CommonLibrary.BusinessTransactions;
using Vortal.CommonLibrary.Modeling;
using Vortal.CommonLibrary.EntitiesBase.Diffs;
using Vortal.CommonLibrary.BusinessRules;
using Vortal.CommonLibrary.Services.Contracts.Logging;
using Vortal.CommonLibrary.Services.Implementation.Logging;
using Vortal.CommonLibrary.EntitiesBase.Helpers;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{    
	public  partial class POTDatabaseSearchV2BusinessTransactionOuput:  POTDatabaseSearchV2BusinessTransactionOuputGenerated
	{
		public POTDatabaseSearchV2BusinessTransactionOuput()
			: base()
		{
		}	
	}
	
	public partial class POTDatabaseSearchV2BusinessTransactionOuputGenerated: BusinessTransactionOutput
	{
		public Vortal.CommonLibrary.Collections.CustomList<POTSearchV2ForGridQueryResultSet> POTSearchResults
		{
			get;
			set;
		}

        
		public POTDatabaseSearchV2BusinessTransactionOuputGenerated()
			:base()
		{
		}
  	}
}
