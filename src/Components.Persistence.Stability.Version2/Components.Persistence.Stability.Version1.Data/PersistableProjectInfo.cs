/*
 * Project metadata: path, project and cross-section names, remarks, analyst and last modifier,
 * three timestamps, the creating and modifying applications, and a validation flag.
 */
using System;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableProjectInfo
    {
        public string Path { get; set; }
        public string Project { get; set; }
        public string CrossSection { get; set; }
        public string Remarks { get; set; }
        public string Analyst { get; set; }
        public string LastModifier { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime LastModified { get; set; }
        public DateTime Created { get; set; }
        public string ApplicationCreated { get; set; }
        public string ApplicationModified { get; set; }
        public bool IsDataValidated { get; set; }
    }
}
