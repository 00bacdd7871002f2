using System;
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
	public  partial class POTExportSearchV2BusinessTransactionOuput:  POTExportSearchV2BusinessTransactionOuputGenerated
	{
		public POTExportSearchV2BusinessTransactionOuput()
			: base()
		{
		}	
	}
	
	public partial class POTExportSearchV2BusinessTransactionOuputGenerated: BusinessTransactionOutput
	{
		public System.String FileId
		{
			get;
			set;
		}

		public System.Boolean ExceededMaxResults
		{
			get;
			set;
		}

        
		public POTExportSearchV2BusinessTransactionOuputGenerated()
			:base()
		{
		}
  	}
}
