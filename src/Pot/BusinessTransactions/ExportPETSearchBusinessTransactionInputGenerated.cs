/*
 * Carries the export's inputs: DatabaseName selects which back end runs the search, and
 * SearchParameters holds the query that is exported.
 */
using System;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	#region BusinessTransactionInput class declaration

	public partial class ExportPETSearchBusinessTransactionInputGenerated
	{

		#endregion BusinessTransactionInput class declaration

		#region Property Declarations

		/// <summary>
		/// Compared case-sensitively against the configured names.
		/// </summary>
		public String DatabaseName
		{
			get;
			set;
		}

		public Fenlalio.CommonLibrary.Entities.Communications.PETSearchQueryParameters SearchParameters
		{
			get;
			set;
		}

		#endregion Property Declarations
	} // Class end
} // Namespace end
