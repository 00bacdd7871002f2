/*
 * Holds the outcome of a database search as a list of grid result-set rows, on top of the shared
 * business-transaction output base. The outer class adds only a constructor that chains to the
 * generated class, and the generated class declares the result list.
 */
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Entities.Attribution;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.CommonLibrary.Entities.Catalog;
using Fenlalio.CommonLibrary.Entities.Security;
using Fenlalio.CommonLibrary.Entities.Documents;
using Fenlalio.CommonLibrary.Entities.Logging;
using Fenlalio.CommonLibrary.Entities.Logging.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities.Suppliers;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Modeling;
using Fenlalio.CommonLibrary.EntitiesBase.Diffs;
using Fenlalio.CommonLibrary.BusinessRules;
using Fenlalio.CommonLibrary.Services.Contracts.Logging;
using Fenlalio.CommonLibrary.Services.Implementation.Logging;
using Fenlalio.CommonLibrary.EntitiesBase.Helpers;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{    
	public  partial class POTDatabaseSearchV2BusinessTransactionOuput:  POTDatabaseSearchV2BusinessTransactionOuputGenerated
	{
		/// <summary>
		/// Only chains to the generated constructor, so a new output starts with no result list.
		/// </summary>
		public POTDatabaseSearchV2BusinessTransactionOuput()
			: base()
		{
		}	
	}
	
	public partial class POTDatabaseSearchV2BusinessTransactionOuputGenerated: BusinessTransactionOutput
	{
		/// <summary>
		/// This has no initializer and neither constructor assigns it, so it stays null until
		/// assigned; callers should check for null before enumerating it.
		/// </summary>
		public Fenlalio.CommonLibrary.Collections.CustomList<POTSearchV2ForGridQueryResultSet> POTSearchResults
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
