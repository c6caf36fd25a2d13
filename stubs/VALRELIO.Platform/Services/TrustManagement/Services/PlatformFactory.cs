// Stand-in for the VALRELIO platform (VALRELIO.Services.TrustManagement.Services), written from the product's calls.
// The trust-platform registry is configured by the host: PlatformFactory.Current and TrustCenterPlatformID.
using System.Collections.Generic;

namespace VALRELIO.Services.TrustManagement.Services
{
    public static class PlatformFactory
    {
        /// <summary>This platform's account in the trust centre; null when not connected (set by the host).</summary>
        public static TrustPlatform Current { get; set; }

        /// <summary>For the host: id of the trust-centre platform returned by GetTrustCenterPlatformID.</summary>
        public static long TrustCenterPlatformID { get; set; }

        public static long GetTrustCenterPlatformID() { return TrustCenterPlatformID; }
    }

    public class TrustPlatform
    {
        public TrustPlatform() { PlatRelationList = new List<PlatformRelation>(); }

        /// <summary>For the host: this platform's id in the trust centre (the bus stamps it on the messages sent).</summary>
        public long PlatformkeyID { get; set; }

        /// <summary>Platforms linked to this one.</summary>
        public List<PlatformRelation> PlatRelationList { get; set; }
    }

    public class PlatformRelation
    {
        public long PlatformkeyID { get; set; }
    }
}
