/*
 * Keeps the four slots of the live overlay, each pairing a chosen data kind with the last value
 * read for it. LoadTypes restores the kinds from the app settings, and RefreshZhiboData overwrites
 * all four values from the shared AppData.TrainingEngine. A single shared instance lives in
 * AppData.ZhiboData.
 */
namespace DeviceManage
{
    /// <summary>
    /// 悬浮窗四个数据位可显示的数据
    /// </summary>
    public enum ZhiboDataTypeEnum
    {
        KeyboardApm,
        MouseApm,
        Bpm,
        Acceleration,
        MoveCount,
        MoveDistance
    }

    /// <summary>
    /// 直播悬浮窗的四个数据位：每位显示哪种数据，以及刷新时从训练引擎取到的值
    /// </summary>
    public class ZhiboData
    {
        public ZhiboDataTypeEnum ZhiboDataType1 = ZhiboDataTypeEnum.KeyboardApm;
        public ZhiboDataTypeEnum ZhiboDataType2 = ZhiboDataTypeEnum.MouseApm;
        public ZhiboDataTypeEnum ZhiboDataType3 = ZhiboDataTypeEnum.Bpm;
        public ZhiboDataTypeEnum ZhiboDataType4 = ZhiboDataTypeEnum.Acceleration;

        public int ZhiboData1;
        public int ZhiboData2;
        public int ZhiboData3;
        public int ZhiboData4;

        /// <summary>
        /// 按各位的数据类型取训练引擎的实时值
        /// </summary>
        public void RefreshZhiboData()
        {
            ZhiboData1 = GetValue(ZhiboDataType1);
            ZhiboData2 = GetValue(ZhiboDataType2);
            ZhiboData3 = GetValue(ZhiboDataType3);
            ZhiboData4 = GetValue(ZhiboDataType4);
        }

        /// <summary>
        /// 从设置 SWDataType1..4 读回上次选的数据类型，没有设置的位保持不变
        /// </summary>
        public void LoadTypes()
        {
            ZhiboDataType1 = LoadType("SWDataType1", ZhiboDataType1);
            ZhiboDataType2 = LoadType("SWDataType2", ZhiboDataType2);
            ZhiboDataType3 = LoadType("SWDataType3", ZhiboDataType3);
            ZhiboDataType4 = LoadType("SWDataType4", ZhiboDataType4);
        }

        private static ZhiboDataTypeEnum LoadType(string key, ZhiboDataTypeEnum current)
        {
            string value = CommonUtil.GetAppSetting(key);
            // A stored setting is cast straight from its integer, so "4" selects MoveCount. An
            // integer outside 0..5 is kept as it is, and GetValue then reads it as MoveDistance.
            return string.IsNullOrEmpty(value) ? current : (ZhiboDataTypeEnum)CommonUtil.ConvertToInt(value);
        }

        private static int GetValue(ZhiboDataTypeEnum type)
        {
            TrainingHandle engine = AppData.TrainingEngine;
            // Without a running training engine, every slot is set to 0 rather than keeping its
            // previous value.
            if (engine == null) return 0;
            switch (type)
            {
                case ZhiboDataTypeEnum.KeyboardApm: return engine.InstantKeyboardApm;
                case ZhiboDataTypeEnum.MouseApm: return engine.InstantMouseApm;
                case ZhiboDataTypeEnum.Bpm: return engine.InstantHeartRate;
                case ZhiboDataTypeEnum.Acceleration: return engine.InstantAcceleration;
                case ZhiboDataTypeEnum.MoveCount: return engine.InstantMoveCount;
                // Covers MoveDistance and also any enum value that has no case of its own.
                default: return engine.InstantMoveDistance;
            }
        }
    }

    public static partial class AppData
    {
        /// <summary>
        /// 当前训练的统计引擎，训练页开始训练时创建；主窗口把鼠标每秒数据和按键次数送进来
        /// </summary>
        public static TrainingHandle TrainingEngine;
        /// <summary>
        /// Created when AppData is first used, with the default kinds KeyboardApm, MouseApm, Bpm
        /// and Acceleration until LoadTypes runs.
        /// </summary>
        public static ZhiboData ZhiboData = new ZhiboData();
    }
}
