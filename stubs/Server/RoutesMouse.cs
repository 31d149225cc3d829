// Stand-in for the vendor's mouse cloud route: an account's custom DPI presets for a mouse spec.
// Nothing in the program uploads them, so they are read from data/customdpis.json, one record per
// level ({open_id, mouseSpec, cdpiindex, cdpiname, cdpivalue}; mouseSpec "" for a request without
// one); the file starts absent, which serves an empty list.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private void RoutesMouse()
        {
            Route("v3_1/count/getcustomdpis", a =>
            {
                string openId = a["open_id"] ?? "", spec = a["mouseSpec"] ?? "";
                JArray dpis = new JArray(Store.List("customdpis")
                    .Where(d => (string)d["open_id"] == openId && ((string)d["mouseSpec"] ?? "") == spec)
                    .Select(d => new JObject { ["cdpiindex"] = d["cdpiindex"], ["cdpiname"] = d["cdpiname"], ["cdpivalue"] = d["cdpivalue"] }));
                return Ok(new JObject { ["dpis"] = dpis });
            });
        }
    }
}
