/*
 * Wraps Newtonsoft JsonConvert for the pairing services and logs any JsonException under the name
 * of the calling method. After logging, Parse rethrows the exception, TryParse returns the type's
 * default value, and ConvertObjectToJson returns null.
 */
using Torrito.Logging;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace Torrito.Appliances.Services.Pairing
{
    public class PairingJsonService
    {
        public T Parse<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException jex)
            {
                LogException(jex);
                // The exception is rethrown after logging, so callers of Parse, such as
                // GetUpdateInformation, receive JsonException when the input is malformed.
                throw jex;
            }
        }

        public T TryParse<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException jex)
            {
                LogException(jex);
                // For reference types this is null, which callers handle with ?. or pass on as a
                // failed result list.
                return default;
            }
        }

        public string ConvertObjectToJson(object convertableObject, bool withNullValues = false)
        {
            try
            {
                if (withNullValues)
                {
                    return JsonConvert.SerializeObject(convertableObject);
                }
                else
                {
                    // By default, properties whose value is null are left out of the output;
                    // passing withNullValues as true writes them as explicit nulls.
                    return JsonConvert.SerializeObject(convertableObject, new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    });
                }
            }
            catch (JsonException jex)
            {
                LogException(jex);
            }

            return null;
        }

        void LogException(Exception jex, [CallerMemberName] string callerName = null)
        {
            // CallerMemberName supplies the name of the public method that failed, so the log line
            // reads "Method : message" under this type's full name.
            LogService.Instance.Error(this.GetType().FullName, $"{callerName} : {jex.Message}");
        }
    }
}
