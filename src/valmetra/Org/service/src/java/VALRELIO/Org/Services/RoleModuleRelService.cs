using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.RoleModuleRel", MetadataRuntimeType.CSharp)]
    public class RoleModuleRelService : AbstractRoleModuleRelService
    {
        protected RoleModuleRelService() : base("VALRELIO.Org.RoleModuleRel") { }

        protected RoleModuleRelService(string entityName)
            : base(entityName)
        {
        }
    }
}
