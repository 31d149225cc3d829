// Stand-in for the vendor server's routes behind the TKM600 game mode page. The page's game slots
// are the "black key settings" it uploads as one <black .../> element and its sibling elements
// ("gameKeySettings": blackid, uid, the keyboard's name and every attribute); an account's presets
// are the groups its settings refer to (<ref name>), and a preset lists its settings for a keyboard.
// The strip, key-light and key-map lists are the account's uploaded strip and keycap device configs
// (device_type 2, config_type 2 and 3) and the key maps the key page exported ("keyChanges").
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RoutesGameMode()
        {
            Route("users/ledmodelist", a => ModeList(a["openid"], Configs(a["openid"], a["kbtype"], "2").Select(c => ModeFile(c["config_name"], "mode_exe_file", c["config_content"]))));
            Route("users/keymodelist", a => ModeList(a["openid"], Configs(a["openid"], a["kbtype"], "3").Select(c => ModeFile(c["config_name"], "mode_exe_file", c["config_content"]))));
            Route("users/keymodechangelist", a => ModeList(a["openid"], KeyMaps(a["openid"], a["kbtype"]).Select(m => ModeFile(m["name"], "mode_exe_key", m["data"]))));
            Route("v3/setting/keyboard/preset", a => new JObject
            {
                ["r"] = "0",
                ["d"] = new JArray(Settings(a["openid"]).Select(s => (string)s["ref"]).Where(r => !string.IsNullOrEmpty(r)).Distinct()
                    .Select(r => new JObject { ["n"] = r, ["p"] = r }))
            });
            Route("v3/setting/keyboard/hotkeyv2", a => new JObject
            {
                ["r"] = "0",
                ["d"] = new JArray(Settings(a["openid"]).Where(s => (string)s["ref"] == a["n"] && (string)s["name"] == a["v"])
                    .Select(s => new JObject { ["n"] = s["line"], ["c"] = s["file_len"], ["v"] = s["blackid"] }))
            });
            Route("upadtemskblackkeysetting.action", a =>
            {
                // The body is XML, not form fields: put back together what the form parser split at '='.
                JObject setting = ParseBlack(string.Join("&", a.AllKeys.Select(k => k + "=" + a[k])));
                if (setting == null || string.IsNullOrEmpty((string)setting["uid"]) || string.IsNullOrEmpty((string)setting["line"]))
                    return new JObject { ["status"] = "0", ["message"] = "uid and name are needed" };
                // max names the setting to replace; 0 or an unknown id adds one.
                string id = (string)setting["max"];
                if (Store.Find("gameKeySettings", s => (string)s["blackid"] == id && (string)s["uid"] == (string)setting["uid"]) == null)
                    id = (Store.List("gameKeySettings").Select(s => (int)s["blackid"]).DefaultIfEmpty(0).Max() + 1).ToString();
                setting["blackid"] = id;
                Store.Put("gameKeySettings", s => (string)s["blackid"] == id, setting);
                return new JObject { ["status"] = "1", ["message"] = "ok", ["blackid"] = id };
            });
            Route("dev_setapi/getUserGameCfg/", a =>
            {
                JObject s = Setting(a["openid"], a["game_index"]);
                if (s == null) return new JObject { ["status"] = "404" };
                return new JObject
                {
                    ["status"] = "200", ["cfg_name"] = s["line"], ["game_window_name"] = s["ref"], ["time_create"] = s["num"], ["pf_name"] = s["mode"],
                    ["light_option"] = (string)s["devicever"] == "NGQ" ? "1" : "2",
                    ["audio_opt"] = string.Join(",", ((string)s["lock"] ?? "").Split(',').Select(k => Code(k, "LockScroll", "0", "LockNumber", "1", "LockCaps", "2", "LockWin", "8"))),
                    ["menu_name"] = s["long_name"], ["menu_enable"] = s["long_val"], ["show_menu"] = Code((string)s["long"], "none", "200", "detail", "2", "null", "1"), ["led_mode_name"] = s["long_name"],
                    ["led_opened_name"] = s["lick_name"], ["led_opened_enable"] = s["lick_val"], ["led_opened"] = Code((string)s["lick"], "none", "200", "detail", "2", "null", "1"), ["led_opened_value"] = s["lick_name"],
                    ["app_temperature"] = Code((string)s["double"], "none", "200", "detail", "2", "null", "1"), ["app_temperature_led"] = s["double_sw"]
                };
            });
            Route("dev_setapi/getArroundLedThemeBy_name_led_filename/", a => Theme(Configs(a["openid"], a["theme_name"], "2"), a["ledm_filename"], "led_filename", "led_file_info"));
            Route("dev_setapi/getKeyBoardLedThemeBy_name_kled_filename/", a => Theme(Configs(a["openid"], a["theme_name"], "3"), a["ledm_filename"], "led_filename", "led_file_info"));
            Route("dev_setapi/getMouseChangeThemeBy_name_led_filename/", a => Theme(KeyMaps(a["openid"], a["theme_name"])
                .Select(m => new JObject { ["config_name"] = m["name"], ["config_content"] = m["data"] }), a["led_name"], "led_name", "kled_file_url"));
            // The request key T0D100 is its path: op075 reads a setting, op071 deletes it.
            Route("T0D100", a =>
            {
                JObject s = Setting(a["lidm"], a["modeid"]);
                if (s == null) return new JObject { ["status"] = "1", ["msg"] = "no such game mode" };
                if (a["op"] == "op071")
                {
                    Store.Delete("gameKeySettings", x => (string)x["blackid"] == (string)s["blackid"]);
                    return new JObject { ["status"] = "0", ["msg"] = "ok" };
                }
                if (a["op"] != "op075") return new JObject { ["status"] = "1", ["msg"] = "unknown op" };
                return new JObject
                {
                    ["status"] = "0", ["msg"] = "ok", ["mode"] = s["line"], ["keyboard_name"] = s["ref"], ["emode"] = s["num"], ["larmod"] = s["mode"],
                    ["ymodules"] = (string)s["devicever"] == "NGQ" ? "多彩键" : "单色",
                    ["kdbgm"] = string.Join(",", ((string)s["lock"] ?? "").Split(',').Select(k => Code(k, "LockCaps", "单色", "LockNumber", "多彩键", "LockScroll", "动感背光", "LockWin", "跳跃背光"))),
                    ["valmod"] = Code((string)s["long"], "none", "0", "detail", "单色", "null", "多彩键"), ["ccmod"] = s["long_name"], ["ckc"] = s["long_val"],
                    ["vkcmod"] = Code((string)s["lick"], "none", "0", "detail", "单色", "null", "多彩键"), ["skc"] = s["lick_name"], ["kc"] = s["lick_val"],
                    ["vmod"] = Code((string)s["double"], "none", "0", "detail", "单色", "null", "多彩键"), ["ktmod"] = s["double_sw"]
                };
            });
        }

        private static JObject ModeList(string openId, IEnumerable<JObject> files)
        {
            if (string.IsNullOrEmpty(openId)) return new JObject { ["errorcode"] = "1", ["data"] = null };
            return new JObject { ["errorcode"] = "0", ["data"] = new JArray(files) };
        }

        private static JObject ModeFile(JToken name, string contentKey, JToken content)
        {
            return new JObject { ["mode_exe_filename"] = name, [contentKey] = content };
        }

        /// <summary>An account's keyboard device configs of one type for a keyboard model.</summary>
        private IEnumerable<JObject> Configs(string openId, string model, string configType)
        {
            return Store.List("deviceConfig").Where(c => (string)c["open_id"] == openId && (string)c["device_type"] == "2"
                && (string)c["config_type"] == configType && (string)c["device_model"] == model);
        }

        private IEnumerable<JObject> KeyMaps(string openId, string kb)
        {
            return Store.List("keyChanges").Where(m => (string)m["openid"] == openId && (string)m["kb"] == kb);
        }

        private IEnumerable<JObject> Settings(string openId)
        {
            return Store.List("gameKeySettings").Where(s => (string)s["uid"] == openId);
        }

        private JObject Setting(string openId, string id)
        {
            return Settings(openId).FirstOrDefault(s => (string)s["blackid"] == id);
        }

        /// <summary>A named config as a theme file: its name and its content under the keys the page reads.</summary>
        private static JObject Theme(IEnumerable<JObject> configs, string name, string nameKey, string contentKey)
        {
            JObject c = configs.FirstOrDefault(x => (string)x["config_name"] == name);
            if (c == null) return new JObject { ["status"] = "404" };
            return new JObject { ["status"] = "200", [nameKey] = c["config_name"], [contentKey] = c["config_content"] };
        }

        /// <summary>The code the page reads for a stored value: pairs of value and code; none matching gives "".</summary>
        private static string Code(string value, params string[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                if (pairs[i] == value) return pairs[i + 1];
            return "";
        }

        /// <summary>
        /// &lt;black a="..." .../&gt; and its sibling elements as one record: the black element's attributes as they are,
        /// another element's attribute as element_attribute (&lt;ref name&gt; as "ref", &lt;lock key&gt; as "lock"); the
        /// length of the text as file_len. Null when there is no black element.
        /// </summary>
        private static JObject ParseBlack(string xml)
        {
            JObject r = null;
            foreach (Match e in Regex.Matches(xml, @"<(\w+)((?:\s+\w+=""[^""]*"")*)\s*/>"))
            {
                string element = e.Groups[1].Value;
                if (element == "black") r = r ?? new JObject();
                if (r == null) continue;
                foreach (Match at in Regex.Matches(e.Groups[2].Value, @"(\w+)=""([^""]*)"""))
                {
                    string name = at.Groups[1].Value;
                    string key = element == "black" ? name : element == "ref" || element == "lock" ? element : element + "_" + name;
                    r[key] = at.Groups[2].Value;
                }
            }
            if (r != null) r["file_len"] = xml.Length.ToString();
            return r;
        }
    }
}
