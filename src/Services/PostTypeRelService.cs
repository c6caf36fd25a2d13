/*
 * Registers the post type relation business service as a static runtime type, passing either
 * VALRELIO.Org.PostTypeRel or a caller-supplied entity name to the base service.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.DefineAttribute;
namespace VALRELIO.Org.Services
{	/// <summary>
    ///岗位分类关系业务服务实现
    /// </summary>
    [Business("VALRELIO.Org.PostTypeRel",MetadataRuntimeType.Static)]
    public class PostTypeRelService : AbstractPostTypeRelService
    {
        protected PostTypeRelService()
            : base("VALRELIO.Org.PostTypeRel")
        {

        }

        protected PostTypeRelService(string entityName)
            : base(entityName)
        {

        }
    }
}
