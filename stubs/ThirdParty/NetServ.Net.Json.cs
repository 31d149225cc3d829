// Stand-in for the NetServ.Net.Json library: the JSON value types the program reads server replies
// through. Parsing and writing are handed on to Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetServ.Net.Json
{
    public interface IJsonType
    {
        JToken ToToken();
        /// <summary>A member of an object; an array or a plain value has none and throws, as a cast to JsonObject would.</summary>
        IJsonType this[string key] { get; }
    }

    /// <summary>A JSON value that is not an object or an array; ToString gives its plain text.</summary>
    public class JsonValue : IJsonType
    {
        private readonly JValue _value;
        public JsonValue(object value) { _value = new JValue(value); }
        public JToken ToToken() { return _value; }
        public IJsonType this[string key] { get { throw new InvalidCastException("not a JSON object"); } }
        public override string ToString()
        {
            if (_value.Type == JTokenType.Null) return "null";
            if (_value.Type == JTokenType.Boolean) return (bool)_value ? "true" : "false";
            return Convert.ToString(_value.Value, CultureInfo.InvariantCulture);
        }
    }

    public class JsonObject : Dictionary<string, IJsonType>, IJsonType
    {
        public JToken ToToken()
        {
            JObject o = new JObject();
            foreach (KeyValuePair<string, IJsonType> kv in this) o[kv.Key] = kv.Value == null ? JValue.CreateNull() : kv.Value.ToToken();
            return o;
        }
        public override string ToString() { return ToToken().ToString(Formatting.None); }
    }

    public class JsonArray : Collection<IJsonType>, IJsonType
    {
        public IJsonType this[string key] { get { throw new InvalidCastException("not a JSON object"); } }
        public JToken ToToken()
        {
            JArray a = new JArray();
            foreach (IJsonType t in this) a.Add(t == null ? JValue.CreateNull() : t.ToToken());
            return a;
        }
        public override string ToString() { return ToToken().ToString(Formatting.None); }
    }

    public static class JsonParser
    {
        /// <summary>Parses JSON text into the value types above.</summary>
        public static IJsonType Parse(string text)
        {
            return FromToken(JsonConvert.DeserializeObject<JToken>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }));
        }

        private static IJsonType FromToken(JToken t)
        {
            if (t is JObject o)
            {
                JsonObject r = new JsonObject();
                foreach (JProperty p in o.Properties()) r[p.Name] = FromToken(p.Value);
                return r;
            }
            if (t is JArray a)
            {
                JsonArray r = new JsonArray();
                foreach (JToken i in a) r.Add(FromToken(i));
                return r;
            }
            return new JsonValue(((JValue)t).Value);
        }
    }
}
