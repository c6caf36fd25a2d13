// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Core.Loaders), written from the product's calls.
using System;

namespace VALRELIO.Runtime.Core.Loaders
{
    /// <summary>Kind of metadata object named by [Business]: the union of the spellings the product uses.</summary>
    public enum MetadataRuntimeType
    {
        Default = 0, Entity = 1, Service = 2, Business = 3, Biz = 4, EntityService = 5, Enum = 6,
        Abstract, BusinessService, BusinessType, CSharp, Customized, DEFINITION, DataBinder, Dynamic, ENUM, Embed,
        EntityEnum, EntityInterface, Extend, Flat, FullStack, Generated, INSTANCE, Jammy, Java, Normal, PERSISTENT,
        Provider, RELATION, SQLEntity, Static, System
    }

    /// <summary>Binds a class or interface to its metadata name; TypeCatalog reads its first argument.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class BusinessAttribute : Attribute
    {
        public BusinessAttribute(string metadataName) { }

        public BusinessAttribute(string metadataName, MetadataRuntimeType runtimeType) { }
    }

    /// <summary>Marker on generated code.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class GeneratedAttribute : Attribute
    {
    }

    /// <summary>Code-generator version marker.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(string version) { }
    }
}
