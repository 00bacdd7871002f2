/*
 * Runs the security management model init and the company service against service clients seeded
 * through their Register calls.
 */
using System.Collections.Generic;

using AlneDex.POT.Entities.Pot.BusinessTransactions;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Community.Contracts.Vortalsecurity;
using Xunit;

namespace AlneDex.POT.Entities.Tests
{
    public class SecurityAndCompanyBusinessTransactionTests : BusinessTransactionTest
    {
        [Fact]
        public void InitSecurityManagementModelOffersTheRegisteredMarketplaceDatabases()
        {
            MarketplaceConfigGetAllQueryResultSetDataContract marketplace = new MarketplaceConfigGetAllQueryResultSetDataContract();
            VortalsecurityServiceClient.Register(marketplace);
            InitSecurityManagementModelBusinessTransaction init = new InitSecurityManagementModelBusinessTransaction(Application, Session, Process);

            init.Execute();

            // The registered result set itself, and no copy of it, is the only database offered.
            Assert.Same(marketplace, Assert.Single(init.Output.Databases));
        }

        [Fact]
        public void CompanyServiceNamesTheKnownCompaniesAndLeavesOutUnknownCodes()
        {
            CompaniesServiceClient.Register("BRAVO", "Bravo Trading");

            // An unknown code is left out of the result rather than paired with an empty name.
            List<KeyValuePair<string, string>> names = new CompanyService().GetCompanyNamesByCodes(new List<string> { "BRAVO", "UNKNOWN" });

            Assert.Equal(new[] { new KeyValuePair<string, string>("BRAVO", "Bravo Trading") }, names);
        }
    }
}
