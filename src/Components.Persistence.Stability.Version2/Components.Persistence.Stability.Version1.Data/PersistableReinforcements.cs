/*
 * Forbidden lines, geotextiles and nails for one id, each an enumerable left null until assigned,
 * unlike the get-only lists elsewhere.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableReinforcements
    {
        public string Id { get; set; }
        public IEnumerable<PersistableForbiddenLine> ForbiddenLines { get; set; }
        public IEnumerable<PersistableGeotextile> Geotextiles { get; set; }
        public IEnumerable<PersistableNail> Nails { get; set; }
    }
}
