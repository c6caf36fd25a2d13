/*
 * Registers the post type business service as a static runtime type, passing either
 * VALRELIO.Org.PostType or a caller-supplied entity name to its base service.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.DefineAttribute;
namespace VALRELIO.Org.Services
{	/// <summary>
    ///岗位分类业务服务实现
    /// </summary>
    [Business("VALRELIO.Org.PostType",MetadataRuntimeType.Static)]
    public class PostTypeService : AbstractPostTypeService
    {
        protected PostTypeService()
            : base("VALRELIO.Org.PostType")
        {

        }

        protected PostTypeService(string entityName)
            : base(entityName)
        {

        }
    }
}
