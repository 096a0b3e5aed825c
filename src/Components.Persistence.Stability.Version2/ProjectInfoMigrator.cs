/*
 * Converts a version-1 project-info record into the version-2 persistable type by copying each
 * field across unchanged; the two types carry the same set of fields, so no value is derived or
 * defaulted.
 */
using Components.Persistence.Stability.Version1.Data;
using PersistableProjectInfo = Components.Persistence.Stability.Version2.Data.PersistableProjectInfo;
namespace Components.Persistence.Stability.Version2;

internal static class ProjectInfoMigrator
{
    public static PersistableProjectInfo MigrateProjectInfo(Version1.Data.PersistableProjectInfo persistableProjectInfo)
    {
        // A missing project-info record stays missing: null input gives null output rather than an
        // empty version-2 record.
        if (persistableProjectInfo == null)
        {
            return null;
        }

        return new PersistableProjectInfo
        {
            Path = persistableProjectInfo.Path,
            Project = persistableProjectInfo.Project,
            CrossSection = persistableProjectInfo.CrossSection,
            Remarks = persistableProjectInfo.Remarks,
            Analyst = persistableProjectInfo.Analyst,
            LastModifier = persistableProjectInfo.LastModifier,
            Date = persistableProjectInfo.Date,
            LastModified = persistableProjectInfo.LastModified,
            Created = persistableProjectInfo.Created,
            ApplicationCreated = persistableProjectInfo.ApplicationCreated,
            ApplicationModified = persistableProjectInfo.ApplicationModified,
            IsDataValidated = persistableProjectInfo.IsDataValidated
        };
    }
}
