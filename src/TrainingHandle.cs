/*
 * Records a training session's telemetry (mouse APM, keyboard APM, heart rate, acceleration, mouse
 * move count and distance), rolls it up into per-minute rows and finally into averages and detail
 * strings. StartTraining switches device features on, empties both tables and sets the status to
 * Normal. Each sample then goes through AddRealDataTable, which updates instant values and peaks
 * through the property setters, appends a per-second row, and collapses every 60 rows into one
 * per-minute row. Keyboard APM arrives separately through InstantKeyboardApm and waits in a shared
 * field until the next sample uses it, with one lock guarding that hand-off. StopTraining sets the
 * status to Stop and calls CalcSettleData, which flushes a final partial minute and builds the
 * summary.
 */
using System;
using System.Linq;
using System.Data;

namespace DeviceManage
{
    public class TrainingHandle
    {
        #region define variable

        private TrainingModeEnum _trainingMode;                                         // 训练模式
        
        private string _proRank                          = "";                          // 职业称号
        private int _proScore                            = 0;                           // 职业分数
        
        /// <summary>
        /// CalcSettleData fills each detail string with one value per chart row, joined by commas
        /// with no trailing comma, for example "120,135,128" for three minutes.
        /// </summary>
        private string _apmDetail                        = "";                          // 训练过程APM分布
        private string _heartDetail                      = "";                          // 训练过程的心率分布
        private string _acceDetail                       = "";                          // 训练过程的加速度分布
        private string _moveCountDetail                  = "";                          // 训练过程的鼠标移动次数分布
        private string _moveDistanceDetail               = "";                          // 训练过程的鼠标移动距离分布


        /// <summary>
        /// Starts as Stop, so samples passed to AddRealDataTable before StartTraining update
        /// instant values and peaks but add no rows.
        /// </summary>
        private TrainingStatusEnum _trainingStatus       = TrainingStatusEnum.Stop;     // 训练状态

        private bool _needStopTraining                   = false;                       // 是否需要停止训练

        private GameModeEnum _gameMode                   = GameModeEnum.RTS;            // 游戏类型

        private int _trainingTime                        = -1;                          // 训练时间 (分钟)
        private TimeSpan _realTrainingTime               = new TimeSpan(0);             // 被试者实际训练时间

        private DateTime _stopTime;                                                     // 停止按键时间

        /// <summary>
        /// The mouse peak and the other peaks below rise only inside the matching Instant setters;
        /// assigning a Max property directly overwrites the peak.
        /// </summary>
        private int _instantMouseApm                     = 0;                           // 实时鼠标APM
        private int _maxMouseApm                         = 0;                           // 鼠标最大APM


        /// <summary>
        /// Shared by the InstantKeyboardApm setter, AddRealDataTable and ClearInstantData, so a
        /// keyboard update cannot land halfway through recording a sample that reads and then
        /// zeroes _lastKeyboardApm.
        /// </summary>
        private object locker = new object();
        /// <summary>
        /// AddRealDataTable writes this value into a per-second row and then sets it to 0. A
        /// keyboard reading is therefore counted in one row only, and a sample with no keyboard
        /// update since the previous one records 0.
        /// </summary>
        private int _lastKeyboardApm                     = 0;                           // 最近的刷新周期键盘的APM

        private int _instantKeyboardApm                  = 0;                           // 实时键盘APM
        private int _maxKeyboardApm                      = 0;                           // 键盘最大APM


        /// <summary>
        /// This is the largest sum of mouse APM and pending keyboard APM seen at any sample, for
        /// example 90 + 40 = 130. It is not reset by StartTraining.
        /// </summary>
        private int _maxApm                              = 0;                           // 最大APM
        private int _avgApm                              = 0;                           // 平均APM

        private int _instantHeartRate                    = 0;                           // 实时的心率
        /// <summary>
        /// A value of 0 means no positive reading yet; the InstantHeartRate setter treats 0 as
        /// unset when taking the minimum.
        /// </summary>
        private int _minHeartRate                        = 0;                           // 训练心率最小值
        private int _maxHeartRate                        = 0;                           // 训练心率最大值
        private int _avgHeartRate                        = 0;                           // 训练过程平均心率

        private int _instantAcceleration                 = 0;                           // 实时的加速度
        private int _maxAcceleration                     = 0;                           // 最大加速度
        /// <summary>
        /// This starts at 0 and only falls when a negative reading arrives, so with non-negative
        /// readings it stays 0.
        /// </summary>
        private int _minAcceleration                     = 0;                           // 最小加速度
        private int _avgAcceleration                     = 0;                           // 平均加速度

        private int _instantMoveCount                    = 0;                           // 实时的鼠标移动次数
        private int _totalMoveCount                      = 0;                           // 累计移动次数
        private int _maxMoveCount                        = 0;                           // 最大移动次数
        private int _instantMoveDistance                 = 0;                           // 实时的鼠标移动距离
        private long _totalMoveDistance                  = 0;                           // 累计移动距离
        private long _maxMoveDistance                    = 0;                           // 最大移动距离

        /// <summary>
        /// Holds the current partial minute; AddRealDataTable clears it as soon as it reaches 60
        /// rows.
        /// </summary>
        private DataTable _dtRealData                    = null;                        // 每秒钟的数据具体结构: 鼠标APM, 键盘APM, 心率, 加速度, 移动次数, 移动距离
        /// <summary>
        /// Gets one row per 60 recorded samples, plus one more from CalcSettleData for a final run
        /// of 30 to 59 samples.
        /// </summary>
        private DataTable _dtChartData                   = null;                        // 每分钟的数据具体结构: APM, 鼠标APM, 键盘APM, 心率, 加速度, 移动次数, 移动距离

        /// <summary>
        /// The three click totals are changed only through their properties; no method in this
        /// class updates them.
        /// </summary>
        private long _totalClickCountKM                  = 0;                           // 键盘 + 鼠标总计次数
        private long _totalClickCountK                   = 0;                           // 键盘总计次数
        private long _totalClickCountM                   = 0;                           // 鼠标总计次数

        /// <summary>
        /// This counts heart-rate readings above 50 and stops at 600. It is reset to 0 when a
        /// session starts.
        /// </summary>
        private int iValidHeartCount;                                                   // 有效心率次数

        #endregion

        #region constructor
        /// <summary>
        /// The column names set here are the ones the row writes and the Compute expressions use in
        /// AddRealDataTable and CalcSettleData, so a rename must be made in all three places.
        /// </summary>
        public TrainingHandle()
        {
            _dtRealData = new DataTable();
            _dtRealData.Columns.Add("MOUSEAPM", typeof(ushort));           // 鼠标APM
            _dtRealData.Columns.Add("KEYBOARDAPM", typeof(ushort));        // 键盘APM
            _dtRealData.Columns.Add("HEARTRATE", typeof(ushort));          // 心率           
            _dtRealData.Columns.Add("ACCELERATION", typeof(ushort));       // 加速度
            _dtRealData.Columns.Add("MOVECOUNT", typeof(int));             // 移动次数
            _dtRealData.Columns.Add("MOVEDISTANCE", typeof(int));          // 移动距离

            // The per-minute table has an extra APM column holding the mouse average plus the
            // keyboard average for that minute.
            _dtChartData = new DataTable();
            _dtChartData.Columns.Add("APM", typeof(ushort));               // APM 
            _dtChartData.Columns.Add("MOUSEAPM", typeof(ushort));          // 鼠标APM
            _dtChartData.Columns.Add("KEYBOARDAPM", typeof(ushort));       // 键盘APM
            _dtChartData.Columns.Add("HEARTRATE", typeof(ushort));         // 心率           
            _dtChartData.Columns.Add("ACCELERATION", typeof(ushort));      // 加速度
            _dtChartData.Columns.Add("MOVECOUNT", typeof(int));            // 移动次数
            _dtChartData.Columns.Add("MOVEDISTANCE", typeof(int));         // 移动距离
        }
        #endregion

        #region property
        /// <summary>
        /// 获取或设置训练模式
        /// </summary>
        public TrainingModeEnum TrainingMode
        {
            get { return _trainingMode; }
            set { _trainingMode = value; }
        }

        /// <summary>
        /// 获取或设置职业分数
        /// </summary>
        public int ProScore
        {
            get { return _proScore; }
            set { _proScore = value; }
        }

        /// <summary>
        /// 获取或设置职业称号
        /// </summary>
        public string ProRank
        {
            get { return _proRank; }
            set { _proRank = value; }
        }

        /// <summary>
        /// 获取或设置被试者训练过程中的APM分布
        /// </summary>
        public string ApmDetail
        {
            get { return _apmDetail; }
            set { _apmDetail = value; }
        }

        /// <summary>
        /// 获取或设置被试者训练过程中的心率分布
        /// </summary>
        public string HeartDetail
        {
            get { return _heartDetail; }
            set { _heartDetail = value; }
        }

        /// <summary>
        /// 获取或设置被试者训练过程中的加速度分布
        /// </summary>
        public string AcceDetail
        {
            get { return _acceDetail; }
            set { _acceDetail = value; }
        }

        /// <summary>
        /// 获取或设置被试者训练过程中鼠标的移动次数分布
        /// </summary>
        public string MoveCountDetail
        {
            get { return _moveCountDetail; }
            set { _moveCountDetail = value; }
        }

        /// <summary>
        /// 获取或设置被试者训练过程中鼠标移动距离分布
        /// </summary>
        public string MoveDistanceDetail
        {
            get { return _moveDistanceDetail; }
            set { _moveDistanceDetail = value; }
        }

        /// <summary>
        /// 获取或设置训练状态
        /// </summary>
        public TrainingStatusEnum TrainingStatus
        {
            get { return _trainingStatus; }
            set { _trainingStatus = value; }
        }

        /// <summary>
        /// 获取或设置被试者是否需要停止训练
        /// </summary>
        public bool NeedStopTraining
        {
            get { return _needStopTraining; }
            set { _needStopTraining = value; }
        }

        /// <summary>
        /// 获取或设置游戏类型
        /// </summary>
        public GameModeEnum GameMode
        {
            get { return _gameMode; }
            set { _gameMode = value; }
        }

        /// <summary>
        /// 获取或设置游戏名称
        /// </summary>
        public string GameName { get; set; }

        /// <summary>
        /// 获取或设置训练时间
        /// </summary>
        public int TrainingTime
        {
            get { return _trainingTime; }
            set { _trainingTime = value; }
        }

        /// <summary>
        /// 获取或设置被试者实际训练时间
        /// </summary>       
        public TimeSpan RealTrainingTime
        {
            get { return _realTrainingTime; }
            set { _realTrainingTime = value; }
        }

        /// <summary>
        /// 获取或设置被试者点击停止按键的时间
        /// </summary>
        public DateTime StopTime
        {
            get { return _stopTime; }
            set { _stopTime = value; }
        }

        /// <summary>
        /// 获取或设置鼠标实时APM
        /// </summary>
        public int InstantMouseApm
        {
            get { return _instantMouseApm; }
            set
            { 
                // Every assignment, including one made outside a session, can raise the mouse
                // peak.
                _instantMouseApm = value;
                // 找到最大鼠标APM    
                if (_instantMouseApm > _maxMouseApm)
                {
                    _maxMouseApm = _instantMouseApm;                    
                }
                
            }
        }

        /// <summary>
        /// 获取或设置鼠标最大APM
        /// </summary>
        public int MaxMouseApm
        {
            get { return _maxMouseApm; }
            set { _maxMouseApm = value; }
        }

        /// <summary>
        /// 获取或设置键盘实时APM
        /// </summary>
        public int InstantKeyboardApm
        {
            get { return _instantKeyboardApm; }
            set 
            {
                // Taking the same lock as AddRealDataTable keeps this write from landing between
                // that method reading _lastKeyboardApm and zeroing it.
                lock (locker)
                {
                    _lastKeyboardApm = value;
                    // Both fields get the same value, but only _lastKeyboardApm is zeroed after a
                    // row is recorded. _instantKeyboardApm keeps the reading until
                    // ClearInstantData or the next update.
                    _instantKeyboardApm = _lastKeyboardApm;

                    // 找到最大键盘APM    
                    if (_instantKeyboardApm > _maxKeyboardApm)
                    {
                        _maxKeyboardApm = _instantKeyboardApm;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置键盘最大APM
        /// </summary>
        public int MaxKeyboardApm
        {
            get { return _maxKeyboardApm; }
            set { _maxKeyboardApm = value; }
        }

        /// <summary>
        /// 获取或设置训练的最大APM
        /// </summary>
        public int MaxApm
        {
            get { return _maxApm; }
            set { _maxApm = value; }
        }

        /// <summary>
        /// 获取或设置平均APM
        /// </summary>
        public int AvgApm
        {
            get { return _avgApm; }
            set { _avgApm = value; }
        }

        /// <summary>
        /// 获取或设置实时的心率
        /// </summary>
        public int InstantHeartRate
        {
            get { return _instantHeartRate; }
            set
            {
                // A reading of 0 or less still replaces the instant value but leaves the peaks and
                // the valid count alone. For example, readings 0, 72, 65, 80 give min 65, max 80
                // and valid count 3.
                _instantHeartRate = value;
                // 对心率的最大值 和 最小值赋值
                if (_instantHeartRate > 0)
                {
                    if (_instantHeartRate > _maxHeartRate)
                    {
                        _maxHeartRate = _instantHeartRate;
                    }

                    // The check for 0 lets the first positive reading become the minimum even
                    // though the field starts at 0.
                    if (_minHeartRate == 0 || _instantHeartRate < _minHeartRate)
                    {
                        _minHeartRate = _instantHeartRate;
                    }
                    // Only readings above 50 count toward the 60 that CalcSettleData needs to keep
                    // heart data, and the count stops at 600.
                    if (_instantHeartRate > 50 && iValidHeartCount < 600)
                    {
                        iValidHeartCount++;
                    }
                }

            }
        }

        /// <summary>
        /// 获取或设置心率最小值
        /// </summary>
        public int MinHeartRate
        {
            get { return _minHeartRate; }
            set { _minHeartRate = value; }
        }

        /// <summary>
        /// 获取或设置心率最大值
        /// </summary>
        public int MaxHeartRate
        {
            get { return _maxHeartRate; }
            set { _maxHeartRate = value; }
        }

        /// <summary>
        /// 获取或设置平均心率
        /// </summary>
        public int AvgHeartRate
        {
            get { return _avgHeartRate; }
            set { _avgHeartRate = value; }
        }

        /// <summary>
        /// 获取或设置实时的加速度
        /// </summary>
        public int InstantAcceleration
        {
            get { return _instantAcceleration; }
            set
            {
                // Unlike the heart-rate setter, this has no check for 0, so any value, including 0
                // or a negative one, is compared against both peaks.
                _instantAcceleration = value;
                // 对加速度的最大值 和 最小值赋值
                if (_instantAcceleration > _maxAcceleration)
                {
                    _maxAcceleration = _instantAcceleration;
                }

                if (_instantAcceleration < _minAcceleration)
                {
                    _minAcceleration = _instantAcceleration;
                }
            }
        }

        /// <summary>
        /// 获取或设置加速度最大值
        /// </summary>
        public int MaxAcceleration
        {
            get { return _maxAcceleration; }
            set { _maxAcceleration = value; }
        }

        /// <summary>
        /// 获取或设置加速度最小值
        /// </summary>
        public int MinAcceleration
        {
            get { return _minAcceleration; }
            set { _minAcceleration = value; }
        }

        /// <summary>
        /// 获取或设置平均加速度
        /// </summary>
        public int AvgAcceleration
        {
            get { return _avgAcceleration; }
            set { _avgAcceleration = value; }
        }

        /// <summary>
        /// 获取或设置实时鼠标移动次数
        /// </summary>
        public int InstantMoveCount
        {
            get { return _instantMoveCount; }
            set 
            {
                _instantMoveCount = value;
                //对mousemove_count赋值
                if (_maxMoveCount < _instantMoveCount)
                {
                    _maxMoveCount = _instantMoveCount;
                }

                // The total grows on every assignment, including samples taken outside a session.
                // When the chart has rows, CalcSettleData replaces it with the sum of the chart's
                // per-minute counts.
                _totalMoveCount = _totalMoveCount + _instantMoveCount;


            }
        }

        /// <summary>
        /// 获取或设置累计鼠标移动次数
        /// </summary>
        public int TotalMoveCount
        {
            get { return _totalMoveCount; }
            set { _totalMoveCount = value; }
        }

        /// <summary>
        /// 获取或设置鼠标移动次数最大值
        /// </summary>
        public int MaxMoveCount
        {
            get { return _maxMoveCount; }
            set { _maxMoveCount = value; }
        }

        /// <summary>
        /// 获取或设置实时鼠标移动距离
        /// </summary>
        public int InstantMoveDistance
        {
            get { return _instantMoveDistance; }
            set
            {
                _instantMoveDistance = value;

                //对mousemove_distance赋值
                if (_maxMoveDistance < _instantMoveDistance)
                {
                    _maxMoveDistance = _instantMoveDistance;
                }

                // Accumulates like the move count; when the chart has rows, CalcSettleData
                // overwrites it with the chart sum.
                _totalMoveDistance = _totalMoveDistance + _instantMoveDistance;


            }
        }

        /// <summary>
        /// 获取或设置累计鼠标移动距离(像素)
        /// </summary>
        public long TotalMoveDistance
        {
            get { return _totalMoveDistance; }
            set { _totalMoveDistance = value; }
        }

        /// <summary>
        /// 获取或设置每秒鼠标移动距离最大值
        /// </summary>
        public long MaxMoveDistance
        {
            get { return _maxMoveDistance; }
            set { _maxMoveDistance = value; }
        }

        /// <summary>
        /// 获取 或设置训练过程中每秒钟的数据
        /// </summary>
        public DataTable RealData
        {
            // Any table assigned here needs the same column names as the constructor's, because
            // AddRealDataTable and CalcSettleData write and compute by those names.
            get { return _dtRealData; }
            set { _dtRealData = value; }
        }

        /// <summary>
        /// 获取 或设置训练过程中每分钟的数据
        /// </summary>
        public DataTable ChartData
        {
            // A replacement chart table needs the constructor's columns too, for the same reason.
            get { return _dtChartData; }
            set { _dtChartData = value; }
        }

        /// <summary>
        /// 获取或设置键盘 + 鼠标总计次数
        /// </summary>
        public long TotalClickCountKM
        {
            get { return _totalClickCountKM; }
            set { _totalClickCountKM = value; }
        }

        /// <summary>
        /// 获取或设置键盘总计次数
        /// </summary>
        public long TotalClickCountK
        {
            get { return _totalClickCountK; }
            set { _totalClickCountK = value; }
        }

        /// <summary>
        /// 获取或设置鼠标总计次数
        /// </summary>
        public long TotalClickCountM
        {
            get { return _totalClickCountM; }
            set { _totalClickCountM = value; }
        }


        #endregion

        #region 开始训练
        /// <summary>
        /// 开始训练
        /// </summary>
        public void StartTraining()
        {
            // A negative CurMouseIndex skips all device commands, and the check also guards the
            // MouseConfigTab lookups below.
            if(AppData.CurMouseIndex >= 0)
            { 
                // 开启心率
                if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG303
                    || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG660)
                {
                    // Heart rate is switched on only for these two models; StopTraining switches
                    // it off for the same two.
                    AppData.Td_mouse.SetHeartRateSwitch(1);
                }
            }
            // tsg301 和 tsg302 不数据 不发送实时数据写进文件
            if (AppData.CurMouseIndex >= 0 
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG301
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG302
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG305H
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG309
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG100
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG101
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG550
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG551
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG301PLUS
                && AppData.MouseConfigTab[AppData.CurMouseIndex].model != MouseModel.TSG101PRO   //tsg101pro
                )
            {
                // Real-time sending is switched on for every configured model except those listed
                // in the exclusions above.
                AppData.Td_mouse.SetRealTimeSendSwitch(1);
            }

            // 清空数据
            _dtRealData.Rows.Clear();
            // Both tables are emptied at the start, along with the heart-rate peaks and the
            // valid-heart count. The other peaks and totals are not reset here.
            _dtChartData.Rows.Clear();
            iValidHeartCount = 0;
            _maxHeartRate = 0;
            _minHeartRate = 0;

            // 设置开始状态
            _trainingStatus = TrainingStatusEnum.Normal;
            // The suspension window style changes only when SKY_CUSTOM_MADE is false; StopTraining
            // applies the same rule when it restores SWNormal.
            if (!AppData.SKY_CUSTOM_MADE)
            {
                AppData.SWStyle = SuspensionWindowStyleEnum.SWNormalTraining;
            }
        }
        #endregion

        #region 停止训练
        /// <summary>
        /// 停止训练
        /// </summary>
        public void StopTraining()
        {
            // 状态置为停止
            _trainingStatus = TrainingStatusEnum.Stop;
            // 关闭心率功能
            if (AppData.CurMouseIndex >= 0)
            {
                // The same two models that StartTraining switched heart rate on for are the only
                // ones considered here.
                if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG303
                    || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG660)
                {
                    // Heart rate is switched off only when none of the four ZhiboData types is
                    // Bpm, so it stays on while any of them still uses it.
                    if (AppData.ZhiboData.ZhiboDataType1 != ZhiboDataTypeEnum.Bpm 
                        && AppData.ZhiboData.ZhiboDataType2 != ZhiboDataTypeEnum.Bpm 
                        && AppData.ZhiboData.ZhiboDataType3 != ZhiboDataTypeEnum.Bpm 
                        && AppData.ZhiboData.ZhiboDataType4 != ZhiboDataTypeEnum.Bpm
                        )
                    {
                        AppData.Td_mouse.SetHeartRateSwitch(0);
                    }                    
                }
                
            }
            // 计算出分析所需要的本次训练的数据
            CalcSettleData();
            if (!AppData.SKY_CUSTOM_MADE)
            {
                AppData.SWStyle = SuspensionWindowStyleEnum.SWNormal;
            }




        }
        #endregion

        #region 添加到实时数据表
        /// <summary>
        /// 添加到实时数据表, 且可把数据添加到图表数据表
        /// </summary>
        /// <param name="iMApm">实时鼠标APM</param>
        /// <param name="iBpm">实时心率</param>
        /// <param name="iAcce">实时加速度</param>
        /// <param name="iMoveCount">实时移动次数</param>
        /// <param name="iMoveDistance">实时移动距离</param>
        public void AddRealDataTable(int iMApm, int iBpm, int iAcce, int iMoveCount, int iMoveDistance)
        {
            //声明线程锁:锁定当前线程,使线程同步且完成后再执行该调用线程
            lock (locker)
            {
                // 把相应的数据赋值
                InstantMouseApm = iMApm;

                // These setters run before the status check below, so peaks and move totals update
                // even when the session is not Normal.
                InstantHeartRate = iBpm;

                InstantAcceleration = iAcce;

                InstantMoveCount = iMoveCount;

                InstantMoveDistance = iMoveDistance;

                // 查找训练APM最大值
                if (iMApm + _lastKeyboardApm > _maxApm)
                {
                    _maxApm = iMApm + _lastKeyboardApm;
                }

                // 判断游戏是否处于执行中
                if (_trainingStatus == TrainingStatusEnum.Normal)
                {
                    // 放入每秒钟的数据表
                    DataRow row = _dtRealData.NewRow();

                    // 插入指定行
                    row["MOUSEAPM"] = _instantMouseApm;
                    // The row takes the pending keyboard value, not _instantKeyboardApm, which is
                    // not cleared.
                    row["KEYBOARDAPM"] = _lastKeyboardApm;
                    row["HEARTRATE"] = _instantHeartRate;
                    row["ACCELERATION"] = _instantAcceleration;
                    row["MOVECOUNT"] = _instantMoveCount;
                    row["MOVEDISTANCE"] = _instantMoveDistance;
                    _dtRealData.Rows.Add(row);
                    // Zeroing happens only while training is Normal; outside a session the pending
                    // keyboard value carries over to the next sample.
                    _lastKeyboardApm = 0;

                    // 每分钟的数据
                    if (_dtRealData.Rows.Count >= 60)
                    {
                        row = _dtChartData.NewRow();

                        // For example, 60 rows averaging mouse 80 and keyboard 40 give APM 120.
                        // The heart average uses only rows above 0, so missing readings do not
                        // pull it down, and move count and distance are summed rather than
                        // averaged.
                        row["APM"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(MOUSEAPM)", "")) + CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(KEYBOARDAPM)", ""));
                        row["MOUSEAPM"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(MOUSEAPM)", ""));
                        row["KEYBOARDAPM"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(KEYBOARDAPM)", ""));
                        row["HEARTRATE"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(HEARTRATE)", "HEARTRATE>0"));
                        row["ACCELERATION"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(ACCELERATION)", ""));
                        row["MOVECOUNT"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Sum(MOVECOUNT)", ""));
                        row["MOVEDISTANCE"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Sum(MOVEDISTANCE)", ""));

                        _dtChartData.Rows.Add(row);

                        // Clearing after the roll-up starts the next minute from an empty table,
                        // which keeps this table under 60 rows between calls.
                        _dtRealData.Rows.Clear();
                    }
                }
            }
        }
        #endregion

        #region 计算训练数据
        /// <summary>
        /// 计算训练数据
        /// </summary>
        public void CalcSettleData()
        {
            // 如果最后的数据表检查
            if (_dtRealData != null && _dtRealData.Rows.Count >= 30)
            {
                // A leftover run of 30 to 59 samples becomes one more chart row. For example, 150
                // samples give two full minutes plus a third row from 30. With 145 samples, the 25
                // left over are not charted and stay in the table until StartTraining clears it.
                DataRow row = _dtChartData.NewRow();
                row["APM"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(MOUSEAPM)", "")) + CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(KEYBOARDAPM)", ""));
                row["MOUSEAPM"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(MOUSEAPM)", ""));
                row["KEYBOARDAPM"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(KEYBOARDAPM)", ""));
                row["HEARTRATE"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(HEARTRATE)", "HEARTRATE>0"));
                row["ACCELERATION"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Avg(ACCELERATION)", ""));
                row["MOVECOUNT"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Sum(MOVECOUNT)", ""));
                row["MOVEDISTANCE"] = CommonUtil.ConvertToInt(_dtRealData.Compute("Sum(MOVEDISTANCE)", ""));

                _dtChartData.Rows.Add(row);

                _dtRealData.Rows.Clear();
            }

            // With no chart rows, only the three averages become 0; the totals, detail strings and
            // peaks keep their earlier values.
            if (_dtChartData == null || _dtChartData.Rows.Count <= 0)
            {
                // 平均APM
                _avgApm = 0;
                // 平均心率
                _avgHeartRate = 0;               
                // 平均加速度
                _avgAcceleration = 0;

                return;
            }
            // 平均APM
            _avgApm = CommonUtil.ConvertToInt(_dtChartData.Compute("Avg(APM)", ""));
            // 平均心率
            _avgHeartRate = CommonUtil.ConvertToInt(_dtChartData.Compute("Avg(HEARTRATE)", "HEARTRATE>0"));
            // 平均加速度
            _avgAcceleration = CommonUtil.ConvertToInt(_dtChartData.Compute("Avg(ACCELERATION)", ""));

            // 移动次数
            _totalMoveCount = CommonUtil.ConvertToInt(_dtChartData.Compute("Sum(MOVECOUNT)", ""));
            // 距离
            _totalMoveDistance = CommonUtil.ConvertToInt(_dtChartData.Compute("Sum(MOVEDISTANCE)", ""));

            // The strings are emptied before the loop so a second call rebuilds them rather than
            // appending to the previous session's values.
            _apmDetail = "";
            _heartDetail = "";
            _acceDetail = "";
            _moveCountDetail = "";
            _moveDistanceDetail = "";
            foreach (DataRow row in _dtChartData.Rows)
            {
                _apmDetail = _apmDetail + row["APM"].ToString() + ",";

                // If fewer than 60 readings were valid, every heart entry is written as 0, keeping
                // the same number of entries as the other detail strings.
                if(iValidHeartCount >= 60)
                {
                    _heartDetail = _heartDetail + row["HEARTRATE"].ToString() + ",";
                }
                else
                {//60秒心率无效
                    _heartDetail += "0,";
                }

                _acceDetail = _acceDetail + row["ACCELERATION"].ToString() + ",";

                _moveCountDetail = _moveCountDetail + row["MOVECOUNT"].ToString() + ",";

                _moveDistanceDetail = _moveDistanceDetail + row["MOVEDISTANCE"].ToString() + ",";
            }

            // Each value is followed by a comma in the loop, so trimming removes only the final
            // separator.
            _apmDetail = _apmDetail.TrimEnd(',');
            _heartDetail = _heartDetail.TrimEnd(',');
            _acceDetail = _acceDetail.TrimEnd(',');
            _moveCountDetail = _moveCountDetail.TrimEnd(',');
            _moveDistanceDetail = _moveDistanceDetail.TrimEnd(',');

            // This undoes the heart averages and peaks when too few valid readings arrived,
            // matching the zeros written into the heart detail string.
            if (iValidHeartCount < 60)
            {
                //训练过程心率少于60次，重置训练心率
                _avgHeartRate = 0;
                _maxHeartRate = 0;
                _minHeartRate = 0;
            }
        }
        #endregion

        #region 清空瞬间数据
        /// <summary>
        /// 清空瞬间数据
        /// </summary>
        public void ClearInstantData()
        {
            // Only these four instant values are reset; the pending keyboard value, the move
            // instants, the peaks and the totals are kept.
            lock (locker)
            {
                _instantKeyboardApm = 0;
                _instantMouseApm = 0;
                _instantHeartRate = 0;
                _instantAcceleration = 0;
            }
                

        }
        #endregion
    }
}
