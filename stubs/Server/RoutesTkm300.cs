// Stand-in for the vendor server's routes behind the TKM300 game mode page: an account's profiles
// ("profiles": openid, ProfileName, ProfileContent), its game configs ("gameConfigs": openid, gind,
// sind and the config's fields), the key-light and key-change files it uploaded as device configs
// (the "deviceConfig" records of keyboards, device_type 2, config_type 3 and 1) and the macros it
// keeps for the keyboard ("tkm300Macros": uid, id). What is stored is what is listed and read back.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RoutesTkm300()
        {
            Route("Profile/GetOpenIdProfile", a => new JObject
            {
                ["Profile"] = new JArray(Store.List("profiles").Where(p => (string)p["openid"] == a["openid"])
                    .Select(p => new JObject { ["ProfileName"] = p["ProfileName"], ["ProfileContent"] = p["ProfileContent"] }))
            });
            Route("GameConfigShow", a =>
            {
                JObject config = Store.Find("gameConfigs", c => (string)c["openid"] == a["openid"] && (string)c["gind"] == a["gind"] && (string)c["sind"] == a["sind"]);
                if (config == null) return new JObject { ["icode"] = "404" };
                JObject reply = new JObject(config);
                reply["icode"] = "200";
                return reply;
            });
            Route("KeyFileRead", a => DeviceFile(a["openid"], a["areg"], "3", a["line"]));
            Route("KMChangeFileRead", a => DeviceFile(a["openid"], a["areg"], "1", a["line"]));
            Route("DelMacro", a =>
            {
                string id = MacroId(a["data"]);
                JObject macro = Store.Find("tkm300Macros", m => (string)m["uid"] == a["uid"] && (string)m["id"] == id);
                if (macro == null || id == null) return new JObject { ["status"] = "0", ["msg"] = "macro does not exist" };
                Store.Delete("tkm300Macros", m => (string)m["uid"] == a["uid"] && (string)m["id"] == id);
                JObject reply = new JObject(macro);
                reply["status"] = "1";
                return reply;
            });
            Route("SetMacroToKeyboard", a =>
            {
                string id = MacroId(a["data"]);
                if (string.IsNullOrEmpty(a["uid"]) || id == null) return new JObject { ["status"] = "0", ["msg"] = "uid or id is empty" };
                Store.Put("tkm300Macros", m => (string)m["uid"] == a["uid"] && (string)m["id"] == id, new JObject { ["uid"] = a["uid"], ["id"] = id });
                return new JObject { ["status"] = "1", ["msg"] = "ok" };
            });
        }

        /// <summary>A keyboard's device config of this type and name, as a file: its name and raw data.</summary>
        private JObject DeviceFile(string openId, string model, string configType, string name)
        {
            JObject config = Store.Find("deviceConfig", c => (string)c["open_id"] == openId && (string)c["device_type"] == "2"
                && (string)c["config_type"] == configType && (string)c["device_model"] == model && (string)c["config_name"] == name);
            if (config == null) return new JObject { ["icode"] = "404" };
            return new JObject { ["icode"] = "200", ["name"] = config["config_name"], ["rawdata"] = config["config_content"] };
        }

        /// <summary>The id of a {"id": n} data field, quoted or not; null when there is none.</summary>
        private static string MacroId(string data)
        {
            try
            {
                JToken id = JObject.Parse(data ?? "")["id"];
                return id == null ? null : id.ToString();
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return null;
            }
        }
    }
}
