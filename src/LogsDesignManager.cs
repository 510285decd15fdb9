/*
 * Formats any number of values into one colored Unity console message, turning each non-null value
 * into indented JSON through Json.NET. LogObject and LogProperty let a caller build an ad-hoc set
 * of named values, which LogObjectConverter writes as a single JSON object during that
 * serialization.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.Utilities
{
    public class Utilits
    {
        public class LogsDesignManager
        {
            /// <summary>
            /// 打印日志
            /// </summary>
            public static void Log(Color32 color, params object[] logs)
            {
                // Alpha is dropped, so Color32(255,0,0,255) gives "FF0000".
                string colorStr = ColorUtility.ToHtmlStringRGB(color);
                string printStr = "";
                // Ignoring reference loops skips self-referencing members instead of throwing.
                JsonSerializerSettings configs = new()
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    Formatting = Newtonsoft.Json.Formatting.Indented,
                    Converters = new List<JsonConverter>() {new LogObjectConverter()}
                };
                for (int i = 0; i < logs.Length; i++)
                {
                    var log = logs[i];
                    string str = log?.ToString() ?? "null";
                    Type type = log?.GetType();
                    // Strings and numbers also pass this test, so a string is logged with JSON
                    // quotes.
                    if (type != null && (type.IsClass || type.IsValueType))
                    {
                        str = JsonConvert.SerializeObject(log, configs);
                    }
                    // Each value ends with a newline, so the message keeps a trailing one.
                    str += "\n";
                    printStr += str;
                }
                // The rich-text color tag wraps the whole joined block.
                Debug.Log($"<color=#{colorStr}>{printStr}</color>");
            }
        }

        public class LogObjectConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                // Subclasses of LogObject match too.
                return typeof(LogObject).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                var logObject = (LogObject)value;
                writer.WriteStartObject();
                foreach (var property in logObject.Properties)
                {
                    writer.WritePropertyName(property.PropName);
                    // Values go through the same serializer, so nested LogObjects and the settings
                    // apply.
                    serializer.Serialize(writer, property.Value);
                }
                writer.WriteEndObject();
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // Reading back is unsupported.
                throw new NotSupportedException();
            }
        }

        public class LogProperty
        {
            public string PropName { get; set; }
            public object Value { get; set; }
        }

        public class LogObject
        {
            public List<LogProperty> Properties { get; set; } = new List<LogProperty>();
        }
    }
}
