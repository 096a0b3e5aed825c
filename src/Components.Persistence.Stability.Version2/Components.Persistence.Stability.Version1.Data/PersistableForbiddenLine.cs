/*
 * A labelled segment from Start to End; unset points default to (0, 0).
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableForbiddenLine
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistablePoint Start { get; set; }
        public PersistablePoint End { get; set; }
    }
}
