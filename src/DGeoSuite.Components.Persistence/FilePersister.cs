using System;
using System.IO;
using DGeoSuite.Common;
using DGeoSuite.Common.Properties;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// Class which contains common functionality for storing and opening files.
    /// </summary>
    public abstract class FilePersister
    {
        /// <summary>
        /// Set by any failing step of PersistToFile and checked after each step, so a failure stops
        /// the save before the target is touched and before success is logged.
        /// </summary>
        private bool error;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilePersister"/> class.
        /// </summary>
        /// <param name="logger">Logger for logging feedback.</param>
        /// <exception cref="ArgumentNullException">Thrown when input argument(s) are <c>null</c>.</exception>
        protected FilePersister(ILogger logger)
        {
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Gets the logger for logging.
        /// </summary>
        protected ILogger Logger { get; }

        /// <summary>
        /// Determines whether the reader can migrate the file.
        /// </summary>
        /// <typeparam name="T">The entity read by the reader.</typeparam>
        /// <param name="reader">The reader.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns>True when file path not null and reader can migrate file at path. Otherwise, false.</returns>
        protected bool ShouldMigrate<T>(IPersistableReader<T> reader, string filePath)
        {
            // A null path means there is nothing to migrate. Only StorageException is logged here;
            // any other exception reaches the caller.
            if (null == filePath)
            {
                return false;
            }

            try
            {
                return reader.ShouldMigrate(filePath);
            }
            catch (StorageException exception)
            {
                Logger.Error(Resources.FilePersister_OpenFile_Unsuccessful + Environment.NewLine +
                             GetExceptionMessage(exception));
            }

            return false;
        }

        /// <summary>
        /// Migrates to latest format (if needed) for supported data types.
        /// </summary>
        /// <returns>True if migration succeeded for supported migration cases. Otherwise false.</returns>
        protected bool Migrate(Func<bool> migrateAction)
        {
            try
            {
                // Every exception from the action is logged and turned into false, so a failed
                // migration never reaches the caller as an exception.
                return migrateAction();
            }
            catch (Exception exception)
            {
                Logger.Error(Resources.FilePersister_Migrate_Unsuccessful + Environment.NewLine +
                             GetExceptionMessage(exception));
            }

            return false;
        }

        /// <summary>
        /// Opens a project from a file, if a filepath is specified.
        /// </summary>
        /// <typeparam name="T">The type of the data to read from.</typeparam>
        /// <param name="reader">The persistable reader containing the logic required to read the file.</param>
        /// <param name="filePath">The file path of the file to read the project.</param>
        /// <exception cref="InvalidOperationException">Thrown when <c>filePath</c> is invalid.</exception>
        /// <exception cref="InvalidFileException">Thrown when an invalid file is read.</exception>
        /// <exception cref="CouldNotConnectException">Thrown when no connection could be made.</exception>
        protected T? OpenFromFile<T>(IPersistableReader<T> reader, string? filePath)
        {
            // Success is logged only after Read returns. A StorageException is logged and gives
            // default; other exceptions reach the caller.
            if (null == filePath)
            {
                return default(T);
            }

            try
            {
                reader.Read(filePath);
                Logger.Success(Resources.FilePersister_OpenFile_Successful);
                return reader.Data;
            }
            catch (StorageException exception)
            {
                Logger.Error(Resources.FilePersister_OpenFile_Unsuccessful + Environment.NewLine +
                             GetExceptionMessage(exception));
            }

            return default(T);
        }

        /// <summary>
        /// Persists a project to a file, if a filepath is specified.
        /// </summary>
        /// <param name="persisterCreator">The persister creator, which creates a persister on the given file path when
        /// executed.</param>
        /// <param name="filePath">The file path of the file to write the project to.</param>
        protected void PersistToFile(IPersisterCreator persisterCreator, string? filePath)
        {
            if (null == filePath)
            {
                return;
            }

            // Reset on every save, so an earlier failed save does not block a later one.
            error = false;
            string temporaryTarget = GetTemporaryTarget(filePath);
            // A temporary file left by an earlier save is removed first. If that fails, the save
            // stops with the target unchanged.
            DeleteExistingTemporaryFile(temporaryTarget);
            if (error)
            {
                return;
            }

            try
            {
                // The project is written to the temporary path, so the existing target stays
                // intact when writing fails.
                SaveProjectToFile(persisterCreator, temporaryTarget);
            }
            catch (StorageException exception)
            {
                Logger.Error(Resources.FilePersister_SaveFile_Unsuccessful + Environment.NewLine +
                             GetExceptionMessage(exception));
                error = true;
            }

            if (error)
            {
                return;
            }

            // Only a completely written temporary file replaces the target.
            MoveTemporaryToTarget(temporaryTarget, filePath);
            if (error)
            {
                return;
            }

            Logger.Success(Resources.FilePersister_SaveFile_Successful);
        }

        private static string GetExceptionMessage(Exception exception)
        {
            // A StorageException wraps the cause, so the inner message and stack trace are shown
            // when present.
            Exception inner = exception.InnerException ?? exception;
            return inner.Message + Environment.NewLine + inner.StackTrace;
        }

        private static string GetTemporaryTarget(string filePath)
        {
            // Example: "project.stix" gives "project.stix.tmp".
            return filePath + ".tmp";
        }

        private void MoveTemporaryToTarget(string temporaryTarget, string filePath)
        {
            try
            {
                MoveOrReplace(temporaryTarget, filePath);
                // After a successful move or replace the temporary path is normally gone, and
                // deleting a missing file does not throw. A failed delete still sets error, so no
                // success is logged even though the target has been written.
                DeleteTemporaryFile(temporaryTarget);
            }
            catch (IOException exception)
            {
                Logger.Error(string.Format(Resources.FilePersister_MoveTemporaryToTarget_IO_exception, temporaryTarget,
                    exception));
                error = true;
            }
            catch (UnauthorizedAccessException exception)
            {
                Logger.Error(string.Format(Resources.FilePersister_MoveTemporaryToTarget_Unauthorized, exception));
                error = true;
            }
        }

        private void DeleteExistingTemporaryFile(string temporaryTarget)
        {
            // File.Exists is false for a directory at this path, so such a directory is not
            // deleted here.
            if (File.Exists(temporaryTarget))
            {
                DeleteTemporaryFile(temporaryTarget);
            }
        }

        private void DeleteTemporaryFile(string filePath)
        {
            try
            {
                File.Delete(filePath);
            }
            catch (SystemException)
            {
                Logger.Error(Resources.FilePersister_SaveFile_Could_not_delete_temporary_target);
                error = true;
            }
        }

        private static void MoveOrReplace(string temporaryTarget, string filePath)
        {
            if (File.Exists(filePath))
            {
                // File.Move throws when the destination exists, so an existing target is replaced
                // instead. A null backup path means no backup copy is kept.
                File.Replace(temporaryTarget, filePath, null);
            }
            else
            {
                File.Move(temporaryTarget, filePath);
            }
        }

        private static void SaveProjectToFile(IPersisterCreator persisterCreator, string filePath)
        {
            // Disposing the persister completes the write before the file is moved over the
            // target.
            using (IPersister persister = persisterCreator.Create(filePath))
            {
                persister.Persist();
            }
        }
    }
}
