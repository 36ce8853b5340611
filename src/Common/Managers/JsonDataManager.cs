/*
 * Loads and saves one TData object as JSON at a fixed path, doing all file access through
 * IFileSystemManager. Every value LoadFromFile returns passes through Normalize, so subclasses
 * choose the fallback in one place. Errors in either direction go to HandleException, which throws
 * or only logs according to throwOnError. When it is false, a failed load yields the fallback and
 * a failed save yields false.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Common.Interfaces;
using log4net;
using Newtonsoft.Json;

namespace Common.Managers
{
    public class JsonDataManager<TData> : IJsonDataManager<TData> where TData : class, new()
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected readonly string filePath;
        protected readonly IFileSystemManager fileSystemManager;

        private readonly bool throwOnError;

        public JsonDataManager(string filePath, IFileSystemManager fileSystemManager = null, bool throwOnError = true)
        {
            this.filePath = filePath;
            this.fileSystemManager = fileSystemManager ?? new FileSystemManager();
            this.throwOnError = throwOnError;
        }

        public TData LoadFromFile()
        {
            // A missing file is not an error, even with throwOnError set: it is only logged and
            // the fallback is returned.
            if (!fileSystemManager.FileExists(filePath))
            {
                log.Debug($"File not found, default data will be used. Path: '{filePath}'.");
                return Normalize(null);
            }

            try
            {
                log.Debug($"Reading data: '{filePath}'.");

                string content;
                using (Stream stream = fileSystemManager.FileOpenRead(filePath))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        content = reader.ReadToEnd();
                    }
                }

                // Malformed JSON throws into the catch below. A file holding just null yields null
                // here, which Normalize replaces.
                TData data = JsonConvert.DeserializeObject<TData>(content);

                return Normalize(data);
            }
            catch (Exception ex)
            {
                HandleException(
                    $"Unable to read data from: '{filePath}'.",
                    m => new Exception(m, ex)
                    );

                return Normalize(null);
            }
        }

        public bool SaveToFile(TData data)
        {
            try
            {
                log.Debug($"Writing file to: '{filePath}'.");

                var content = JsonConvert.SerializeObject(data);
                var fileInfo = new FileInfo(filePath);
                fileSystemManager.CreateDirectory(fileInfo.Directory.FullName);

                using (Stream stream = fileSystemManager.FileOpenWrite(filePath))
                {
                    // FileOpenWrite discards earlier content. Encoding.UTF8 makes the writer emit
                    // a byte-order mark, which the StreamReader in LoadFromFile recognises.
                    using (var writer = new StreamWriter(stream, Encoding.UTF8))
                    {
                        writer.Write(content);
                        writer.Flush();

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(
                    $"Unable to write data to: '{filePath}'.",
                    m => new Exception(m, ex)
                    );

                return false;
            }
        }

        protected virtual TData Normalize(TData data)
        {
            return data ?? new TData();
        }

        /// <summary>
        /// The factory keeps the original error as the inner exception. The message is logged at
        /// error level only when the exception is thrown, and at debug level otherwise.
        /// </summary>
        private void HandleException(string errorMessage, Func<string, Exception> exceptionFactory)
        {
            if (throwOnError)
            {
                log.Error(errorMessage);
                throw exceptionFactory(errorMessage);
            }

            log.Debug(errorMessage);
        }
    }
}
