// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): the business transaction core.
using System;

namespace Fenlalio.CommonLibrary.BusinessTransactions
{
    public class ApplicationInfo
    {
    }

    public class SessionInfo
    {
        public string CompanyCode { get; set; }

        public string UserCode { get; set; }
    }

    public class ProcessInfo
    {
    }

    public class BusinessTransactionOutput
    {
    }

    /// <summary>
    /// Output of the framework's export business transactions: the id of the file written and whether rows were left out.
    /// </summary>
    public class ExportBusinessTransactionOutput : BusinessTransactionOutput
    {
        public string FileId { get; set; }

        public bool HasMoreEntities { get; set; }
    }

    public abstract class BusinessTransaction : IDisposable
    {
        [ThreadStatic]
        private static BusinessTransaction currentContext;

        private readonly bool isBillable;

        protected BusinessTransaction(string btName, ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo, bool isBillable)
        {
            Name = btName;
            UniqueId = Guid.NewGuid();
            ApplicationInfo = applicationInfo;
            SessionInfo = sessionInfo;
            ProcessInfo = processInfo;
            this.isBillable = isBillable;
        }

        /// <summary>
        /// Constructor of the framework's own business transactions, run inside a parent one.
        /// </summary>
        protected BusinessTransaction(string btName, BusinessTransaction parent)
            : this(btName, parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo, false)
        {
        }

        /// <summary>
        /// The business transaction that is running, null outside of one.
        /// </summary>
        public static BusinessTransaction CurrentContext
        {
            get { return currentContext; }
        }

        public string Name { get; set; }

        public Guid UniqueId { get; set; }

        public string CreditInfoDetail { get; set; }

        public bool SystemTransaction { get; set; }

        public ApplicationInfo ApplicationInfo { get; set; }

        public SessionInfo SessionInfo { get; set; }

        public ProcessInfo ProcessInfo { get; set; }

        public void Execute()
        {
            BusinessTransaction previous = currentContext;
            currentContext = this;
            try
            {
                ExecuteInternal();
                if (isBillable)
                {
                    CreditQueueManagement();
                }
            }
            finally
            {
                currentContext = previous;
            }
        }

        public void Dispose()
        {
        }

        protected abstract void ExecuteInternal();

        protected virtual void CreditQueueManagement()
        {
        }

        /// <summary>
        /// The framework keeps event info for its monitoring, which is not held here.
        /// </summary>
        protected void SetEventInfo()
        {
        }

        /// <summary>
        /// Billing is not held here: there is no credit parameterization.
        /// </summary>
        protected object GetCreditParameterization()
        {
            return null;
        }

        protected string GetCompanyCode()
        {
            return SessionInfo == null ? null : SessionInfo.CompanyCode;
        }

        protected string GetUserCode()
        {
            return SessionInfo == null ? null : SessionInfo.UserCode;
        }
    }
}
