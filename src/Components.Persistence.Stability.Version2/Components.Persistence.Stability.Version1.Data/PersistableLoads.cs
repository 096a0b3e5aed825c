/*
 * All loads for one id: layer loads, uniform loads, line loads and trees in four get-only lists
 * created empty, plus an earthquake that may be null. Code adds to these lists rather than
 * assigning new ones.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableLoads
    {
        public string Id { get; set; }
        public List<PersistableLayerLoad> LayerLoads { get; } = new List<PersistableLayerLoad>();
        public List<PersistableUniformLoad> UniformLoads { get; } = new List<PersistableUniformLoad>();
        public List<PersistableLineLoad> LineLoads { get; } = new List<PersistableLineLoad>();
        public List<PersistableTree> Trees { get; } = new List<PersistableTree>();
        public PersistableEarthquake Earthquake { get; set; }
    }
}
