/*
 * Newtonsoft.Json converter that writes TimeSpan values as XML Schema duration text and reads them
 * back the same way; for example, 1 hour 30 minutes is written as PT1H30M.
 */
using Newtonsoft.Json;
using System;
using System.Xml;

namespace prilaZa.Time.UI.Services
{
    public class JsonTimeSpanConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TimeSpan);
        }

        public override bool CanRead { get { return true; } }

        public override bool CanWrite { get { return true; } }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (objectType != typeof(TimeSpan))
                throw new ArgumentException();
            var timeString = reader.Value as string;
            // A JSON null or any non-string token yields null rather than a TimeSpan.
            if (timeString == null)
                return null;
            return XmlConvert.ToTimeSpan(timeString);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var timeSpan = (TimeSpan)value;
            writer.WriteValue(XmlConvert.ToString(timeSpan));
        }
    }
}
