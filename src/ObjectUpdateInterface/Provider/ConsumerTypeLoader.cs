using System;
using System.Linq;

namespace VALRELIO.Org.ObjectUpdateInterface.Provider
{
    /// <summary>
    /// 按类名加载同步消费者类（UserProvider、OrgDataSyncProvider 共用）。
    /// Finds a consumer class by the name a deployment gives: an assembly-qualified name
    /// ("Namespace.Type, Assembly") or a full type name. When the named assembly is not there,
    /// the full type name is looked up in the assemblies already loaded (the host's own ones).
    /// </summary>
    internal static class ConsumerTypeLoader
    {
        /// <summary>
        /// The type named by <paramref name="typeName"/>, or null when no such type can be found.
        /// </summary>
        internal static Type FindType(string typeName)
        {
            // Null, empty or whitespace names yield null, so callers treat them as not found.
            if (string.IsNullOrWhiteSpace(typeName))
            {
                return null;
            }
            // The text before the first comma is the full type name: "A.B, Lib" gives "A.B". That
            // name is used only if the whole string does not resolve; the first loaded assembly
            // that has it wins.
            string fullName = typeName.Split(',')[0].Trim();
            return Type.GetType(typeName.Trim(), false)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false)).FirstOrDefault(t => t != null);
        }

        /// <summary>
        /// A new instance of the named class, as <typeparamref name="T"/>.
        /// </summary>
        internal static T CreateInstance<T>(Type type) where T : class
        {
            // true allows a non-public parameterless constructor. A class without a parameterless
            // constructor throws here.
            return (T)Activator.CreateInstance(type, true);
        }
    }
}
