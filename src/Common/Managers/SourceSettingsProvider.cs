/*
 * Fetches source settings from the service, fills in a default FAQ URL and saves the result as a
 * backup. When any step fails, it returns the backup loaded through ISourceSettingsBackupManager
 * instead. A successful fetch therefore refreshes the backup that later failures fall back on.
 */
#region

using System;
using System.Net;
using System.Reflection;
using System.Text;
using Common.Interfaces;
using log4net;
using Newtonsoft.Json;
using Calrelio.ServiceModel.Types.Api30;

#endregion

namespace Common.Managers
{
    public class SourceSettingsProvider : ISourceSettingsProvider
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string SourceSettingsRelativeUrl = "api30/getSourceSettingsData.json";

        private readonly ISourceSettingsBackupManager sourceSettingsBackupManager;

        private readonly string source;
        private readonly string apiUrl;
        private readonly string defaultFaqUrl;

        public SourceSettingsProvider(
            ISourceSettingsBackupManager sourceSettingsBackupManager,
            string source,
            string apiUrl,
            string defaultFaqUrl)
        {
            this.sourceSettingsBackupManager = sourceSettingsBackupManager;

            this.source = source;
            this.apiUrl = apiUrl;
            this.defaultFaqUrl = defaultFaqUrl;
        }

        public SourceSettingsData30 GetSourceSettings()
        {
            // Only null becomes "default"; an empty string is sent as "?source=" with no value.
            // Unlike SourceSettingsDataProvider, this class always appends the query.
            var requestSource = this.source ?? "default";
            try
            {
                SourceSettingsData30 sourceSettingsData;
                var uri = new Uri(new Uri(this.apiUrl), SourceSettingsRelativeUrl + "?source=" + requestSource);
                using (var webClient = new WebClient { Encoding = Encoding.UTF8 })
                {
                    var sourceSettingsString = webClient.DownloadString(uri.AbsoluteUri);
                    sourceSettingsData = JsonConvert.DeserializeObject<SourceSettingsData30>(sourceSettingsString);
                }

                // A null deserialization result throws here, so it also ends in the backup path.
                if (sourceSettingsData.FaqUrl == null)
                {
                    sourceSettingsData.FaqUrl = this.defaultFaqUrl;
                }

                // A failed save also lands in the catch, which then returns the older backup
                // instead of the data just downloaded.
                sourceSettingsBackupManager.SaveToFile(sourceSettingsData);

                return sourceSettingsData;
            }
            catch (Exception e)
            {
                log.Debug("Get Source Settings request failed. Returning backed up values. " + e.Message);
                return sourceSettingsBackupManager.LoadFromFile();
            }
        }
    }
}
