// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): collections and common types.
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.Collections
{
    public class CustomList<T> : List<T>
    {
        /// <summary>
        /// True when a search left out rows past the page that it returned.
        /// </summary>
        public bool HasMoreEntities { get; set; }
    }

    public class StringListDataRecord : List<string>
    {
    }
}

namespace Fenlalio.CommonLibrary.Common
{
    public static class CommonSettings
    {
        public const int DefaultGridPageSize = 20;
    }
}

namespace Fenlalio.CommonLibrary.Entities.Common
{
    public class KeyValuePair
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}

namespace Fenlalio.CommonLibrary.Services.Contracts.Common
{
    /// <summary>
    /// The framework's company service, which a product implements.
    /// </summary>
    public interface ICompanyService
    {
        List<KeyValuePair<string, string>> GetCompanyNamesByCodes(List<string> codes);

        string GetCatalogNameFromProcedureProfile(string ppi);

        void DispatchErrorAndOmissionsMessagesToAllSupllier(string dossierUniqueIdentifier, long messageID);
    }
}
