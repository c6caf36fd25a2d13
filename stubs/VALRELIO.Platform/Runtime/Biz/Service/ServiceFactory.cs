// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VALRELIO.Runtime.DataObject;

namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>
    /// The host's wiring: finds the [Business] class of a service in the loaded assemblies, creates it once through
    /// its non-public constructor and hands out that instance. A query entity's name gives a query service over it.
    /// </summary>
    public static class ServiceFactory
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        private static readonly Dictionary<string, object> queryServices = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static T GetService<T>()
        {
            Type wanted = typeof(T);
            List<Type> candidates = null;
            for (int pass = 0; pass < 2 && (candidates == null || candidates.Count == 0); pass++)
                candidates = TypeCatalog.ServiceClasses(pass == 1).Where(t => wanted.IsAssignableFrom(t)).ToList();
            if (candidates.Count == 0) candidates = TypeCatalog.Implementations(wanted);
            if (candidates.Count == 0) throw new InvalidOperationException("No [Business] service class implements " + wanted.FullName + ".");
            Type chosen = candidates[0];
            if (candidates.Count > 1)
            {
                string implied = ImpliedName(wanted);
                chosen = candidates.FirstOrDefault(t => string.Equals(TypeCatalog.NameOf(t), implied, StringComparison.OrdinalIgnoreCase))
                    ?? candidates.FirstOrDefault(t => !candidates.Any(o => o != t && t.IsAssignableFrom(o)))
                    ?? candidates[0];
            }
            return (T)Instance(chosen);
        }

        public static object GetService(string metadataName)
        {
            var services = TypeCatalog.Types(metadataName).Where(t => !typeof(DataObject.Entity.BaseEntity).IsAssignableFrom(t)).ToList();
            if (services.Count > 0) return Instance(services[0]);
            var query = MetadataHelper.Instance.Query(metadataName);
            if (query == null) throw new InvalidOperationException("No service or query entity named '" + metadataName + "'.");
            lock (sync)
            {
                object service;
                if (!queryServices.TryGetValue(metadataName, out service))
                {
                    if (query.EntityType == null) throw new InvalidOperationException("No entity class for query entity '" + metadataName + "'.");
                    service = Activator.CreateInstance(typeof(QueryEntityService<>).MakeGenericType(query.EntityType), true);
                    ((IQueryEntityServiceInit)service).Init(metadataName);
                    queryServices[metadataName] = service;
                }
                return service;
            }
        }

        /// <summary>IDeptGroupService in VALRELIO.Org.Tex.Services -> "VALRELIO.Org.Tex.DeptGroup".</summary>
        private static string ImpliedName(Type serviceInterface)
        {
            string ns = serviceInterface.Namespace ?? "";
            if (ns.EndsWith(".Services")) ns = ns.Substring(0, ns.Length - ".Services".Length);
            string name = serviceInterface.Name;
            if (name.StartsWith("I")) name = name.Substring(1);
            if (name.EndsWith("Service")) name = name.Substring(0, name.Length - "Service".Length);
            return ns + "." + name;
        }

        private static object Instance(Type type)
        {
            lock (sync)
            {
                object service;
                if (instances.TryGetValue(type, out service)) return service;
                var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                ConstructorInfo ctor = type.GetConstructor(flags, null, Type.EmptyTypes, null);
                if (ctor != null) service = ctor.Invoke(null);
                else
                {
                    ctor = type.GetConstructor(flags, null, new[] { typeof(string) }, null);
                    if (ctor == null) throw new InvalidOperationException(type.FullName + " has no constructor the host can call.");
                    service = ctor.Invoke(new object[] { TypeCatalog.NameOf(type) });
                }
                instances[type] = service;
                return service;
            }
        }
    }
}
