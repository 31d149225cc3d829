// Stand-in for the vendor server's data routes: each account's devices with their key-press counts and
// names (uploaded, read back by serial or device id, renamed, listed), the daily input statistics, and
// the training history listed and detailed from the training sessions stored in "trainings".
using System;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        /// <summary>The fields of a stored training session that its detail returns.</summary>
        public static readonly string[] TrainingDetailFields =
        {
            "move_distance", "move_distance_detail", "total_move_count", "move_count_detail", "max_apm", "avg_apm", "apm_detail",
            "heart_rate", "avg_heart_rate", "heart_detail", "max_accele", "avg_accele", "accele_detail", "score", "rank",
            "game_mode", "real_training_time_second"
        };

        /// <summary>The fields of a stored training session that the history list returns.</summary>
        public static readonly string[] TrainingListFields =
        {
            "traning_id", "open_id", "hardware_model", "submit_time", "game_mode", "avg_apm", "avg_heart_rate", "avg_accele", "score", "move_distance", "total_move_count"
        };

        private void RoutesData()
        {
            // Adds the counts since the last upload (12 two-hour slots each) to the account's day.
            Route("v3_1/count/uploadDataStatistics", a =>
            {
                string openId = a["open_id"] ?? "", date = a["date"] ?? "";
                if (openId.Length == 0) return Fail("301", "open_id is empty");
                JObject day = Store.Find("dataStatistics", d => (string)d["open_id"] == openId && (string)d["date"] == date)
                    ?? new JObject { ["open_id"] = openId, ["date"] = date, ["key_count"] = new JArray(new int[12]), ["click_count"] = new JArray(new int[12]) };
                foreach (string field in new[] { "key_count", "click_count" })
                {
                    string[] added = (a[field] ?? "").Split(',');
                    day[field] = new JArray(((JArray)day[field]).Select((v, i) => (int)v + (i < added.Length ? ToInt(added[i]) : 0)));
                }
                Store.Put("dataStatistics", d => (string)d["open_id"] == openId && (string)d["date"] == date, day);
                return Ok();
            });

            // The first upload of a serial makes the device (its name and model are the name sent); later ones update its counts.
            Route("v3_1/device/saveKeyCount", a =>
            {
                string openId = a["open_id"] ?? "", sn = a["sn"] ?? "";
                if (openId.Length == 0 || sn.Length == 0) return Result("1", "open_id or sn is empty");
                byte[] counts;
                try { counts = Convert.FromBase64String(a["key_count"] ?? ""); }
                catch (FormatException) { return Result("1", "key_count is not Base64"); }
                JObject device = Store.Find("devices", d => (string)d["open_id"] == openId && (string)d["sn"] == sn)
                    ?? new JObject
                    {
                        ["open_id"] = openId, ["sn"] = sn, ["deviceId"] = (Store.List("devices").Count + 1).ToString(), ["device_type"] = a["device_type"] ?? "",
                        ["model"] = a["name"] ?? "", ["name"] = a["name"] ?? "", ["crazyRollCount"] = "0", ["crazyMoveInfo"] = "0"
                    };
                device["keyCountInfo"] = BitConverter.ToString(counts).Replace("-", "");
                device["crazyKeyCount"] = Enumerable.Range(0, counts.Length / 4).Sum(i => (long)BitConverter.ToUInt32(counts, i * 4)).ToString();
                Store.Put("devices", d => (string)d["open_id"] == openId && (string)d["sn"] == sn, device);
                return Result("0", "ok");
            });
            Route("v3_1/device/getDeviceBySN", a =>
            {
                JObject device = FindDevice(a);
                if (device == null) return Result("1", "no such device");
                JObject reply = Result("0", "ok");
                foreach (string field in new[] { "name", "deviceId", "model", "keyCountInfo", "crazyKeyCount", "crazyRollCount", "crazyMoveInfo" })
                    reply[field] = device[field] ?? "";
                return reply;
            });
            Route("v3_1/device/modifyDeviceName", a =>
            {
                JObject device = FindDevice(a);
                if (device == null) return Result("1", "no such device");
                if (string.IsNullOrWhiteSpace(a["name"])) return Result("2", "name is empty");
                device["name"] = a["name"].Trim();
                Store.Put("devices", d => (string)d["open_id"] == (string)device["open_id"] && (string)d["deviceId"] == (string)device["deviceId"], device);
                return Result("0", "ok");
            });
            Route("v3_1/device/getDeviceList", a =>
            {
                JArray list = new JArray(Store.List("devices")
                    .Where(d => (string)d["open_id"] == a["open_id"] && (string)d["device_type"] == a["device_type"] && (string.IsNullOrEmpty(a["model"]) || (string)d["model"] == a["model"]))
                    .Select(d => new JObject { ["deviceId"] = d["deviceId"], ["name"] = d["name"], ["model"] = d["model"] }));
                JObject reply = Result("0", "ok");
                reply["devices"] = list;
                return reply;
            });

            // One page of the account's sessions of a game mode (pageType), newest first; 002 when the page is empty.
            Route("get_history", a =>
            {
                string openId = a["openID"] ?? "";
                if (openId.Length == 0) return History("001", "openID is empty");
                int index = ToInt(a["index"]), size = ToInt(a["pageSize"]);
                if (index < 0 || size <= 0) return History("001", "bad page");
                JObject[] page = Store.List("trainings")
                    .Where(t => (string)t["open_id"] == openId && (string)t["game_mode"] == a["pageType"])
                    .OrderByDescending(t => (string)t["submit_time"], StringComparer.Ordinal)
                    .Skip(index * size).Take(size).ToArray();
                if (page.Length == 0) return History("002", "no more records");
                JObject reply = History("000", "ok");
                reply["my_trains"] = new JArray(page.Select(t => new JObject(TrainingListFields.Select(f => new JProperty(f, t[f] ?? "")))));
                return reply;
            });
            Route("get_train_detail", a =>
            {
                JObject session = Store.Find("trainings", t => (string)t["open_id"] == a["openID"] && (string)t["traning_id"] == a["trainID"]);
                if (session == null) return History("003", "no such training");
                JObject reply = History("000", "ok");
                foreach (string field in TrainingDetailFields) reply[field] = session[field] ?? "";
                return reply;
            });
        }

        /// <summary>The account's device whose serial or device id is the "sn" argument.</summary>
        private JObject FindDevice(NameValueCollection a)
        {
            string id = a["sn"] ?? "";
            return Store.Find("devices", d => (string)d["open_id"] == a["open_id"] && id.Length > 0 && ((string)d["sn"] == id || (string)d["deviceId"] == id));
        }

        private static JObject Result(string result, string message)
        {
            return new JObject { ["result"] = result, ["message"] = message };
        }

        private static JObject History(string code, string desc)
        {
            return new JObject { ["result_code"] = code, ["code_desc"] = desc };
        }

        private static int ToInt(string s)
        {
            int n;
            return int.TryParse(s, out n) ? n : 0;
        }
    }
}
