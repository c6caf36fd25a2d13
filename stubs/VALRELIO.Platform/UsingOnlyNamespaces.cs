// Stand-in for the VALRELIO platform (namespaces the product only names in `using` lines), written from the product's calls.
// Nothing is bound from these namespaces; each holds one internal placeholder so its `using` compiles.
// VALRELIO.Org.Services.Utils is left out on purpose: creating it breaks the product's Utils.DeptSqlUtils lookups.

namespace VALRELIO.Runtime.DataObject.Extensions { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.DataAccess.Parameters { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Assemble { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.DataObject { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Condition { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Validation { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Metadata { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Core { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.DataAccess { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Event { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Common.IoC { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Services.Identification.Core { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Auth.Core { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.Defines { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.IServices { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.DefineAttribute { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Factory { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Generate { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Serialization { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Sql { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Message { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Messaging.Contract { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Validate { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.SystemContext { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.EntityEvent { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Messaging { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Service.Log { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Converter { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Entity { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Exceptions { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Persistence { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.ExtendedProperty { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Factory { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Filter { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataService.Filters { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.EntityService.Facade { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Messaging.Messages { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Messaging.Sender { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.Core.Config { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.Entities.CustomQuery { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.Entities.Impl { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.Entities.Model { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.Messaging { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Org.managent.Biz { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Cache { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Biz.Data { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Common.Cultures { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Common.Utils { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Context { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Http { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Core.Loaders.Aspect { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Data.Parameter { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Data.Upgrade { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Composition { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Dao { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Expression { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Query { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataObject.Service { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataService.Parallel { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataService.Sql { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.DataServices { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Entities { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Entity { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Logging { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Messaging.Fault { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Metadata.Entity { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.Metadata.Model.Entity { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Runtime.SysException { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Services.Identification.Util { internal static class NamespacePlaceholder { } }

namespace VALRELIO.Services.Preference.Interface { internal static class NamespacePlaceholder { } }
