// Stand-in for the namespaces of the maker's framework and of AlneDex's services that src/ names only in using
// directives: one empty internal class each, since a namespace with no type in a referenced assembly does not exist.

namespace AlneDex.Services.Community.Contracts.Companies.Generated
{
    internal class Placeholder
    {
    }
}

namespace AlneDex.Services.Community.Contracts.Users.Generated
{
    internal class Placeholder
    {
    }
}

namespace AlneDex.Services.Marketplace.Contracts.Vortalsecurity.Generated
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.BusinessRules
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Constants
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Attribution
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.CA.Configuration
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Catalog
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Communications.DataContracts
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Configuration
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Configuration.BusinessTransactions
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Documents
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Exceptions
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Identity
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Identity.BusinessTransactions
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Log
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Logging.DataContracts
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Scheduling
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Security
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Suppliers
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Entities.Tasks
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.EntitiesBase.Diffs
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.HostAccess
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Modeling
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Services.Contracts.Communications.Generated
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Services.Contracts.Configuration.Generated
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Services.Contracts.Log
{
    internal class Placeholder
    {
    }
}

namespace Fenlalio.CommonLibrary.Sharing.Contracts
{
    internal class Placeholder
    {
    }
}
