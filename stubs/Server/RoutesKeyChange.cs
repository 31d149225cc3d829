// Stand-in for the vendor server's key-map routes of the KB600 key page (reached through its request
// proxy): ExportKeyChange keeps an account's key map under its keyboard and name, GetKeyChange lists
// the account's maps of a keyboard, GetMacro gives back a macro the account uploaded. Replies are
// {rc, data}; rc "0" is success, "1" means not found. The KB600 lighting page's key-lighting themes:
// setkeyboardlabtheme keeps an account's theme under its name and keyboard ({status, message}).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RoutesKeyChange()
        {
            Route("ExportKeyChange", a =>
            {
                if (string.IsNullOrEmpty(a["openid"]) || string.IsNullOrEmpty(a["name"])) return Rc("2", "openid and name are needed");
                JObject map = new JObject { ["openid"] = a["openid"], ["kb"] = a["kb"] ?? "", ["name"] = a["name"], ["data"] = a["data"] ?? "" };
                Store.Put("keyChanges", m => (string)m["openid"] == a["openid"] && (string)m["kb"] == (a["kb"] ?? "") && (string)m["name"] == a["name"], map);
                return Rc("0", "");
            });
            Route("GetKeyChange", a =>
            {
                JArray list = new JArray(Store.List("keyChanges").Where(m => (string)m["openid"] == a["openid"] && (string)m["kb"] == (a["kb"] ?? ""))
                    .Select(m => new JObject { ["name"] = m["name"], ["data"] = m["data"] }));
                return new JObject { ["rc"] = "0", ["data"] = list };
            });
            Route("GetMacro", a =>
            {
                JObject macro = Store.Find("macros", m => (string)m["open_id"] == a["openid"] && (string)m["macroName"] == a["name"]);
                return macro == null ? Rc("1", "macro does not exist") : Rc("0", (string)macro["macro_content"]);
            });
            Route("setkeyboardlabtheme", a =>
            {
                if (string.IsNullOrEmpty(a["lab_user_id"]) || string.IsNullOrEmpty(a["lab_theme_name"]))
                    return new JObject { ["status"] = "1", ["message"] = "lab_user_id and lab_theme_name are needed" };
                JObject theme = new JObject { ["lab_user_id"] = a["lab_user_id"], ["lab_theme_name"] = a["lab_theme_name"], ["lab_theme_config"] = a["lab_theme_config"] ?? "", ["lab_meta_data_type"] = a["lab_meta_data_type"] ?? "" };
                Store.Put("keyboardThemes", t => (string)t["lab_user_id"] == a["lab_user_id"] && (string)t["lab_meta_data_type"] == (a["lab_meta_data_type"] ?? "") && (string)t["lab_theme_name"] == a["lab_theme_name"], theme);
                return new JObject { ["status"] = "0", ["message"] = "ok" };
            });
        }

        private static JObject Rc(string rc, string data)
        {
            return new JObject { ["rc"] = rc, ["data"] = data };
        }
    }
}
