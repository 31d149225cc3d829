// Stand-in for the vendor server's contest-mode routes: each account's contest games with the mouse,
// keyboard and PC settings and the assist URLs and programs saved for them. The page saves flat,
// prefixed fields (ms_lamp_bar_light, kb_change_key, pc_lamp_effect, url1, tool1_path, ...) and reads
// nested objects (ms_config_info, kb_config_info, pc_config_info, assist_url, assist_tool); this file
// maps the one to the other. A save names only the parts of the connected devices and keeps the
// others. Recommended games are the records of "contestRecommend" (the data folder's
// contestRecommend.json, none shipped): each account is given a copy of each once, which restore
// (resetContestConfig) puts back.
using System;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private static readonly string[] MsKeys = { "ms_switch", "report_rate", "dpi", "dpi_value", "lamp_bar_light", "lamp_bar_content", "change_key", "change_key_config_name" };
        private static readonly string[] KbKeys = { "kb_switch", "polling_rate", "repeat_speed", "conflict_mode", "ban_keys", "lamp_bar_light", "lamp_bar_config_name", "lamp_bar_content", "keycap_light", "keycap_light_config_name", "keycap_content", "change_key", "change_key_config_name" };
        private static readonly string[] PcKeys = { "pc_switch", "lamp_effect" };

        private void RoutesContest()
        {
            Route("v3_1/contest/getContestModeList", a =>
            {
                if (string.IsNullOrEmpty(a["open_id"])) return Fail("301", "open_id is empty");
                GiveRecommended(a["open_id"]);
                JArray list = new JArray(Store.List("contest").Where(c => (string)c["open_id"] == a["open_id"])
                    .OrderByDescending(c => (int)c["cm_id"])
                    .Select(c => new JObject { ["cm_id"] = c["cm_id"], ["recommend_cm_id"] = c["recommend_cm_id"], ["game_name"] = c["game_name"], ["game_type"] = c["game_type"] }));
                return Ok(new JObject { ["contest_mode_list"] = list });
            });
            Route("v3_1/contest/getContestInfo", a =>
            {
                JObject game = FindContest(a);
                return game == null ? Fail("309", "no such contest mode") : Ok(ContestInfo(game, a));
            });
            Route("v3_1/contest/resetContestConfig", a =>
            {
                JObject game = FindContest(a);
                if (game == null) return Fail("309", "no such contest mode");
                JObject preset = Store.Find("contestRecommend", r => (string)r["recommend_cm_id"] == (string)game["recommend_cm_id"]);
                if (preset == null) return Fail("310", "no recommended settings");
                foreach (string part in new[] { "game_name", "ms_config_info", "kb_config_info", "pc_config_info", "assist_url", "assist_tool" })
                    game[part] = preset[part] == null ? null : preset[part].DeepClone();
                Store.Put("contest", c => SameContest(c, a), game);
                return Ok(ContestInfo(game, a));
            });
            Route("v3_1/contest/saveContestInfo", a =>
            {
                if (string.IsNullOrEmpty(a["open_id"])) return Fail("301", "open_id is empty");
                JObject game;
                if (ParseInt(a["cm_id"]) <= 0)
                {
                    if (string.IsNullOrEmpty(a["game_name"])) return Fail("302", "game_name is empty");
                    game = new JObject { ["open_id"] = a["open_id"], ["cm_id"] = NextContestId(), ["recommend_cm_id"] = 0, ["game_name"] = a["game_name"], ["game_type"] = 4 };
                }
                else
                {
                    game = FindContest(a);
                    if (game == null) return Fail("309", "no such contest mode");
                    if (a["game_name"] != null)
                    {
                        if (a["game_name"].Length == 0) return Fail("302", "game_name is empty");
                        game["game_name"] = a["game_name"];
                    }
                }
                if (a["ms_device_model"] != null)
                    game["ms_config_info"] = SavedPart(game["ms_config_info"], a["ms_device_model"], MsKeys, a, k => k == "ms_switch" ? k : k == "report_rate" || k == "dpi" ? k : "ms_" + k);
                if (a["kb_device_model"] != null)
                    game["kb_config_info"] = SavedPart(game["kb_config_info"], a["kb_device_model"], KbKeys, a, k => k.StartsWith("lamp_bar_") || k == "change_key" || k == "change_key_config_name" ? "kb_" + k : k);
                if (a["pc_device_model"] != null)
                    game["pc_config_info"] = SavedPart(game["pc_config_info"], a["pc_device_model"], PcKeys, a, k => k == "lamp_effect" ? "pc_lamp_effect" : k);
                if (a["url1"] != null)
                    game["assist_url"] = new JObject { ["url1"] = a["url1"], ["url2"] = a["url2"] ?? "", ["url3"] = a["url3"] ?? "" };
                if (a["tool1_path"] != null)
                    game["assist_tool"] = new JObject(Enumerable.Range(1, 3).Select(i => new JProperty("tool" + i, new JObject { ["path"] = a["tool" + i + "_path"] ?? "", ["select"] = a["tool" + i + "_select"] ?? "1" })));
                int id = (int)game["cm_id"];
                Store.Put("contest", c => (string)c["open_id"] == a["open_id"] && (int)c["cm_id"] == id, game);
                return Ok(new JObject { ["cm_id"] = id });
            });
            Route("v3_1/contest/deleteContestMode", a =>
            {
                if (string.IsNullOrEmpty(a["open_id"])) return Fail("301", "open_id is empty");
                return Store.Delete("contest", c => SameContest(c, a)) > 0 ? Ok() : Fail("309", "no such contest mode");
            });
        }

        private static int ParseInt(string s)
        {
            int n;
            return int.TryParse(s, out n) ? n : 0;
        }

        private static bool SameContest(JObject c, NameValueCollection a)
        {
            return (string)c["open_id"] == a["open_id"] && (int)c["cm_id"] == ParseInt(a["cm_id"]);
        }

        private JObject FindContest(NameValueCollection a)
        {
            return string.IsNullOrEmpty(a["open_id"]) ? null : Store.Find("contest", c => SameContest(c, a));
        }

        private int NextContestId()
        {
            return Store.List("contest").Select(c => (int)c["cm_id"]).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>Each recommended game is copied to the account once; a copy the account deletes stays deleted.</summary>
        private void GiveRecommended(string openId)
        {
            foreach (JObject preset in Store.List("contestRecommend"))
            {
                string rid = (string)preset["recommend_cm_id"];
                if (Store.Find("contestGiven", g => (string)g["open_id"] == openId && (string)g["recommend_cm_id"] == rid) != null) continue;
                Store.Add("contestGiven", new JObject { ["open_id"] = openId, ["recommend_cm_id"] = rid });
                JObject game = (JObject)preset.DeepClone();
                game["open_id"] = openId;
                game["cm_id"] = NextContestId();
                Store.Add("contest", game);
            }
        }

        /// <summary>
        /// A device part as the page saves it: its fields taken from the request (the request's name of each
        /// key is given by field), the content the page never sends (DPI value, colours) kept from before.
        /// </summary>
        private static JObject SavedPart(JToken old, string model, string[] keys, NameValueCollection a, Func<string, string> field)
        {
            JObject part = new JObject { ["model"] = model };
            foreach (string k in keys)
                part[k] = a[field(k)] ?? (old is JObject && (k.EndsWith("_content") || k == "dpi_value") ? (string)old[k] : null) ?? "";
            return part;
        }

        /// <summary>
        /// The reply of getContestInfo: each device part of the model the request names (a recommended
        /// part fits every model), with every key present; null for a part there is none of.
        /// </summary>
        private static JObject ContestInfo(JObject game, NameValueCollection a)
        {
            return new JObject
            {
                ["game_name"] = game["game_name"],
                ["ms_config_info"] = Part(game["ms_config_info"], a["ms_device_model"], MsKeys),
                ["kb_config_info"] = Part(game["kb_config_info"], a["kb_device_model"], KbKeys),
                ["pc_config_info"] = Part(game["pc_config_info"], a["pc_device_model"], PcKeys),
                ["assist_url"] = game["assist_url"] is JObject ? game["assist_url"] : null,
                ["assist_tool"] = game["assist_tool"] is JObject ? game["assist_tool"] : null
            };
        }

        private static JToken Part(JToken stored, string model, string[] keys)
        {
            JObject part = stored as JObject;
            if (part == null || string.IsNullOrEmpty(model) || (!string.IsNullOrEmpty((string)part["model"]) && (string)part["model"] != model)) return null;
            return new JObject(keys.Select(k => new JProperty(k, (string)part[k] ?? "")));
        }
    }
}
