// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Parameter), written from the product's calls.
// Second copy of the marker attributes: the generated service files use them
// without importing VALRELIO.Runtime.Core.Loaders.
using System;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Runtime.Biz.Parameter
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class BusinessAttribute : Attribute
    {
        public BusinessAttribute(string metadataName, MetadataRuntimeType runtimeType) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class GeneratedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(string version) { }
    }
}
