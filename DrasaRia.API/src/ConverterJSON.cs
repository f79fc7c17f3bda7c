/*
 * Serializer settings shared by every ToJson and FromJson in these types.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace DrasaRia.API
{
    public static class ConverterJSON
    {
        /// <summary>
        /// Keys like $type or $ref are read as plain properties, strings that look like dates stay
        /// strings, and DateTime values use ISO 8601, with times that carry no zone taken as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal },
            },
        };
    }
}
