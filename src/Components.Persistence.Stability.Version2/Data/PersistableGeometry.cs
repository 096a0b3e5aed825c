/*
 * A geometry under one Id, made of the layers that form it.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableGeometry : MetaInfo
    {
        public string Id { get; set; }
        public IEnumerable<PersistableLayer> Layers { get; set; }
    }
}
