namespace DeviceManage
{
    /// <summary>
    /// 加密字符串表不在仓库中。这里只回答占位符，不是原文：
    /// 数字编号回答 "#" + 编号，字符串键回答键本身。
    /// </summary>
    public static class HiddenString
    {
        /// <summary>
        /// Each id maps to "#" followed by its decimal digits, so Get(42) gives "#42" and Get(-5)
        /// gives "#-5"; different ids never give the same text.
        /// </summary>
        public static string Get(int id)
        {
            return "#" + id;
        }

        /// <summary>
        /// The key comes back unchanged, null included.
        /// </summary>
        public static string Get(string key)
        {
            return key;
        }

        /// <summary>
        /// 编号写在前面的调用：12345.DecryptString()
        /// </summary>
        public static string DecryptString(this int id)
        {
            return Get(id);
        }
    }

    /// <summary>
    /// StringPool, StringDecodeUtils, StringsLib, Strings and the classes in the namespaces below
    /// all forward to HiddenString.Get, so one id gives the same text whichever entry point is
    /// called.
    /// </summary>
    public static class StringPool
    {
        public static string Get(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static class StringDecodeUtils
    {
        public static string GetString(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static class StringsLib
    {
        public static string getLanguageString(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static partial class Strings
    {
        public static string ZutZEnrh0A95zfGkHlc(int id)
        {
            return HiddenString.Get(id);
        }
    }

    public static partial class AppData
    {
        public static class ContriConfigTab
        {
            public static string D4kR969r7Qlf(string key)
            {
                return HiddenString.Get(key);
            }
        }
    }
}

namespace StringProtection
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return DeviceManage.HiddenString.Get(id);
        }
    }
}

namespace al9rU6YY6RWAFAx4MyG
{
    public static class q4SYcPY3aNcTiXA77wf
    {
        public static string adJXDYGN9lC(int id)
        {
            return DeviceManage.HiddenString.Get(id);
        }
    }
}

namespace nR6YiTpsAfehKOcNI0
{
    public static class aMEl45b2a1w9WMhIr5
    {
        public static string xkEHhqYGip9(int id)
        {
            return DeviceManage.HiddenString.Get(id);
        }
    }
}

namespace DeviceManage
{
    /// <summary>
    /// GameModeTKM300 读的加密字段：每个字段的占位符是它自己的名字（case 标签要用 const）；
    /// 同名的解密方法转给 HiddenString，CustomDialog 在 DeviceManage 里经这个类调用它
    /// </summary>
    public static class al9rU6YY6RWAFAx4MyG
    {
        /// <summary>
        /// Each constant's value equals its own name, so case labels built on these fields match
        /// exactly that text; renaming a field without its value changes what a switch matches.
        /// </summary>
        public const string c3fnwerdgr = "c3fnwerdgr";
        public const string FTi9fZpberyNXnVeKhx = "FTi9fZpberyNXnVeKhx";
        public const string nfOfTA43grmVWUeA5wg = "nfOfTA43grmVWUeA5wg";
        public const string Hpjr0oZBLacSqjbq8K_ = "Hpjr0oZBLacSqjbq8K_";
        public const string pV3RuAB6dxDc1FqxnMx = "pV3RuAB6dxDc1FqxnMx";
        public const string eyBF1YbxFV39QN4C4Cv = "eyBF1YbxFV39QN4C4Cv";
        public const string hj5XIzzybiKeKBmnIo8 = "hj5XIzzybiKeKBmnIo8";
        public const string EP6UqB7NgIKH1amoGSY = "EP6UqB7NgIKH1amoGSY";
        public const string ywxjeTKcuSaikwu6ock = "ywxjeTKcuSaikwu6ock";
        public const string itMuLxrm_N_4_cudjEr = "itMuLxrm_N_4_cudjEr";
        public const string zri2CMEGET1nRLkHxRF = "zri2CMEGET1nRLkHxRF";
        public const string y_xjIw5Au7rPpCaEvHozMa = "y_xjIw5Au7rPpCaEvHozMa";
        public const string kTrjCs5REFIQgR1j2ZXNlkoZr6O = "kTrjCs5REFIQgR1j2ZXNlkoZr6O";
        public const string scPk_wpMXYMBdE2utjVEIA = "scPk_wpMXYMBdE2utjVEIA";
        public const string w0Dg2g79NlMsrOARdB0IRa = "w0Dg2g79NlMsrOARdB0IRa";
        public const string B9q1Q4NkP0iwgE_69T9 = "B9q1Q4NkP0iwgE_69T9";
        public const string lO_ScCqU8LsM9BxcF0t = "lO_ScCqU8LsM9BxcF0t";
        public const string S6WdmVoiEfUO68gHMgA2_qb = "S6WdmVoiEfUO68gHMgA2_qb";
        public const string FRkjvnxin8a6_Bb_hbC = "FRkjvnxin8a6_Bb_hbC";
        public const string Z3ANjtBZ5osHeVAkJsI = "Z3ANjtBZ5osHeVAkJsI";
        public const string VtPvj1GxDXxt67WJJ_4YJwF = "VtPvj1GxDXxt67WJJ_4YJwF";
        public const string WVqm_qP4agyvIIBqUa2oJhi = "WVqm_qP4agyvIIBqUa2oJhi";
        public const string YYgJjkWM2GqnsRFhc1w = "YYgJjkWM2GqnsRFhc1w";

        /// <summary>
        /// Gives the same text for an id as the top-level al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.
        /// </summary>
        public static class q4SYcPY3aNcTiXA77wf
        {
            public static string adJXDYGN9lC(int id)
            {
                return HiddenString.Get(id);
            }
        }
    }
}

namespace DeviceManage
{
    /// <summary>
    /// 加密字符串表的字段（KB600 灯光页）：占位符为字段名
    /// </summary>
    public static class ODpyUmPeb
    {
        public const string 线宽25 = "线宽25";
        public const string 个灯光恢复默认值吗 = "个灯光恢复默认值吗";
        public const string 恢复默认值 = "恢复默认值";
    }
}
