// TEMPORARY shim until issue 7 lands; not to be committed.
namespace DeviceManage
{
    public class KeyChangeTKM600
    {
        public static System.Collections.Generic.Dictionary<int, int> DicKeyFunc = new System.Collections.Generic.Dictionary<int, int>();
        public static void InitKeyDictionary() { }
        public bool LoadKeyChangeFile(string s) { return false; }
        public bool ResetKeyChange() { return true; }
    }
}
