// Stand-in for the vendor server's device-config routes: each account's saved device schemes (key maps,
// strip and keycap lighting), kept per open_id, device_type, config_type, device_model and config_name.
// What is uploaded is listed back; an upload under an existing name replaces it.
using System;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RoutesDeviceConfig()
        {
            Route("v3_1/deviceConfig/uploadDeviceConfig", a =>
            {
                if (string.IsNullOrEmpty(a["open_id"])) return Fail("301", "open_id is empty");
                if (string.IsNullOrEmpty(a["config_name"])) return Fail("302", "config_name is empty");
                JObject config = new JObject
                {
                    ["open_id"] = a["open_id"],
                    ["device_type"] = a["device_type"] ?? "",
                    ["device_model"] = a["device_model"] ?? "",
                    ["config_type"] = a["config_type"] ?? "",
                    ["config_name"] = a["config_name"],
                    ["config_content"] = a["config_content"] ?? ""
                };
                Store.Put("deviceConfig", c => SameConfig(c, a) && (string)c["config_name"] == a["config_name"], config);
                return Ok();
            });
            Route("v3_1/deviceConfig/getDeviceConfigList", a =>
            {
                if (string.IsNullOrEmpty(a["open_id"])) return Fail("301", "open_id is empty");
                JArray list = new JArray(Store.List("deviceConfig").Where(c => SameConfig(c, a))
                    .Select(c => new JObject { ["config_name"] = c["config_name"], ["config_content"] = c["config_content"] }));
                return Ok(new JObject { ["device_config_list"] = list });
            });
            Route("v3_1/deviceConfig/deleteDeviceConfig", a =>
            {
                if (string.IsNullOrEmpty(a["open_id"])) return Fail("301", "open_id is empty");
                int n = Store.Delete("deviceConfig", c => SameConfig(c, a) && (string)c["config_name"] == a["config_name"]);
                return n > 0 ? Ok() : Fail("309", "no such config");
            });
        }

        /// <summary>Same account, device type and config type; the model too when the request names one.</summary>
        private static bool SameConfig(JObject c, NameValueCollection a)
        {
            return (string)c["open_id"] == a["open_id"]
                && (string)c["device_type"] == (a["device_type"] ?? "")
                && (string)c["config_type"] == (a["config_type"] ?? "")
                && (string.IsNullOrEmpty(a["device_model"]) || (string)c["device_model"] == a["device_model"]);
        }
    }
}
