using System;
using System.Configuration;
using System.IO;

using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Services.Contracts.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlneDex.POT.Entities.Tests
{
    /// <summary>
    /// What the tests share: the caller's part of a POT screen, which builds and runs the business transactions.
    /// </summary>
    public abstract class BusinessTransactionTest
    {
        protected static readonly string CommonDatabase = ConfigurationManager.AppSettings["CommonDataBaseName"];

        protected readonly ApplicationInfo Application = new ApplicationInfo();

        protected readonly SessionInfo Session = new SessionInfo { CompanyCode = "ALNEDEX", UserCode = "tester" };

        protected readonly ProcessInfo Process = new ProcessInfo();

        /// <summary>
        /// The database of a branch: the common one, the FenlalioCA node, or a new node registered with the configuration
        /// service, whose id names its endpoints.
        /// </summary>
        protected static string DatabaseOf(string branch)
        {
            // Any branch other than "node" and "common" is itself the database name, as with
            // "FenlalioCA".
            if (branch != "node")
            {
                return branch == "common" ? CommonDatabase : branch;
            }
            // A new GUID in "N" form gives each call its own node, so nodes never share endpoints
            // and PETs stored in earlier runs never show up. For example, "NODE-" plus 32 hex
            // digits, with endpoints named "<id>.Logging" and "<id>.Communications".
            string nodeId = "NODE-" + Guid.NewGuid().ToString("N");
            ConfigurationServiceClient.Register(new NodeConfigurationDataContract
            {
                NodeUniqueId = nodeId,
                CommonLoggingServiceEndpointName = nodeId + ".Logging",
                CommonCommunicationsServiceEndpointName = nodeId + ".Communications"
            });
            return nodeId;
        }

        /// <summary>
        /// What the action writes to standard error, where the log and the event log write.
        /// </summary>
        protected static string StandardErrorOf(Action action)
        {
            // Console.Error is process-wide, which is why the assembly turns off test
            // parallelization. The old writer is restored in the finally block even when the
            // action throws, so later tests do not write into this StringWriter.
            TextWriter standardError = Console.Error;
            StringWriter captured = new StringWriter();
            Console.SetError(captured);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(standardError);
            }
            // Reached only if the action returns; an exception propagates without the captured
            // text.
            return captured.ToString();
        }
    }
}
