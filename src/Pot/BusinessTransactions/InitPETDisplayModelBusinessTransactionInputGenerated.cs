using System;
using System.Linq;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
	#region BusinessTransactionInput class declaration

	public partial class InitPETDisplayModelBusinessTransactionInputGenerated
	{

		#endregion BusinessTransactionInput class declaration

		#region Property Declarations

		/// <summary>
		/// Database from which the PET is read.
		/// </summary>
		public String DatabaseName
		{
			get;
			set;
		}

		/// <summary>
		/// String identifier of the PET, kept alongside the numeric PETId.
		/// </summary>
		public String PETUniqueId
		{
			get;
			set;
		}

		/// <summary>
		/// PET ID
		/// </summary>
		public Nullable<long> PETId
		{
			// Null means no numeric id was supplied.
			get;
			set;
		}

		/// <summary>
		/// Is the external PET from other DB
		/// </summary>
		public Nullable<bool> IsPlatformExternalItem
		{
			// Null means unspecified, which is not the same as false.
			get;
			set;
		}

		/// <summary>
		/// UI init action name
		/// </summary>
		public String ControllerInitActionName
		{
			// Name of the UI action that started the request.
			get;
			set;
		}

		#endregion Property Declarations
	} // Class end
} // Namespace end
