/*
 * Fetches one BTLog by Id from the database named in Input, turns it into XML text, and resolves
 * the company and user names for display. The database name chooses the source. The common
 * database is read through the local repository, and "FenlalioCA" is read through a fixed logging
 * endpoint. Any other name is treated as a node id, and the configuration service is asked for
 * that node's logging endpoint. After the fetch, the log is serialized and the names are looked
 * up, but only when a log was found.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Configuration;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.Services.Implementation.Logging;
using AlneDex.Services.Community.Contracts.Companies;

namespace AlneDex.POT.Entities.Pot.BusinessTransactions
{
    public class InitPOTDisplayModelBusinessTransaction : InitPOTDisplayModelBusinessTransactionGenerated
    {
        public InitPOTDisplayModelBusinessTransaction(Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        {
            SetEventInfo();
        }
        public InitPOTDisplayModelBusinessTransaction(Fenlalio.CommonLibrary.BusinessTransactions.BusinessTransaction parent)
            : base(parent.ApplicationInfo, parent.SessionInfo, parent.ProcessInfo)
        {
            SetEventInfo();
        }
        public InitPOTDisplayModelBusinessTransaction(string btName, Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo applicationInfo, Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo sessionInfo, Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo processInfo, bool isBillable)
            : base(btName, applicationInfo, sessionInfo, processInfo, isBillable)
        {
            SetEventInfo();
        }
        protected override void ExecuteInternal()
        {
            Output = new InitPOTDisplayModelBusinessTransactionOuput();

            // Equals is called on DatabaseName, so Input and DatabaseName must not be null.
            if (Input.DatabaseName.Equals(System.Configuration.ConfigurationManager.AppSettings["CommonDataBaseName"]))
            {
                // Common database: the log is read directly through the repository, with no
                // service call.
                Output.BTLog = Fenlalio.CommonLibrary.Entities.Logging.BTLogGenerated.Repository.GetById(Input.Id);
            }
            else if (Input.DatabaseName.Equals("FenlalioCA"))
            {
                // For "FenlalioCA", the logging client uses a named endpoint configuration, and
                // the returned contract is transformed into a BTLog entity.
                using (var proxy = new Fenlalio.CommonLibrary.Services.Contracts.Logging.LoggingServiceClient("FenlalioCA.CommonLibrary.ILoggingService.NetTcp"))
                {
                    var request = new Fenlalio.CommonLibrary.Services.Contracts.Logging.BTLogGetByIdRequestMessage(CurrentContext);
                    request.Id = Input.Id;
                    var response = proxy.BTLogGetById(request);
                    if (response.QueryResult != null)
                    {
                        Output.BTLog = Fenlalio.CommonLibrary.Services.Implementation.Logging.LoggingServiceAdapter.Transform(response.QueryResult);
                    }
                }
            }
            else
            {
                // Any other database name is passed to the configuration service as a node unique
                // id to find that node's logging endpoint name.
                string endpointconfigurationname = null;
                using (var config = new Fenlalio.CommonLibrary.Services.Contracts.Configuration.ConfigurationServiceClient())
                {
                    var request = new Fenlalio.CommonLibrary.Services.Contracts.Configuration.GetByUniqueIdRequestMessage(CurrentContext);
                    request.NodeUniqueId = Input.DatabaseName;
                    var response = config.GetByUniqueId(request);
                    if (response.QueryResult != null)
                    {
                        endpointconfigurationname = response.QueryResult.CommonLoggingServiceEndpointName;
                    }
                }
                // An unknown node or an empty endpoint name skips the fetch, which leaves BTLog
                // null.
                if (!string.IsNullOrEmpty(endpointconfigurationname))
                {
                    using (var proxy = new Fenlalio.CommonLibrary.Services.Contracts.Logging.LoggingServiceClient(endpointconfigurationname))
                    {
                        var request = new Fenlalio.CommonLibrary.Services.Contracts.Logging.BTLogGetByIdRequestMessage(CurrentContext);
                        request.Id = Input.Id;
                        var response = proxy.BTLogGetById(request);
                        if (response.QueryResult != null)
                        {
                            Output.BTLog = Fenlalio.CommonLibrary.Services.Implementation.Logging.LoggingServiceAdapter.Transform(response.QueryResult);
                        }
                    }
                }
            }
            // Flushing and then disposing the XmlWriter pushes all output into potContent before
            // ToString reads it.
            if (Output.BTLog != null)
            {
                StringBuilder potContent = new StringBuilder();
                using (StringWriter stringWriter = new StringWriter(potContent))
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                    {
                        Output.BTLog.SerializeToXml(xmlWriter);
                        xmlWriter.Flush();
                    }
                    Output.POTContent = potContent.ToString();
                }
            }
            else
            {
                // Without a log, POTContent is an empty string rather than null.
                Output.POTContent = "";
            }

            // Without a log, CompanyName, UserName and ProviderName stay null; each lookup below
            // makes one service call.
            if (Output.BTLog != null)
            {
                Output.CompanyName = GetCompanyName(Output.BTLog.CompanyCode);
                Output.UserName = GetUserName(Output.BTLog.ResponsibleUserName);
                // ProviderName is copied from TSUniqueReference with no lookup.
                Output.ProviderName = Output.BTLog.TSUniqueReference;
            }
        }

        /// <summary>
        /// Returns the company's Name from the companies service. When no company is found for the
        /// code, it returns the code itself unchanged.
        /// </summary>
        private string GetCompanyName(string code)
        {
            string companyName = code;

            using (var proxy = new CompaniesServiceClient())
            {
                var request = new GetCompanyByCodeRequestMessage(CurrentContext);
                request.Code = code;

                var response = proxy.GetCompanyByCode(request);

                if (response.QueryResult != null)
                {
                    companyName = response.QueryResult.Name;
                }
            }

            return companyName;
        }

        /// <summary>
        /// Returns the user's DisplayName for a user code. When no user is found, it returns the
        /// code unchanged.
        /// </summary>
        private string GetUserName(string code)
        {
            string userName = code;

            using (var proxy = new AlneDex.Services.Community.Contracts.Users.UsersServiceClient())
            {
                var request = new AlneDex.Services.Community.Contracts.Users.GetUserByUserCodeRequestMessage(CurrentContext);
                request.UserCode = code;

                var response = proxy.GetUserByUserCode(request);

                if (response.QueryResult != null)
                {
                    userName = response.QueryResult.DisplayName;
                }
            }

            return userName;
        }
    }
}
