/*
 * Looks up company names for a list of company codes by calling the remote companies service with
 * the current business transaction context. It returns code/name pairs in the order the service
 * reports them. The client is created and disposed inside each call, so calls share no state.
 */
using System.Collections.Generic;

using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.Entities.Common;
using Fenlalio.CommonLibrary.EntitiesBase;
using Fenlalio.CommonLibrary.Entities.Tasks;
using Fenlalio.CommonLibrary.Entities.Exceptions;
using Fenlalio.CommonLibrary.Entities.Log;
using Fenlalio.CommonLibrary.Services.Contracts.Communications;
using Fenlalio.CommonLibrary.Services.Contracts.Log;

using Fenlalio.CommonLibrary.Services.Contracts.Common;
using AlneDex.Services.Community.Contracts.Companies;


namespace AlneDex.POT.Entities
{
 public class CompanyService : ICompanyService
    {
        /// <summary>
        /// Returns an empty list when the service sends no query result; otherwise it returns one
        /// pair per result item, keyed by company code.
        /// </summary>
        public List<KeyValuePair<string, string>> GetCompanyNamesByCodes(List<string> codes)
        {
            // The using block disposes the client after the call, including when the call throws.
            using (CompaniesServiceClient sc = new CompaniesServiceClient())
            {
                var request = new AlneDex.Services.Community.Contracts.Companies.GetCompanyNamesByCodesRequestMessage(BusinessTransaction.CurrentContext);

                request.QueryParameters = new GetCompanyNamesByCodesQueryParametersDataContract();
                request.QueryParameters.Codes = new Fenlalio.CommonLibrary.Collections.StringListDataRecord();
                request.QueryParameters.Codes.AddRange(codes);

                GetCompanyNamesByCodesResponseMessage response = sc.GetCompanyNamesByCodes(request);
                List<KeyValuePair<string, string>> ret = new List<KeyValuePair<string,string>>();
                if (response.QueryResult != null)
                {
                    foreach (GetCompanyNamesByCodesQueryResultSetDataContract item in response.QueryResult.Items)
                    {
                        // An item with CompanyCode "A1" and Name "Alpha" becomes the pair ("A1",
                        // "Alpha"); duplicate codes in the results are kept as separate pairs.
                        ret.Add(new KeyValuePair<string, string>(item.CompanyCode, item.Name));
                    }
                }
             
                return ret;
            }
        }


        public string GetCatalogNameFromProcedureProfile(string ppi)
        {
            return null;
        }

        public void DispatchErrorAndOmissionsMessagesToAllSupllier(string dossierUniqueIdentifier, long messageID)
        {
 
        }
 
    }
}
