// Stand-in for the vendor's macro cloud routes: a macro uploaded under an account's open_id and a
// name is what getMacroInfo returns for that open_id and name.
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RoutesMacro()
        {
            Route("v3_1/macro/uploadMacro", a =>
            {
                string openId = a["open_id"] ?? "", name = a["macroName"] ?? "";
                Store.Put("macros", m => (string)m["open_id"] == openId && (string)m["macroName"] == name,
                    new JObject { ["open_id"] = openId, ["macroName"] = name, ["macro_content"] = a["keyMacro"] ?? "", ["chara_image"] = a["chara_image"] ?? "" });
                return Ok();
            });
            Route("v3_1/macro/getMacroInfo", a =>
            {
                JObject macro = Store.Find("macros", m => (string)m["open_id"] == a["open_id"] && (string)m["macroName"] == a["macroName"]);
                if (macro == null) return Fail("309", "macro does not exist");
                return Ok(new JObject { ["macro_content"] = macro["macro_content"], ["chara_image"] = macro["chara_image"] });
            });
        }
    }
}
