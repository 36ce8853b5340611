/*
 * Fetches source settings JSON from a service and deserializes it. On any failure it logs at Debug
 * level and returns null.
 */
#region

using System;
using System.IO;
using System.Reflection;
using Common.Interfaces;
using log4net;
using Newtonsoft.Json;
using Calrelio.ServiceModel.Types.Api30;

#endregion

namespace Common.Managers
{
    public class SourceSettingsDataProvider : ISourceSettingsDataProvider
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string SourceSettingsRelativeUrl = "api30/getSourceSettingsData.json";

        public SourceSettingsData30 GetSourceSettings(string apiUrl, string source)
        {
            var sourceSettingsJsonContent = string.Empty;
            Uri sourceSettingsUri = null;

            try
            {
                // The relative path resolves against apiUrl by standard URI rules: a base ending
                // in "/v1/" puts it under v1, while a base ending in "/v1" replaces that segment.
                // The source query is added only when source is non-empty, and it is appended as
                // given.
                sourceSettingsUri = new Uri(new Uri(apiUrl), string.IsNullOrEmpty(source) ? SourceSettingsRelativeUrl : SourceSettingsRelativeUrl + "?source=" + source);
                using (var response = new HttpWebRequestFactory().WebRequestCreate(sourceSettingsUri.AbsoluteUri).GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            sourceSettingsJsonContent = reader.ReadToEnd();
                        }
                    }
                }

                return JsonConvert.DeserializeObject<SourceSettingsData30>(sourceSettingsJsonContent);
            }
            catch (Exception e)
            {
                // The log includes whatever JSON was read before the failure, so a deserialization
                // failure shows the body that was received.
                log.Debug("Unable to get Source Settings data. apiUrl: '" + apiUrl + "'" +
                    "source: '" + source + "'" +
                    string.Format("sourceSettingsUri: '{0}'", sourceSettingsUri) +
                    "sourceSettingsJsonContent: '" + sourceSettingsJsonContent + "'", e);
            }

            return null;
        }
    }
}
