/*
 * Supplies ContentVersion, preset to "2", to every class that derives from it.
 */
using DGeoSuite.Components.Persistence.Compatibility;

namespace Components.Persistence.Stability.Version2.Data
{
    public class MetaInfo : IMetaInfo
    {
        public string ContentVersion { get; set; } = "2";
    }
}
