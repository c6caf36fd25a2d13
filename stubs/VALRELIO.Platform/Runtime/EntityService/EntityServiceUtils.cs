// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService), written from the product's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;

namespace VALRELIO.Runtime.EntityService
{
    /// <summary>Runs entity queries on a data source.</summary>
    public static class EntityServiceUtils
    {
        public static T SelectEntity<T>(string dataSourceName, IQuery query, IDictionary<string, object> parameters = null)
        {
            var q = (EntityQuery)query;
            return EntityStore.Select(dataSourceName, q.NewScope(), typeof(T), q.Where(), q.Sorts, 1).Cast<T>().FirstOrDefault();
        }

        public static IList<T> SelectEntityList<T>(string dataSourceName, IQuery query, IDictionary<string, object> parameters = null)
        {
            var q = (EntityQuery)query;
            return EntityStore.Select(dataSourceName, q.NewScope(), typeof(T), q.Where(), q.Sorts).Cast<T>().ToList();
        }

        /// <summary>Sets the given properties on every row of the entity's table that matches the condition.</summary>
        public static int UpdateEntity(string dataSourceName, string metadataName, Dictionary<string, object> propertyValues, Condition condition)
        {
            var info = MetadataHelper.Instance.Entity(metadataName, true);
            return EntityStore.UpdateWhere(dataSourceName, info, propertyValues, condition.Pred);
        }

        /// <summary>(Re)loads one large property (e.g. an image) of a loaded entity.</summary>
        public static void ExpandLobProperties(string dataSourceName, object entity, string propertyName)
        {
            var e = (BaseEntity)entity;
            var info = MetadataHelper.Instance.Entity(e.GetTypeName(), true);
            var prop = info.Prop(propertyName);
            var p = new Dictionary<string, object> { { "@k", EntityMapper.KeyValue(e.GetValue(info.Key.Name)) } };
            object v = DataService.Db.Scalar(dataSourceName, "SELECT " + prop.Column + " FROM " + info.Table + " WHERE " + info.Key.Column + " = @k", p);
            e.SetValue(prop.Name, EntityMapper.Convert(v, prop.Type));
        }
    }
}
