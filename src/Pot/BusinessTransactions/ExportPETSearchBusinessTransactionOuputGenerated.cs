using System;
using Fenlalio.CommonLibrary.BusinessTransactions;


namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	public partial class ExportPETSearchBusinessTransactionOuputGenerated : BusinessTransactionOutput
	{
		#region Property Declarations

		/// <summary>
		/// File id
		/// </summary>
		public System.String FileId
		{
			// Identifies the download file produced by the export.
			get;
			set;
		}

		/// <summary>
		/// Exceeds maximum num of results?
		/// </summary>
		public System.Boolean ExceededMaxResults
		{
			// False unless set; the default is false.
			get;
			set;
		}

		#endregion Property Declarations
	} // Class end
} // Namespace end
