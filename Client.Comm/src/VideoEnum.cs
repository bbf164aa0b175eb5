namespace Client.Comm
{
    public class VideoEnum
    {
        /// <summary>
        /// none is 0, so an unset value reads as neither start nor end.
        /// </summary>
        public enum AlarmStartEnd
        {
            none,
            Start,
            End,
            // Names the other folders use for these values.
            AlarmStart = Start,
            AlarmEnd = End,
        }

        public enum AlarmStatus
        {
            /// <summary>
            /// none is 0, so an unset value reads as neither alarm state.
            /// </summary>
            none,
            StartAlarm,
            StopAlarm
        }

        public enum AlarmType
        { 
	        /// <summary>
	        /// 0 is the "all types" filter value, not a real alarm. It carries no Description, so a
	        /// caption lookup finds none for it.
	        /// </summary>
	        GPS_ALARM_TYPE_ALL							= 0,
            /// <summary>
            /// 自定义报警
            /// </summary>
            [System.ComponentModel.Description("自定义报警")]
	        GPS_ALARM_TYPE_USEDEFINE					= 1,
            /// <summary>
            /// 紧急按钮报警
            /// </summary>
            [System.ComponentModel.Description("紧急按钮报警")]
	        GPS_ALARM_TYPE_URGENCY_BUTTON				= 2,
            /// <summary>
            /// 振动报警
            /// </summary>
            [System.ComponentModel.Description("振动报警")]
	        GPS_ALARM_TYPE_SHAKE						= 3,
            /// <summary>
            /// 摄像头无信号报警
            /// </summary>
            [System.ComponentModel.Description("摄像头无信号报警")]
	        GPS_ALARM_TYPE_VIDEO_LOST					= 4,
            /// <summary>
            /// 摄像头遮挡报警
            /// </summary>
            [System.ComponentModel.Description("摄像头遮挡报警")]
	        GPS_ALARM_TYPE_VIDEO_MASK					= 5,
            /// <summary>
            /// 非法开门报警
            /// </summary>
            [System.ComponentModel.Description("非法开门报警")]
	        GPS_ALARM_TYPE_DOOR_OPEN_LAWLESS			= 6,
            /// <summary>
            /// 三次密码错误报警
            /// </summary>
            [System.ComponentModel.Description("三次密码错误报警")]
	        GPS_ALARM_TYPE_WRONG_PWD					= 7,
            /// <summary>
            /// 非法点火报警
            /// </summary>
            [System.ComponentModel.Description("非法点火报警")]
	        GPS_ALARM_TYPE_FIRE_LOWLESS					= 8,
            /// <summary>
            /// 温度报警
            /// </summary>
            [System.ComponentModel.Description("温度报警")]
	        GPS_ALARM_TYPE_TEMPERATOR					= 9,
            /// <summary>
            /// 硬盘错误报警
            /// </summary>
            [System.ComponentModel.Description("硬盘错误报警")]
	        GPS_ALARM_TYPE_DISK_ERROR					= 10,
            /// <summary>
            /// 超速报警
            /// </summary>
            [System.ComponentModel.Description("超速报警")]
	        GPS_ALARM_TYPE_OVERSPEED					= 11,
            /// <summary>
            /// 越界报警
            /// </summary>
            [System.ComponentModel.Description("越界报警")]
	        GPS_ALARM_TYPE_BEYOND_BOUNDS				= 12,
            /// <summary>
            /// 异常开关车门报警
            /// </summary>
            [System.ComponentModel.Description("异常开关车门报警")]
	        GPS_ALARM_TYPE_DOOR_ABNORMAL				= 13,
            /// <summary>
            /// 停车过长报警
            /// </summary>
            [System.ComponentModel.Description("停车过长报警")]
	        GPS_ALARM_TYPE_PARK_TOO_LONG				= 14,
            /// <summary>
            /// 移动侦测报警
            /// </summary>
            [System.ComponentModel.Description("移动侦测报警")]
	        GPS_ALARM_TYPE_MOTION						= 15,
            /// <summary>
            /// ACC开启报警
            /// </summary>
            [System.ComponentModel.Description("ACC开启报警")]
            GPS_ALARM_TYPE_ACC_ON						= 16,//ACC开启报警
            /// <summary>
            /// ACC设备在线
            /// </summary>
            [System.ComponentModel.Description("ACC设备在线")]
            GPS_ALARM_TYPE_DEV_ONLINE					= 17,//设备在线
            /// <summary>
            /// GPS讯号丢失
            /// </summary>
            [System.ComponentModel.Description("GPS讯号丢失")]
            GPS_ALARM_TYPE_GPS_SIGNAL_LOSS				= 18,//GPS丢失
            /// <summary>
            /// IO_1报警
            /// </summary>
            [System.ComponentModel.Description("IO_1报警")]
            GPS_ALARM_TYPE_IO_1							= 19,
            /// <summary>
            /// IO_2报警
            /// </summary>
            [System.ComponentModel.Description("IO_2报警")]
            GPS_ALARM_TYPE_IO_2							= 20,
            /// <summary>
            /// IO3报警
            /// </summary>
            [System.ComponentModel.Description("IO3报警")]
            GPS_ALARM_TYPE_IO_3							= 21,
            /// <summary>
            /// IO_4报警
            /// </summary>
            [System.ComponentModel.Description("IO_4报警")]
            GPS_ALARM_TYPE_IO_4							= 22,
            /// <summary>
            /// IO_5报警
            /// </summary>
            [System.ComponentModel.Description("IO_5报警")]
            GPS_ALARM_TYPE_IO_5							= 23,
            /// <summary>
            /// IO_6报警
            /// </summary>
            [System.ComponentModel.Description("IO_6报警")]
            GPS_ALARM_TYPE_IO_6							= 24,
            /// <summary>
            /// IO_7报警
            /// </summary>
            [System.ComponentModel.Description("IO_7报警")]
            GPS_ALARM_TYPE_IO_7							= 25,
            /// <summary>
            /// IO_8报警
            /// </summary>
            [System.ComponentModel.Description("IO_8报警")]
            GPS_ALARM_TYPE_IO_8							= 26,
            /// <summary>
            /// 进入区域报警
            /// </summary>
            [System.ComponentModel.Description("进入区域报警")]
	        GPS_ALARM_TYPE_IN_FENCE						= 27,     //进入区域报警	
            /// <summary>
            /// 出区域报警
            /// </summary>
            [System.ComponentModel.Description("出区域报警")]
            GPS_ALARM_TYPE_OUT_FENCE 					= 28,     //出区域报警	
            /// <summary>
            /// 区域内高速报警
            /// </summary>
            [System.ComponentModel.Description("区域内高速报警")]
            GPS_ALARM_TYPE_IN_FENCE_OVER_SPEED			= 29,    //区域内高速报警	
            /// <summary>
            /// 区域外高速报警
            /// </summary>
            [System.ComponentModel.Description("区域外高速报警")]
            GPS_ALARM_TYPE_OUT_FENCE_OVER_SPEED			= 30,    //区域外高速报警	
            /// <summary>
            /// 区域内低速报警
            /// </summary>
            [System.ComponentModel.Description("区域内低速报警")]
            GPS_ALARM_TYPE_IN_FENCE_LOW_SPEED			= 31,    //区域内低速报警	
            /// <summary>
            /// 区域外低速报警
            /// </summary>
            [System.ComponentModel.Description("区域外低速报警")]
            GPS_ALARM_TYPE_OUT_FENCE_LOW_SPEED			= 32,    //区域外低速报警	
            /// <summary>
            /// 区域内停车报警
            /// </summary>
            [System.ComponentModel.Description("区域内停车报警")]
            GPS_ALARM_TYPE_IN_FENCE_STOP				= 33,    //区域内停车报警
            /// <summary>
            /// 区域外停车报警
            /// </summary>
            [System.ComponentModel.Description("区域外停车报警")]
            GPS_ALARM_TYPE_OUT_FENCE_STOP				= 34,    //区域外停车报警
            /// <summary>
            /// 火警
            /// </summary>
            [System.ComponentModel.Description("火警")]
	        GPS_ALARM_TYPE_FIRE								=35,	//火警
            /// <summary>
            /// 劫警
            /// </summary>
            [System.ComponentModel.Description("劫警")]
	        GPS_ALARM_TYPE_PANIC							= 36,	//劫警
            /// <summary>
            /// 调度任务完成
            /// </summary>
            [System.ComponentModel.Description("调度任务完成")]
	        GPS_ALARM_TYPE_TASK_FINISHED					= 37,	//调度任务完成		
            /// <summary>
            /// 图片上传完成
            /// </summary>
            [System.ComponentModel.Description("图片上传完成")]
	        GPS_ALARM_TYPE_IMAGE_UPLOAD						= 38,	//图片上传完成
            /// <summary>
            /// 硬盘1不存在
            /// </summary>
            [System.ComponentModel.Description("硬盘1不存在")]
	        GPS_ALARM_TYPE_DISK1_NO_EXIST					= 39,	//硬盘1不存
	        /// <summary>
	        /// 硬盘2不存在
	        /// </summary>
            [System.ComponentModel.Description("硬盘2不存在")]
	        GPS_ALARM_TYPE_DISK2_NO_EXIST					= 40,	//硬盘2不存在
            /// <summary>
            /// IO_9报警
            /// </summary>
            [System.ComponentModel.Description("IO_9报警")]
	        GPS_ALARM_TYPE_IO_9								= 41,	//IO_9报警
            /// <summary>
            /// IO_10报警
            /// </summary>
            [System.ComponentModel.Description("IO_10报警")]
	        GPS_ALARM_TYPE_IO_10							= 42,	//IO_10报警
            /// <summary>
            /// IO_11报警
            /// </summary>
            [System.ComponentModel.Description("IO_11报警")]
	        GPS_ALARM_TYPE_IO_11							= 43,	//IO_11报警
            /// <summary>
            /// IO_12报警
            /// </summary>
            [System.ComponentModel.Description("IO_12报警")]
	        GPS_ALARM_TYPE_IO_12							= 44,	//IO_12报警
            /// <summary>
            /// GPS无效
            /// </summary>
            [System.ComponentModel.Description("GPS无效")]
	        GPS_ALARM_TYPE_GPS_UNENABLE						= 45,	//GPS无效
            /// <summary>
            /// 加油
            /// </summary>
            [System.ComponentModel.Description("加油")]
	        GPS_ALARM_TYPE_REFUEL							= 46,	//加油
            /// <summary>
            /// 偷油
            /// </summary>
            [System.ComponentModel.Description("偷油")]
	        GPS_ALARM_TYPE_STILL_FUEL						= 47,	//偷油
            /// <summary>
            /// 紧急按钮报警
            /// </summary>
            [System.ComponentModel.Description("紧急按钮报警")]
	        GPS_ALARM_TYPE_URGENCY_BUTTON_5					= 48,	//紧急按钮报警
            /// <summary>
            /// 疲劳驾驶
            /// </summary>
            [System.ComponentModel.Description("疲劳驾驶")]
	        GPS_ALARM_TYPE_FATIGUE							= 49,	//疲劳驾驶	

	        // Start与End报警类型不能用位标记的方式，要连续编号，序号=Start序号+50
	        // 报警结束类型
	        /// <summary>
	        /// 自定义报警
	        /// </summary>
            [System.ComponentModel.Description("自定义报警")]
	        GPS_ALARM_TYPE_END_USEDEFINE					= 51,	//自定义的报警类型
	        /// <summary>
            /// 紧急按钮报警
	        /// </summary>
            [System.ComponentModel.Description("紧急按钮报警")]
	        GPS_ALARM_TYPE_END_URGENCY_BUTTON				= 52,	//紧急按钮报警
	        /// <summary>
	        /// 振动报警
	        /// </summary>
            [System.ComponentModel.Description("振动报警")]
	        GPS_ALARM_TYPE_END_SHAKE						= 53,	//振动报警
	        /// <summary>
	        /// 摄像头无信号报警
	        /// </summary>
            [System.ComponentModel.Description("摄像头无信号报警")]
	        GPS_ALARM_TYPE_END_VIDEO_LOST					= 54,	//摄像头无信号报警
	        /// <summary>
	        /// 摄像头遮挡报警
	        /// </summary>
            [System.ComponentModel.Description("摄像头遮挡报警")]
	        GPS_ALARM_TYPE_END_VIDEO_MASK					= 55,	//摄像头遮挡报警
	        /// <summary>
	        /// 非法开门报警
	        /// </summary>
            [System.ComponentModel.Description("非法开门报警")]
	        GPS_ALARM_TYPE_END_DOOR_OPEN_LAWLESS			= 56,	//非法开门报警
	        /// <summary>
	        /// 三次密码错误报警
	        /// </summary>
            [System.ComponentModel.Description("三次密码错误报警")]
	        GPS_ALARM_TYPE_END_WRONG_PWD					= 57,	//三次密码错误报警
	        /// <summary>
	        /// 非法点火报警
	        /// </summary>
            [System.ComponentModel.Description("非法点火报警")]
	        GPS_ALARM_TYPE_END_FIRE_LOWLESS					= 58,	//非法点火报警
	        /// <summary>
	        /// 温度报警
	        /// </summary>
            [System.ComponentModel.Description("温度报警")]
	        GPS_ALARM_TYPE_END_TEMPERATOR					= 59,	//温度报警
	        /// <summary>
	        /// 硬盘错误报警
	        /// </summary>
            [System.ComponentModel.Description("硬盘错误报警")]
	        GPS_ALARM_TYPE_END_DISK_ERROR					= 60,	//硬盘错误报警
	        /// <summary>
	        /// 超速报警
	        /// </summary>
            [System.ComponentModel.Description("超速报警")]
	        GPS_ALARM_TYPE_END_OVERSPEED					= 61,	//超速报警
	        /// <summary>
	        /// 越界报警
	        /// </summary>
            [System.ComponentModel.Description("越界报警")]
	        GPS_ALARM_TYPE_END_BEYOND_BOUNDS				= 62,	//越界报警
	        /// <summary>
	        /// 异常开关车门报警
	        /// </summary>
            [System.ComponentModel.Description("异常开关车门报警")]
	        GPS_ALARM_TYPE_END_DOOR_ABNORMAL				= 63,	//异常开关车门报警
	        /// <summary>
	        /// 停车过长报警
	        /// </summary>
            [System.ComponentModel.Description("停车过长报警")]
	        GPS_ALARM_TYPE_END_PARK_TOO_LONG				= 64,	//停车过长报警
	        /// <summary>
	        /// 移动侦测报警
	        /// </summary>
            [System.ComponentModel.Description("移动侦测报警")]
	        GPS_ALARM_TYPE_END_MOTION						= 65,	//移动侦测报警	
	        /// <summary>
            /// ACC关闭报警
	        /// </summary>
            [System.ComponentModel.Description("ACC关闭报警")]
	        GPS_ALARM_TYPE_ACC_OFF							= 66,//ACC关闭报警
	        /// <summary>
	        /// 设备断线
	        /// </summary>
            [System.ComponentModel.Description("设备断线")]
	        GPS_ALARM_TYPE_DEV_DISONLINE					= 67,//设备断线
	        /// <summary>
	        /// GPS讯号丢失结束
	        /// </summary>
            [System.ComponentModel.Description("GPS讯号丢失结束")]
	        GPS_ALARM_TYPE_END_GPS_SIGNAL_LOSS				= 68,//GPS讯号丢失结束
	        /// <summary>
	        /// IO_1报警
	        /// </summary>
            [System.ComponentModel.Description("IO_1报警")]
	        GPS_ALARM_TYPE_END_IO_1							= 69,	//IO_1报警
	        /// <summary>
	        /// IO_2报警
	        /// </summary>
            [System.ComponentModel.Description("IO_2报警")]
	        GPS_ALARM_TYPE_END_IO_2							= 70,	//IO_2报警
	        /// <summary>
	        /// IO_3报警
	        /// </summary>
            [System.ComponentModel.Description("IO_3报警")]
	        GPS_ALARM_TYPE_END_IO_3							= 71,	//IO_3报警
	        /// <summary>
	        /// IO_4报警
	        /// </summary>
            [System.ComponentModel.Description("IO_4报警")]
	        GPS_ALARM_TYPE_END_IO_4							= 72,	//IO_4报警
	        /// <summary>
	        /// IO_5报警
	        /// </summary>
            [System.ComponentModel.Description("IO_5报警")]
	        GPS_ALARM_TYPE_END_IO_5							= 73,	//IO_5报警
	        /// <summary>
	        /// IO_6报警
	        /// </summary>
            [System.ComponentModel.Description("IO_6报警")]
	        GPS_ALARM_TYPE_END_IO_6							= 74,	//IO_6报警
	        /// <summary>
	        /// IO_7报警
	        /// </summary>
            [System.ComponentModel.Description("IO_7报警")]
	        GPS_ALARM_TYPE_END_IO_7							= 75,	//IO_7报警
	        /// <summary>
            /// IO_8报警
	        /// </summary>
            [System.ComponentModel.Description("IO_8报警")]
	        GPS_ALARM_TYPE_END_IO_8							= 76,	//IO_8报警
	        /// <summary>
            /// 进入区域报警
	        /// </summary>
            [System.ComponentModel.Description("进入区域报警")]
	        GPS_ALARM_TYPE_END_IN_FENCE						= 77,	//进入区域报警	
	        /// <summary>
            /// 出区域报警
	        /// </summary>
            [System.ComponentModel.Description("出区域报警")]
	        GPS_ALARM_TYPE_END_OUT_FENCE					= 78,	//出区域报警	
	        /// <summary>
            /// 区域内高速报警
	        /// </summary>
            [System.ComponentModel.Description("区域内高速报警")]
	        GPS_ALARM_TYPE_END_IN_FENCE_OVER_SPEED			= 79,	//区域内高速报警	
	        /// <summary>
            /// 区域外高速报警
	        /// </summary>
            [System.ComponentModel.Description("区域外高速报警")]
	        GPS_ALARM_TYPE_END_OUT_FENCE_OVER_SPEED			= 80,	//区域外高速报警	
	        /// <summary>
            /// 区域内低速报警
	        /// </summary>
            [System.ComponentModel.Description("区域内低速报警")]
	        GPS_ALARM_TYPE_END_IN_FENCE_LOW_SPEED			= 81,	//区域内低速报警	
	        /// <summary>
            /// 区域外低速报警
	        /// </summary>
            [System.ComponentModel.Description("区域外低速报警")]
	        GPS_ALARM_TYPE_END_OUT_FENCE_LOW_SPEED			= 82,	//区域外低速报警	
	        /// <summary>
            /// 区域内停车报警
	        /// </summary>
            [System.ComponentModel.Description("区域内停车报警")]
	        GPS_ALARM_TYPE_END_IN_FENCE_STOP				= 83,	//区域内停车报警
	        /// <summary>
            /// 区域外停车报警
	        /// </summary>
            [System.ComponentModel.Description("区域外停车报警")]
	        GPS_ALARM_TYPE_END_OUT_FENCE_STOP				= 84,	//区域外停车报警
	        /// <summary>
            /// GPS无效
	        /// </summary>
            [System.ComponentModel.Description("GPS无效")]
	        GPS_ALARM_TYPE_END_GPS_UNENABLE					= 85,	//GPS无效
	        /// <summary>
            /// 加油
	        /// </summary>
            [System.ComponentModel.Description("加油")]
	        GPS_ALARM_TYPE_END_REFUEL						= 86,	//加油
	        /// <summary>
            /// 偷油
	        /// </summary>
            [System.ComponentModel.Description("偷油")]
	        GPS_ALARM_TYPE_END_STILL_FUEL					= 87,	//偷油
	        /// <summary>
            /// IO_9报警
	        /// </summary>
            [System.ComponentModel.Description("IO_9报警")]
	        GPS_ALARM_TYPE_END_IO_9							= 91,	//IO_9报警
	        /// <summary>
            /// IO_10报警
	        /// </summary>
            [System.ComponentModel.Description("IO_10报警")]
	        GPS_ALARM_TYPE_END_IO_10						= 92,	//IO_10报警
	        /// <summary>
            /// IO_11报警
	        /// </summary>
            [System.ComponentModel.Description("IO_11报警")]
	        GPS_ALARM_TYPE_END_IO_11						= 93,	//IO_11报警
	        /// <summary>
            /// IO_12报警
	        /// </summary>
            [System.ComponentModel.Description("IO_12报警")]
	        GPS_ALARM_TYPE_END_IO_12						= 94,	//IO_12报警
	        /// <summary>
            /// 疲劳驾驶
	        /// </summary>
            [System.ComponentModel.Description("疲劳驾驶")]
	        GPS_ALARM_TYPE_END_FATIGUE						= 99,	//疲劳驾驶	

	        //以下事件类型不上报报警中心
            /// <summary>
            /// 停车事件
            /// </summary>
            [System.ComponentModel.Description("停车事件")]
	        GPS_EVENT_TYPE_PARK								= 101,	//停车事件
            /// <summary>
            /// 停车未熄火事件
            /// </summary>
            [System.ComponentModel.Description("停车未熄火事件")]
	        GPS_EVENT_TYPE_PARK_ACCON						= 102,	//停车未熄火事件	
            /// <summary>
            /// 流量
            /// </summary>
            [System.ComponentModel.Description("流量")]
	        GPS_EVENT_TYPE_NET_FLOW							= 103,	//流量
            /// <summary>
            /// 加油
            /// </summary>
            [System.ComponentModel.Description("加油")]
	        GPS_EVENT_TYPE_REFUEL							= 104,	//加油
            /// <summary>
            /// 偷油
            /// </summary>
            [System.ComponentModel.Description("偷油")]
	        GPS_EVENT_TYPE_STILL_FUEL						= 105,	//偷油
            /// <summary>
            /// 超速事件
            /// </summary>
            [System.ComponentModel.Description("超速事件")]
	        GPS_EVENT_TYPE_OVERSPEED						= 106,	//超速事件
            /// <summary>
            /// 进出区域事件
            /// </summary>
            [System.ComponentModel.Description("进出区域事件")]
	        GPS_EVENT_TYPE_FENCE_ACCESS						= 107,	//进出区域事件
            /// <summary>
            /// 区域停车事件
            /// </summary>
            [System.ComponentModel.Description("区域停车事件")]
	        GPS_EVENT_TYPE_FENCE_PARK						= 108,	//区域停车事件
            /// <summary>
            /// 图片文件或者录像文件上传
            /// </summary>
            [System.ComponentModel.Description("图片文件或者录像文件上传")]
	        GPS_EVENT_TYPE_FILE_UPLOAD						= 109,	//图片文件或者录像文件上传			
            /// <summary>
            /// 报站信息
            /// </summary>
            [System.ComponentModel.Description("报站信息")]
	        GPS_EVENT_TYPE_STATION_INFO						= 110,	//报站信息	
            /// <summary>
            /// 海船状态报警
            /// </summary>
            [System.ComponentModel.Description("海船状态报警")]
	        GPS_EVENT_TYPE_SEA_STATUS						= 111,	//海船状态报警

            /// <summary>
            /// 自定义报警
            /// </summary>
            [System.ComponentModel.Description("自定义报警")]
	        GPS_ALARM_TYPE_CUSTOM							= 113,	//自定义报警
            /// <summary>
            /// 超速预警
            /// </summary>
            [System.ComponentModel.Description("超速预警")]
	        GPS_EVENT_TYPE_OVERSPEED_WARNING				= 114,	//超速预警
            /// <summary>
            /// 超速预警
            /// </summary>
            [System.ComponentModel.Description("超速预警")]
	        GPS_EVENT_TYPE_LOWSPEED_WARNING					= 115,	//超速预警
            /// <summary>
            /// 驾驶员信息采集上报
            /// </summary>
            [System.ComponentModel.Description("驾驶员信息采集上报")]
	        GPS_EVENT_TYPE_DRIVER							= 116,	//驾驶员信息采集上报

            /// <summary>
            /// 人员已经查看了调度任务
            /// </summary>
            [System.ComponentModel.Description("人员已经查看了调度任务")]
	        GPS_EVENT_TYPE_TASK_READ						= 121,	//人员已经查看了调度任务
            /// <summary>
            /// 人员对调度任务进行了回复
            /// </summary>
            [System.ComponentModel.Description("人员对调度任务进行了回复")]
	        GPS_EVENT_TYPE_TASK_REPLY						= 122,	//人员对调度任务进行了回复
            /// <summary>
            /// 自定义报警
            /// </summary>
            [System.ComponentModel.Description("自定义报警")]
	        GPS_ALARM_TYPE_MOBILE_USEDEFINE					= 123,	//自定义报警

            /// <summary>
            /// 车辆主动以报警方式发送对讲请求
            /// </summary>
            [System.ComponentModel.Description("车辆主动以报警方式发送对讲请求")]
	        GPS_ALARM_TYPE_TALK_BACK_REQ					= 127,	//车辆主动以报警方式发送对讲请求
            /// <summary>
            /// 车辆信息发生变化
            /// </summary>
            [System.ComponentModel.Description("车辆信息发生变化")]
	        GPS_ALARM_TYPE_DEVICE_INFO_CHANGE				= 128,	//车辆信息发生变化
            /// <summary>
            /// 存储服务器抓拍完成
            /// </summary>
            [System.ComponentModel.Description("存储服务器抓拍完成")]
	        GPS_ALARM_TYPE_SNAPSHOT_FINISH					= 129,	//存储服务器抓拍完成
            /// <summary>
            /// 存储服务器文件任务下载完成
            /// </summary>
            [System.ComponentModel.Description("存储服务器文件任务下载完成")]
	        GPS_ALARM_TYPE_DOWN_FINISH						= 130,	//存储服务器文件任务下载完成
	        /// <summary>
            /// 车辆信息发生变化
            /// </summary>
            [System.ComponentModel.Description("车辆信息发生变化")]
	        GPS_ALARM_TYPE_DEVICE_INFO_CHANGE_EX			= 131,	//车辆信息发生变化
            /// <summary>
            /// 透传数据
            /// </summary>
            [System.ComponentModel.Description("透传数据")]
            GPS_ALARM_TYPE_TRANS_PORT = 132,                    //透传数据
            /// <summary>
            /// 夜间行驶报警
            /// </summary>
            [System.ComponentModel.Description("夜间行驶报警")]
            GPS_ALARM_TYPE_NIGHT_DRIVING = 151,
            /// <summary>
            /// This end code is start + 1 (151 -&gt; 152), unlike the +50 pairing in 1-99. It
            /// carries no Description attribute, so a caption lookup through DescriptionAttribute
            /// finds none.
            /// </summary>
            GPS_ALARM_TYPE_END_NIGHT_DRIVING = 152,
            /// <summary>
            /// 聚众报警
            /// </summary>
            [System.ComponentModel.Description("聚众报警")]
            GPS_ALARM_TYPE_GATHERING = 153,
            /// <summary>
            /// This is paired with 153 by +1, and also carries no Description attribute.
            /// </summary>
            GPS_ALARM_TYPE_END_GATHERING = 154,
            /// <summary>
            /// UPS 剪线报警
            /// </summary>
            [System.ComponentModel.Description("UPS 剪线报警")]
            GPS_ALARM_TYPE_USP_CUT = 155,
            /// <summary>
            /// End codes from 155 upward follow the same +1 pairing, for example 155 -&gt; 156 and
            /// 157 -&gt; 158.
            /// </summary>
            [System.ComponentModel.Description("")]
            GPS_ALARM_TYPE_END_USP_CUT = 156,
            /// <summary>
            /// 硬盘超温报警
            /// </summary>
            [System.ComponentModel.Description("硬盘超温报警")]
            GPS_ALARM_TYPE_HDD_HIGH_TEMPERATURE = 157,
            /// <summary>
            /// This is the +1 end of 157.
            /// </summary>
            [System.ComponentModel.Description("")]
            GPS_ALARM_TYPE_END_HDD_HIGH_TEMPERATURE = 158,
            /// <summary>
            /// 前面板被撬开
            /// </summary>
            [System.ComponentModel.Description("前面板被撬开")]
            GPS_ALARM_TYPE_BEFORE_BOARD_OPENED = 159,
            /// <summary>
            /// This is the +1 end of 159. GPS_ALARM_TYPE_TURN_OFF (161) that follows has no end
            /// code.
            /// </summary>
            [System.ComponentModel.Description("")]
            GPS_ALARM_TYPE_END_BEFORE_BOARD_OPENED = 160,
            /// <summary>
            /// 关机上报
            /// </summary>
            [System.ComponentModel.Description("关机上报")]
            GPS_ALARM_TYPE_TURN_OFF = 161,
            /// <summary>
            /// 硬盘空间报警
            /// </summary>
            [System.ComponentModel.Description("硬盘空间报警")]
            GPS_ALARM_TYPE_DISK_SPACE_WARNING = 162,	//硬盘空间报警
            /// <summary>
            /// 硬盘空间报警
            /// </summary>
            [System.ComponentModel.Description("硬盘空间报警")]
            GPS_ALARM_TYPE_END_DISK_SPACE_WARNING = 163,	//硬盘空间报警
            /// <summary>
            /// GSENSOR报警
            /// </summary>
            [System.ComponentModel.Description("GSENSOR报警")]
            GPS_ALARM_TYPE_GSENSOR = 164,
            /// <summary>
            /// This is the +1 end of 164.
            /// </summary>
            [System.ComponentModel.Description("")]
            GPS_ALARM_TYPE_END_GSENSOR = 165,
            /// <summary>
            /// SIM卡丢失报警
            /// </summary>
            [System.ComponentModel.Description("SIM卡丢失报警")]
            GPS_ALARM_TYPE_SIM_LOST = 166,
            /// <summary>
            /// This is the +1 end of 166 and carries no Description attribute.
            /// </summary>
            GPS_ALARM_TYPE_END_SIM_LOST = 167,
            /// <summary>
            /// 区域超速报警
            /// </summary>
            [System.ComponentModel.Description("区域超速报警")]
	        GPS_ALARM_TYPE_AREA_OVERSPEED				    = 200,
            /// <summary>
            /// 跌落报警
            /// </summary>
            [System.ComponentModel.Description("跌落报警")]
            DROP_ALARM                                      = 201,	//跌落报警
            /// <summary>
            /// 脱帽报警
            /// </summary>
            [System.ComponentModel.Description("脱帽报警")]
            HAT_OFF_ALARM                                   = 202,	//脱帽报警
            /// <summary>
            /// GNSS天线未接或者剪断
            /// </summary>
            [System.ComponentModel.Description("GNSS天线未接或者剪断")]
            GPS_ALARM_TYPE_GNSS_WIRE_MISS = 203,
            /// <summary>
            /// GNSS天线短路
            /// </summary>
            [System.ComponentModel.Description("GNSS天线短路")]
            GPS_ALARM_TYPE_GNSS_WIRE_SHORTAGE = 204,
            /// <summary>
            /// 电源欠压
            /// </summary>
            [System.ComponentModel.Description("电源欠压")]
	        GPS_ALARM_TYPE_VOLTAGE_LOW                      = 205,
            /// <summary>
            /// 电量恢复正常
            /// </summary>
            [System.ComponentModel.Description("电量恢复正常")]
	        GPS_ALARM_TYPE_POWER_RESTORED                   = 206,
            /// <summary>
            /// LCD或者显示器故障
            /// </summary>
            [System.ComponentModel.Description("LCD或者显示器故障")]
	        GPS_ALARM_TYPE_LCD_ERR                          = 207,
            /// <summary>
            ///TTS模块故障
            /// </summary>
            [System.ComponentModel.Description("TTS模块故障")]
            GPS_ALARM_TYPE_TTS_MOD_ERR                      = 208,
            /// <summary>
            /// 摄像头故障
            /// </summary>
            [System.ComponentModel.Description("摄像头故障")]
            GPS_ALARM_TYPE_CAMERA_MOD_ERR                   = 209,
            /// <summary>
            /// 累计驾驶超时
            /// </summary>
            [System.ComponentModel.Description("累计驾驶超时")]
            GPS_ALARM_TYPE_DIRVE_TIMEOUT                    = 210,
            /// <summary>
            /// 进出区域
            /// </summary>
            [System.ComponentModel.Description("进出区域")]
            GPS_ALARM_TYPE_AREA_INOUT                       = 211,
            /// <summary>
            /// 进出线路
            /// </summary>
            [System.ComponentModel.Description("进出线路")]
            GPS_ALARM_TYPE_LINE_INOUT                       = 212,
            /// <summary>
            /// 路段行驶时间过长/过短
            /// </summary>
            [System.ComponentModel.Description("路段行驶时间过长/过短")]
            GPS_ALARM_TYPE_LINE_DRIVE_TIME                  = 213,
            /// <summary>
            /// 线路偏离
            /// </summary>
            [System.ComponentModel.Description("线路偏离")]
            GPS_ALARM_TYPE_LINE_DEVIATE                     = 214,//线路偏离
            /// <summary>
            /// VSS故障
            /// </summary>
            [System.ComponentModel.Description("VSS故障")]
            GPS_ALARM_TYPE_VSS_ERR                          = 215,//VSS故障
            /// <summary>
            /// 油量异常
            /// </summary>
            [System.ComponentModel.Description("油量异常")]
            GPS_ALARM_TYPE_OIL_ABNORMAL                     = 216,//油量异常
            /// <summary>
            /// 车辆被盗
            /// </summary>
            [System.ComponentModel.Description("车辆被盗")]
            GPS_ALARM_TYPE_STOLEN                           = 217,//车辆被盗
            /// <summary>
            /// 非法位移
            /// </summary>
            [System.ComponentModel.Description("非法位移")]
            GPS_ALARM_TYPE_MOVE_LAWLESS                     = 218,//非法位移
            /// <summary>
            /// 碰撞侧翻报警
            /// </summary>
            [System.ComponentModel.Description("碰撞侧翻报警")]
            GPS_ALARM_TYPE_COLLISION                        = 219,//碰撞侧翻报警 

            /// <summary>
            /// 区域超速报警
            /// </summary>
            [System.ComponentModel.Description("区域超速报警")]
	        GPS_ALARM_TYPE_END_AREA_OVERSPEED			= 250,	//区域超速报警
            /// <summary>
            /// 预警
            /// </summary>
            [System.ComponentModel.Description("预警")]
	        GPS_ALARM_TYPE_END_WARNING                  = 251,	//预警
            /// <summary>
            /// GNSS模块故障
            /// </summary>
            [System.ComponentModel.Description("GNSS模块故障")]
	        GPS_ALARM_TYPE_END_GNSS_MOD_ERR             = 252,	//GNSS模块故障
            /// <summary>
            /// GNSS天线未接或者剪断
            /// </summary>
            [System.ComponentModel.Description("GNSS天线未接或者剪断")]
            GPS_ALARM_TYPE_END_GNSS_WIRE_MISS = 253,
            /// <summary>
            /// GNSS天线未接或者剪断
            /// </summary>
            [System.ComponentModel.Description("GNSS天线未接或者剪断")]
            GPS_ALARM_TYPE_END_GNSS_WIRE_SHORTAGE = 254,
            /// <summary>
            /// 电源欠压
            /// </summary>
            [System.ComponentModel.Description("电源欠压")]
	        GPS_ALARM_TYPE_END_VOLTAGE_LOW              = 255,	//电源欠压
            /// <summary>
            /// 电源掉电
            /// </summary>
            [System.ComponentModel.Description("电源掉电")]
	        GPS_ALARM_TYPE_END_POWER_OFF                = 256,	//电源掉电
            /// <summary>
            /// LCD或者显示器故障
            /// </summary>
            [System.ComponentModel.Description("LCD或者显示器故障")]
	        GPS_ALARM_TYPE_END_LCD_ERR                  = 257,	//LCD或者显示器故障
            /// <summary>
            /// TTS模块故障
            /// </summary>
            [System.ComponentModel.Description("TTS模块故障")]
	        GPS_ALARM_TYPE_END_TTS_MOD_ERR              = 258,	//TTS模块故障
            /// <summary>
            /// TTS模块故障
            /// </summary>
            [System.ComponentModel.Description("TTS模块故障")]
	        GPS_ALARM_TYPE_END_CAMERA_MOD_ERR           = 259,	//TTS模块故障
            /// <summary>
            /// 累计驾驶超时
            /// </summary>
            [System.ComponentModel.Description("累计驾驶超时")]
	        GPS_ALARM_TYPE_END_DIRVE_TIMEOUT            = 260,	//累计驾驶超时
            /// <summary>
            /// 进出区域
            /// </summary>
            [System.ComponentModel.Description("进出区域")]
	        GPS_ALARM_TYPE_END_AREA_INOUT               = 261,	//进出区域
            /// <summary>
            /// 进出线路
            /// </summary>
            [System.ComponentModel.Description("进出线路")]
            GPS_ALARM_TYPE_END_LINE_INOUT               = 262,	//进出线路
            /// <summary>
            /// 路段行驶时间过长/过短
            /// </summary>
            [System.ComponentModel.Description("路段行驶时间过长/过短")]
            GPS_ALARM_TYPE_END_LINE_DRIVE_TIME          = 263,	//路段行驶时间过长/过短
            /// <summary>
            /// 线路偏离
            /// </summary>
            [System.ComponentModel.Description("线路偏离")]
            GPS_ALARM_TYPE_END_LINE_DEVIATE             = 264,//线路偏离
            /// <summary>
            /// VSS故障
            /// </summary>
            [System.ComponentModel.Description("VSS故障")]
            GPS_ALARM_TYPE_END_VSS_ERR                  = 265,//VSS故障
            /// <summary>
            /// 油量异常
            /// </summary>
            [System.ComponentModel.Description("油量异常")]
            GPS_ALARM_TYPE_END_OIL_ABNORMAL             = 266,//油量异常
            /// <summary>
            /// 车辆被盗
            /// </summary>
            [System.ComponentModel.Description("车辆被盗")]
            GPS_ALARM_TYPE_END_STOLEN                   = 267,//车辆被盗
            /// <summary>
            /// 非法位移
            /// </summary>
            [System.ComponentModel.Description("非法位移")]
            GPS_ALARM_TYPE_END_MOVE_LAWLESS             = 268,//非法位移
            /// <summary>
            /// 碰撞侧翻报警
            /// </summary>
            [System.ComponentModel.Description("碰撞侧翻报警")]
            GPS_ALARM_TYPE_END_COLLISION                = 269,// 碰撞侧翻报警 

	        /// <summary>
            /// 区域超速报警
	        /// </summary>
            [System.ComponentModel.Description("区域超速报警")]
	        GPS_ALARM_TYPE_CMS_AREA_OVERSPEED			= 300,	//区域超速报警
	        /// <summary>
            /// 区域低速报警
	        /// </summary>
            [System.ComponentModel.Description("区域低速报警")]
	        GPS_ALARM_TYPE_CMS_AREA_LOWSPEED			= 301,	//区域低速报警
	        /// <summary>
            /// 进出入区域
	        /// </summary>
            [System.ComponentModel.Description("进出入区域")]
	        GPS_ALARM_TYPE_CMS_AREA_INOUT				= 302,	//进出入区域
	        /// <summary>
            /// 线路偏移
	        /// </summary>
            [System.ComponentModel.Description("线路偏移")]
	        GPS_ALARM_TYPE_CMS_LINE_INOUT				= 303,	//线路偏移
	        /// <summary>
            /// 时间段超速报警
	        /// </summary>
            [System.ComponentModel.Description("时间段超速报警")]
	        GPS_ALARM_TYPE_CMS_OVERSPEED				= 304,	//时间段超速报警
	        /// <summary>
            /// 时间段低速报警
	        /// </summary>
            [System.ComponentModel.Description("时间段低速报警")]
	        GPS_ALARM_TYPE_CMS_LOWSPEED					= 305,	//时间段低速报警
	        /// <summary>
            /// 疲劳驾驶
	        /// </summary>
            [System.ComponentModel.Description("疲劳驾驶")]
	        GPS_ALARM_TYPE_CMS_FATIGUE					= 306,	//疲劳驾驶
	        /// <summary>
            /// 超时停车
	        /// </summary>
            [System.ComponentModel.Description("超时停车")]
	        GPS_ALARM_TYPE_CMS_PARK_TOO_LONG			= 307,	//超时停车
	        /// <summary>
            /// 关键点监控报警
	        /// </summary>
            [System.ComponentModel.Description("关键点监控报警")]
	        GPS_ALARM_TYPE_CMS_AREA_POINT				= 308,	//关键点监控报警
	        /// <summary>
            /// 线路超速报警
	        /// </summary>
            [System.ComponentModel.Description("线路超速报警")]
	        GPS_ALARM_TYPE_CMS_LINE_OVERSPEED			= 309,	//线路超速报警
	        /// <summary>
            /// 线路低速报警
	        /// </summary>
            [System.ComponentModel.Description("线路低速报警")]
	        GPS_ALARM_TYPE_CMS_LINE_LOWSPEED			= 310,	//线路低速报警

            /// <summary>
            /// 区域超速报警
            /// </summary>
            [System.ComponentModel.Description("区域超速报警")]
            GPS_ALARM_TYPE_END_CMS_AREA_OVERSPEED       = 350,	//区域超速报警
            /// <summary>
            /// 区域低速报警
            /// </summary>
            [System.ComponentModel.Description("区域低速报警")]
            GPS_ALARM_TYPE_END_CMS_AREA_LOWSPEED        = 351,	//区域低速报警
            /// <summary>
            /// 进出入区域
            /// </summary>
            [System.ComponentModel.Description("进出入区域")]
            GPS_ALARM_TYPE_END_CMS_AREA_INOUT           = 352,	//进出入区域
            /// <summary>
            /// 线路偏移
            /// </summary>
            [System.ComponentModel.Description("线路偏移")]
            GPS_ALARM_TYPE_END_CMS_LINE_INOUT           = 353,	//线路偏移
            /// <summary>
            /// 时间段超速报警
            /// </summary>
            [System.ComponentModel.Description("时间段超速报警")]
            GPS_ALARM_TYPE_END_CMS_OVERSPEED            = 354,	//时间段超速报警
            /// <summary>
            /// 时间段低速报警
            /// </summary>
            [System.ComponentModel.Description("时间段低速报警")]
            GPS_ALARM_TYPE_END_CMS_LOWSPEED             = 355,	//时间段低速报警
            /// <summary>
            /// 疲劳驾驶
            /// </summary>
            [System.ComponentModel.Description("疲劳驾驶")]
            GPS_ALARM_TYPE_END_CMS_FATIGUE              = 356,	//疲劳驾驶
            /// <summary>
            /// 超时停车
            /// </summary>
            [System.ComponentModel.Description("超时停车")]
            GPS_ALARM_TYPE_END_CMS_PARK_TOO_LONG        = 357,	//超时停车
            /// <summary>
            /// 关键点监控报警
            /// </summary>
            [System.ComponentModel.Description("关键点监控报警")]
            GPS_ALARM_TYPE_END_CMS_AREA_POINT           = 358,	//关键点监控报警
            /// <summary>
            /// 线路超速报警
            /// </summary>
            [System.ComponentModel.Description("线路超速报警")]
            GPS_ALARM_TYPE_END_CMS_LINE_OVERSPEED       = 359,	//线路超速报警
            /// <summary>
            /// 线路低速报警
            /// </summary>
            [System.ComponentModel.Description("线路低速报警")]
            GPS_ALARM_TYPE_END_CMS_LINE_LOWSPEED        = 360,	//线路低速报警
 
            /// <summary>
            /// 安全帽报警
            /// </summary>
            [System.ComponentModel.Description("安全帽报警")]
            AI_SAFETY_HAT = 10001,	//安全帽报警
            /// <summary>
            /// 明火报警
            /// </summary>
            [System.ComponentModel.Description("明火报警")]
            AI_CATCH_FIRE = 10002,	//明火报警
            /// <summary>
            /// 聚众报警
            /// </summary>
            [System.ComponentModel.Description("聚众报警")]	
            AI_GATHERING_PEOPLE = 10003,	//聚众报警	
            /// <summary>
            /// 倒地报警
            /// </summary>
            [System.ComponentModel.Description("倒地报警")]
            FALL_ALARM = 10004,	//倒地报警	
            /// <summary>
            /// 越界报警
            /// </summary>
            [System.ComponentModel.Description("越界报警")]
            CROSS_BORDER = 10005,		//越界报警
            /// <summary>
            /// 闯入报警
            /// </summary>
            [System.ComponentModel.Description("闯入报警")]
            INTRUDER_ALARM = 10006,		//闯入报警
            /// <summary>
            /// 反光衣报警
            /// </summary>
            [System.ComponentModel.Description("反光衣报警")]
            REFLECTIVE_CLOTHING = 10007,		//反光衣报警
            // Names the other folders use for these values.
            cmd201 = 201,
            cmd202 = 202,
            ALARM_MOTIONDETECT_VIDEO_LOST = GPS_ALARM_TYPE_VIDEO_LOST,
            VideoAlarm = GPS_ALARM_TYPE_MOTION,
            PortAlarm = GPS_ALARM_TYPE_IO_1,
        }

        public enum CameraStatus
        {
            /// <summary>
            /// The default value 0 is none, which is neither online nor offline.
            /// </summary>
            none,
            Online,
            Offline
        }

        public enum CryptWEPType
        {
            /// <summary>
            /// ASCII is 0, so an unset key type reads as ASCII.
            /// </summary>
            ASCII,
            Hex16,
        }

        public enum CryptWPA_WPA2Type
        {
            /// <summary>
            /// TKIP
            /// </summary>
            [System.ComponentModel.Description("TKIP")]
            TKIP,
            /// <summary>
            /// AES
            /// </summary>
            [System.ComponentModel.Description("AES")]
            AES,
        }

        public enum CtrlType
        {
            /// <summary>
            /// Stop and restore commands come in pairs, odd then even, for example 1 and 2 or 9 and
            /// 10.
            /// </summary>
            GPS_CTRL_TYPE_OIL_STOP = 1,		//1-断油断电
            GPS_CTRL_TYPE_OIL_RESTORE = 2,		//2-通油通电
            GPS_CTRL_TYPE_ELEC_STOP = 3,		//3-断电
            GPS_CTRL_TYPE_ELEC_RESTORE = 4,		//4-通电
            GPS_CTRL_TYPE_REBOOT = 5,		//5-重启
            GPS_CTRL_TYPE_RESET = 6,		//6-复位

            /// <summary>
            /// Values 7 and 8 are defined twice. They mean a device number or status request here,
            /// and sleep or wake on a WIFI device further down. Which meaning applies depends on
            /// the target device, not on the value.
            /// </summary>
            GPS_CTRL_TYPE_MOD_DEV_NUM_OR_GET_STATUS = 7,		//7-修改删除设备号或者获取状态
            GPS_CTRL_TYPE_3G_REBOOT_IP = 8,		//8-3G模块重新拨打设备地址

            /// <summary>
            /// This shares value 7 with GPS_CTRL_TYPE_MOD_DEV_NUM_OR_GET_STATUS, so a switch cannot
            /// list both as cases. Turning 7 back into text yields only one of the two names.
            /// </summary>
            GPS_CTRL_TYPE_SLEEP = 7,		//7-WIFI设备：休眠
            /// <summary>
            /// This shares value 8 with GPS_CTRL_TYPE_3G_REBOOT_IP, with the same limits as the
            /// pair above.
            /// </summary>
            GPS_CTRL_TYPE_WAKE = 8,		//8-WIFI设备：唤醒

            GPS_CTRL_TYPE_START_RECORD = 9,		//9-开启录像
            GPS_CTRL_TYPE_STOP_RECORD = 10,		//10-停止录像
            GPS_CTRL_TYPE_START_CRUISE = 11,		//11-开启巡航
            GPS_CTRL_TYPE_STOP_CRUISE = 12,		//12-停止巡航
            GPS_CTRL_TYPE_WRITE_LOG = 13,		//13-写日志
            GPS_CTRL_TYPE_FORMAT_HDD = 14,		//14-格式化

            GPS_CTRL_TYPE_MILEAGE_CLEARED = 15,		//15-车辆里程归零
            GPS_CTRL_TYPE_FLIP_HORIZONTAL = 16,		//16-水平翻转
            GPS_CTRL_TYPE_FLIP_VERTICAL = 17,		//17-垂直翻转

            /// <summary>
            /// 18 is the last of the plain control codes.
            /// </summary>
            GPS_CTRL_TYPE_CLEAR_ALARM = 18,		//清除报警

            /// <summary>
            /// Parameter commands start at 8001 so they cannot collide with the 1-18 control codes.
            /// GET is odd and SET is the next even number, for example 8005 and 8006 for video code
            /// settings.
            /// </summary>
            PARAM_GET_LOCAL_NET = 8001,
            PARAM_SET_LOCAL_NET = 8002,
            PARAM_GET_WIFI_CONF = 8003,
            PARAM_SET_WIFI_CONF = 8004,
            PARAM_GET_VIDEO_CODE_CONF = 8005,
            PARAM_SET_VIDEO_CODE_CONF = 8006,
            PARAM_GET_OSD_CONF = 8007,
            PARAM_SET_OSD_CONF = 8008,
            PARAM_GET_USER_CONF = 8009,
            PARAM_SET_USER_CONF = 8010,

            /// <summary>
            /// Version query and upgrade continue the 8001-8010 parameter numbering.
            /// </summary>
            PARAM_GET_DEVICE_VERSION = 8011,//获取设备版本
            PARAM_GET_DEVICE_UPGRADE = 8012,//设备升级

            /// <summary>
            /// This stands alone at 9007, outside both the control range and the 8001-8012
            /// parameter range.
            /// </summary>
            PARAM_TRANSPARENT_COMFIG = 9007, //传感器透传
            // Names the other folders use for these values.
            Reboot_5 = 5,
            RevertFactoryConfig_6 = 6,
            ClearAlarm_18 = 18,
        }

        /// <summary>
        /// Codec ids sit in one numbering shared by video (1-2) and audio (3 and up). No member has
        /// value 8, so a cast of 8 gives an unnamed value.
        /// </summary>
        public enum DataEndcodeType
        {
            H264 = 1,//h264格式	
            H265 = 2,//H265格式

            /// <summary>
            /// Audio codecs start at 3. The PCM variants differ only in sample rate (48k, 16K, 8K).
            /// </summary>
            G711A = 3,//G711格式
            G711U = 4,//g711
            G726 = 5,
            PCM_48k = 6,
            AAC = 7,
            Opus = 9,
            PCM_16K = 10,
            PCM_8K = 11,
            // Names the other folders use for these values.
            MCS08_AUDIO_CODECID_OPUS_16000 = 12,
            MCS08_AUDIO_CODECID_OPUS_8000 = 13,
            AUDIO_PCM = 14,
            MIJIA_H264 = 15,
            MIJIA_H265 = 16,
            VIDEO_JPEG = 17,
            PROG_DATA_TYPE_VIDEO_JPEG = 18,
            PROG_DATA_TYPE_VIDEO_H264 = 19,
            PROG_DATA_TYPE_VIDEO_H265 = 20,
            G711_A = G711A,
            DATAENDCODETYPE_PCM = AUDIO_PCM,
            ENM_AUDIOCODING_PCM = AUDIO_PCM,
            VIDEO_H264 = H264,
            VIDEO_H265 = H265,
        }

        public enum DataFrameType
        {
            FRM_TYPE_HEAD = 1,
	        /// <summary>
	        /// These values are compared as whole 32-bit ints against the frame type field, so the
	        /// byte order noted beside this member must match how that field is read. FRM_TYPE_HEAD
	        /// = 1 is far outside this range, so it can never collide with them.
	        /// </summary>
	        FRM_TYPE_I    = 0x63643000,	/* 视频I帧，该值高位放在最后 */
            FRM_TYPE_P = 0x63643100,
            FRM_TYPE_A = 0x63643230,
            FRM_TYPE_INFO = 0x63643939,
            // Names the other folders use for these values.
            MCS8_AUDIO_DATA = 1667512634,
        }

        public enum DevMobileType
        {
            /// <summary>
            /// 2G
            /// </summary>
            [System.ComponentModel.Description("2G")]
            Net2G,
            /// <summary>
            /// 3G
            /// </summary>
            [System.ComponentModel.Description("3G")]
            Net3G,
            /// <summary>
            /// 4G
            /// </summary>
            [System.ComponentModel.Description("4G")]
            Net4G,
        }

        public enum DevNetModel
        {
            /// <summary>
            /// Values start at 1, so the default value 0 is not a valid network model.
            /// </summary>
            NetWifi=1,
            Net3G4G=2,
        }

        public enum DevStatus
        {
            /// <summary>
            /// The default value 0 means offline, so an unset DevStatus reads as offline.
            /// </summary>
            Offlile,
            Online,
            Alarm,
        }

        public enum DeviceType
        {
            none,
            /// <summary>
            /// BwcDev is 1 and BwcPcCenter is 2 by order. Value 3 has no name.
            /// </summary>
            BwcDev,
            BwcPcCenter,
            AudioDev=4,//音柱
            MultiChannelDev=5,
            GB28181=11,
            Onvif = 12,
            /// <summary>
            /// This value matches NodeType.GPS (21), and Gb28181Server matches at 30. Keep both
            /// enums in step if either changes.
            /// </summary>
            GPS=21,
            Gb28181Server=30,
            // Names the other folders use for these values.
            LocalNet_BODYCAMERA_1 = 1,
            LocalNet_NVR_2 = 2,
            LocalNet_ENCODER_11 = 11,
            LocalNet_SERVER_30 = 30,
            LocalNetDVR_165state5 = 31,
            LocalNetDVR_165Ax5 = 32,
            CMS = 33,
            DVR = 34,
            NVR = 35,
            BD = 36,
            MijiaGateway = 37,
            PC = 38,
            Gateway = 39,
            视频设备 = 40,
            MCUCLIENT = 41,
            DEV_VIRDEV_INNER_DATABASE = 42,
            UVS_BM_CLIENT = 43,
            PT = 44,
            DEVICE_CAMERA = 45,
            BWC = BwcDev,
        }

        public enum DiskType
        {
            /// <summary>
            /// 内存卡类型
            /// </summary>
            SD,
            /// <summary>
            /// 硬盘类型
            /// </summary>
            HDD,
            /// <summary>
            /// 固体RAM类型硬盘
            /// </summary>
            SSD,
        }

        public enum DownloadStatus
        {
            /// <summary>
            /// none is 0, so a new record with no status set reads as not started.
            /// </summary>
            none,
            Downloading,
            Complete,
            Fail,
            // Names the other folders use for these values.
            wait = 4,
            success = Complete,
            fail = Fail,
            Waiting = wait,
        }

        public enum DsDevType
        {
            /// <summary>
            /// 0 means no device type, so an unset field is not mistaken for V6.
            /// </summary>
            none = 0,
            /// <summary>
            /// V6 and T8 have fixed values 1 and 2, so they keep their numbers if members are
            /// added.
            /// </summary>
            V6 = 1,
            T8 = 2,
        }

        public enum DsUserType
        {
            none = 0,
            /// <summary>
            /// This value equals UserType.SuperAdmin (19), so a cast between the two enums keeps
            /// the super admin role. The order of the members does not affect their values.
            /// </summary>
            SuperAdmin = 19,
            Users = 1
        }

        public enum ErrorInfo
        {
            /// <summary>
            /// Only 1 means success and 0 is a plain failure flag. Values from -1 down are specific
            /// errors. UPGRADING (600) is positive but is not success, so callers must not treat
            /// every value above 0 as success.
            /// </summary>
            SUCCESS = 1,			//成功
            FAILE_FLAG = 0,
            REQ_FAIL_GET_ADAPTER = -1,			// 查找设备交互报文适配器失败 
            REQ_USED_WINDOW = -2,			// 该通道属于不同步下载，必须使用另外的窗口 
            REQ_OVER_MAXLINK = -3,			// 超过最大通道数限制 
            REQ_DVR_NOT_CONNECT = -4,			// 没有连接到设备 
            REQ_ERR_VIDEOPROCESS = -5,			// 窗口播放过程异常或者窗口正在异常状态 
            REQ_NOT_RECEIVE_DATA = -6,			// 没有收到数据 

            //PLAY模块引起返回值
            PLAY_FAIL_GET_PORT = -7,			// 获取PLAY PORT 失败 
            PLAY_NULL_HEADDATA = -8,			// 首数据为空 
            PLAY_FAIL_PLUGIN_INIT = -9,			// 插件初始化失败 
            PLAY_FAIL_PLUGIN_PLAY = -10,			// 插件PALY失败
            //公共错误返回值
            FAIL_DISCONNECT_INDEX = -11,			// 索引失败原因是没有先发起连接请求 
            FAIL_DISCONNECT_STREAM = -12,			// 实发实收报文适配器断开码流传输失败原因是链路已经断开 

            //PLAYANDREC返回值
            REQ_FAIL_GET_PLAYOBJ = -13,			// 获取IPreview对象失败 
            REQ_ERROR_GET_PLAYOBJ = -14,			// 找不到实况流对应的回放对象 
            REQ_FAIL_ASKFOR_STREAM = -15,			// 下载数据流失败 
            REQ_UNSET_CALLBACK = -16,			// 回调函数没有注册 
            WAIT_REALHEAD_TIMEOUT = -17,			// 等待视频流头数据超时 
            WAIT_REALSTREAM_TIMEOUT = -18,			// 等待视频流数据超时 
            INIT_PLAYER_FAILED = -19,			// 初始化播放库失败 
            START_PALYER_FAILED = -20,			// 启动播放库失败 
            OVER_MAX_RETRY_COUNT = -21,			// 超过最大重试次数 

            //野豹回放返回值
            RECORDPLAY_CANNOTFIND_CHANNELPLAY = -22,			//无法找到通道回放 
            PARAMERROR = -23,			//参数错误 
            RECORDPLAY_CANNOTALLOC_FILELISTBUFFER = -24, 		//无法分配查询文件列表缓冲 
            AUDIO_TALK_ALREDAY_EXISTS = -25,			// 已经存在双向对讲链路 
            VIDEO_IS_OPENED = -26,			// 视频已经打开 

            PASSWORD_REEOR = -27,			// 密码错误
            USER_NAME_ERROR = -28,			// 用户名错误	
            OPEN_AUDIO_ERROR = -29,			// 打开音频失败	
            USER_TIME_OUT_ERROR = -30,			// 用户登录超时
            OTHER_USER_LOGINING_ERROR = -31,			// 另外一个用户正在登录
            USER_BE_KILLED = -32,			// 用户被踢掉线
            /// <summary>
            /// This falls outside the -1 to -40 error run, so a range check on that run will miss
            /// it.
            /// </summary>
            NETEVENT_CONECT_SERVER_FAIL = -2001,
            /// <summary>
            /// -33 to -39 are unused, so casting them yields unnamed values.
            /// </summary>
            FILE_NAME_ERROR = -40,            //文件名错误
            UPGRADING = 600, //升级中
            /// <summary>
            /// This is an in-progress marker, not a final result. It is far below the real error
            /// codes, so it cannot be mistaken for one of them.
            /// </summary>
            REQUESTING = -9999, //正在请求中
            // Names the other folders use for these values.
            LoginErrorPwd = 601,
            LoginErrorUserNameIsNull = 602,
            LoginErrorUserNameIsNull2 = 603,
            LoginAccountIsOnlineClient = 604,
            ErrorInfo_UserMaxLogin = 605,
            LicenseSysClient2LoginForbid = 606,
            InitClientOK = 607,
            NoFind = 608,
            MediaPlaying_TotalRate = 609,
            FaildMicExption = 610,
            NormalConnect = 611,
            Success = SUCCESS,
            Succeed = SUCCESS,
            SUCCESSFUL = SUCCESS,
            isSuccess = SUCCESS,
            RESULT_OK = SUCCESS,
            Fail = FAILE_FLAG,
        }
        /// <summary>
        /// The base type is declared as int so these values pass unchanged as the int event code of
        /// the callback.
        /// </summary>
        public enum EventCallBackModelType : int
        {
            /// <summary>
            /// -1 marks an unknown operation. Values 3, 21 and 25 have no name, so casting them
            /// yields unnamed values.
            /// </summary>
            NETEVENT_UNKNOWN = -1,           //未知操作
            NETEVENT_LOGIN = 0,           //登陆
            NETEVENT_LOGOUT = 1,           //退出登陆
            NETEVENT_GetDeviceList = 2,           //请求设备列表
            NETEVENT_STREAM_OPENING = 4,           //预览请求中
            NETEVENT_STREAM_OK = 5,           //预览成功
            NETEVENT_STREAM_ERROR = 6,           //预览失败
            NETEVENT_STREAM_CLOSE = 7,           //关闭预览
            NETEVENT_PB_OPENING = 8,           //录像回放请求中
            NETEVENT_PB_OK = 9,           //录像回放成功
            NETEVENT_PB_ERROR = 10,          //录像回放失败
            NETEVENT_PB_CLOSE = 11,          //关闭录像回放
            NETEVENT_TALK_OPENING = 12,          //对讲请求中
            NETEVENT_TALK_OK = 13,          //对讲成功
            NETEVENT_TALK_ERROR = 14,          //对讲失败
            NETEVENT_TALK_CLOSE = 15,          //关闭对讲
            NETEVENT_PTZ_CTRL = 16,          //云台控制
            NETEVENT_DEV_CTRL = 17,          //视频设备控制
            NETEVENT_STREAM_LOST = 18,          //视频中断
            NETEVENT_NOTIFY = 19,          //服务端的通知信息
            NETEVENT_LIST = 20,          //列表返回信息
            NETEVENT_TRANS_PERCENT = 22,          //回放进度条进度
            NETEVENT_EVENT_GPS_INFO = 23,          //GPS详细信息
            NETEVENT_DEVICE_STATUS = 24,          //送GPS设备的当前状态事件告警
            NETEVENT_DEVICE_REGISTER = 26,          //在线设备注册信息
            NETEVENT_CAPTURE = 27,          //抓拍
            NETEVENT_ANSWER = 28,          //应答
            NETEVENT_DECODE_VIDEO = 29,          //数据解码视经
            NETEVENT_AUDIO_OPENING = 30,          //请求开启语音中
            NETEVENT_DECODE_AUDIO = 31,          //数据解码音频
            NETEVENT_OPEN_AUDIO_ERROR = 32,          //打开音频失败
            NETEVENT_CLOSE_AUDIO = 33,          //音频关闭
            /// <summary>
            /// Values 29 to 33 are reused. NETEVENT_SUBSCRIBE_GPS equals NETEVENT_DECODE_VIDEO
            /// (29), and so on up to NETEVENT_GET_IO_STATUS equals NETEVENT_CLOSE_AUDIO (33). A
            /// switch cannot hold both names of a pair, and converting the number to a name returns
            /// only one of them.
            /// </summary>
            NETEVENT_SUBSCRIBE_GPS = 29,          //订阅GPS
            NETEVENT_SUBSCRIBE_ALARM = 30,          //订阅报警
            NETEVENT_QUERY = 31,          //查询
            NETEVENT_DOWNLOAD_SNAP = 32,          //下载抓拍
            NETEVENT_GET_IO_STATUS = 33,          //查询IO报警
            NETEVENT_DEVICE_CONFIG = 34,			// 车辆配置
            NETEVENT_DEVICE_GETCOLOUR = 35,			// 色值
            NETEVENT_DEVICE_SETCOLOUR = 36,			// 色值
            NETEVENT_COMPLETE = 37,          //获取完成
            NETEVENT_QUERYRET = 38,          //查询结束
            NETEVENT_DEVICE_UPGRADE = 134,         //设备升级
            NETEVENT_GET_FLOW_RATE_FOR_DOWN = 135, //获取回放视频视频流量
            NETEVENT_PARAM_CONFIG = 136, //获取或设置参数 op = 0 获取, 1 设置
            NETEVENT_GET_FLOW_RATE_FOR_PLAY = 137, //获取播放视频流量
            NETEVENT_FILE_DOWNLOAD = 138,          //下载文件操作
            NETEVENT_FILE_DOWNLOAD_COMPATE = 139,          //下载文件完成
            NETEVENT_DEVICE_STATUS_List = 162,             //送在线设备的当前状态列表事列事件回调
            /// <summary>
            /// This has the same value, 135, as NETEVENT_GET_FLOW_RATE_FOR_DOWN, so the two cannot
            /// be told apart once received.
            /// </summary>
            NETEVENT_GET_FLOW_RATE = 135,          //查询流量
            SENSOR_DATA_TRANSPARENT = 150,			// 传感器透传数据
            NET_VIDEO_DATA_BACK = 161,			// 车辆自动上报视屏数据事件回调
            UPLOADFILE = 163,			// 手机上传文件
            STOP_LOCAL_RECORD = 164,			// 停止本地录像
            MCS8_MSG_RESPONSE = 200,			// MCS8服务器响应消息
            MCS8_NEW_PEER = 201,			// MCS新的对端加入组
            MCS8_NEW_CONSUMER = 202,			// MCS新的媒体源消费者
            MCS8_PEER_CONNECTED = 203,			// MCS对端组加入成功
            MCS8_PEER_CLOSE = 204,			// MCS对端断开连接，退出组
            MCS8_PEER_CONNECT_ERROR = 205,			// MCS对端连接组的时候出错
            MCS8_ADD_TO_ROOM_SUC = 206,			// MCS服务器_加入组成功
            MCS8_ADD_TO_ROOM_ERROR = 207,			// MCS服务器 加入组失败
            MCS8_CREATE_PRODUCT_VIDEO_SUC = 208,			// MCS服务器 创建视频生产者成功
            MCS8_CREATE_PRODUCT_VIDEO_ERROR = 209,			// MCS服务器 创建视频生产者失败
            MCS8_CREATE_PRODUCT_AUDIO_SUC = 210,			// MCS服务器 创建音频生产者成功
            MCS8_CREATE_PRODUCT_AUDIO_ERROR = 211,			// MCS服务器 创建音频生产者失败
            MCS8_APPLY_TALK_SUC = 212,			// MCS服务器 申请会话（强制性投送）成功
            MCS8_APPLY_TALK_ERROR = 213,			// MCS服务器 申请会话（强制性投送）失败
            MCS8_FREE_TALKER_APPLY_SUC = 214,			// MCS服务器 释放会话人请求成功
            MCS8_PEER_START_TALKING = 215,			// MCS服务器 通知组成员开始会话
            MCS8_PEER_STOP_TALK = 216,			// MCS服务器 通知组成员停止会话
            MCS8_CREATE_CONSUMER_SUC = 217,			// MCS服务器 创建消费者成功
            MCS8_CREATE_CONSUMER_ERROR = 218,			// MCS服务器 创建消费者失败
            MCS8_MEETING_OUT_SUC = 219,			// MCS服务器 强制退会
            MCS8_NO_AGREE_INTO_GROUP_SUC = 220,			// MCS服务器 拒绝加入会议
            MCS8_CLOSE_MEDIA_MONITOR_SUC = 221,			// MCS服务器 关闭媒体监控
            MCS8_JOIN_ROOM_AND_PRODUCT_SUC = 222,			// MCS加入组 开始监视成功
            MCS8_RESET_DEV_TREE_OFFLINE = 223,			// 发送对讲消息失败，重置为离线状态
            MCS8_SEND_WORKNO_RESPONSE = 224,			// MCS8发送工号响应
            MCS8_SHARE_VIDEO_REQUEST = 225,			// MCS8视频分享请求
            MCS8_AI_CALLBACK = 226,			// 2020-03-03 新增支持ai识别 车载平台 AI 车辆 AI 报警的回调
            NETEVENT_AUDIO_FLOW_RATE = 227,			// 音频流量回调 2020-04-01
            GET_GROUP_LIST_RESPONSE = 228,			// 回复获取会话列表响应
            SERVER_MSG_RESPONSE = 229,			// 中心服务器响应消息
            MCS8_OPEN_MIC_FALL = 230,			// MCS8服务器 打开麦克风失败
            MCS8_DEV_UPGRADE_RESPONSE = 231,			// 升级设备响应
            /// <summary>
            /// The caption describes a local recording operation even though the name says audio.
            /// Go by the caption and the code that raises this event, not the name.
            /// </summary>
            MCS8_OPEN_AUDIO = 232,			// 废弃：关闭本地录像
            /// <summary>
            /// Value 233 is skipped between this member and MCS8_OPEN_AUDIO.
            /// </summary>
            MCS8_CLOSE_AUDIO = 234,			// 废弃：关闭全部本地录像
            MCS8_START_LOCAL_RECORD = 235,			// 开启本地录像返回
            MCS8_STOP_LOCAL_RECORD = 236,			// 关闭本地录像返回
            MCS8_OPEN_VIDEO_DEV_FALL = 237,			// 无法打开视频设备
            MCS8_RECORD_SEARCH_RESULT = 238,			// MCS服务器回放搜索结果
            MCS8_RECORD_MEDIA_END_RESULT = 239,			// MCS服务器回放搜索结果(媒体接收结束)
            DS_RECORD_SEACH = 240,			// 设备录像搜索所有结果
            DS_PLAY_BACK = 241,			// 设备启动录像回放
            DS_PLAY_CTRL = 242,			// 设备录像回放播放控制
            DS_PLAY_MOVE = 243,			// 设备录像回放拖动播放
            DS_STOP_PLAY_BACK = 244,			// 设备停止录像回放
            UPLOAD_FILE_POS = 245,			// 上传文件进度
            UPLOAD_FILE_COMPLETE = 246,			// 上传文件完成
            SUB_TALK_STSTUS = 247,
            FREE_SUB_TALK = 248,
            PLAYBACK_RESULT = 300,
            UPDATE_PLAYER_ID_RESULT = 400,
            // Names the other folders use for these values.
            PlayAudioNotify = 401,
            PauseAudioNotify = 402,
            StartLocalRecordNotify = 403,
            StopLocalRecordNotify = 404,
            EVENTCALLBACK_LOGOUT = 405,
            EVENTCALLBACK_REPORT_ALARM = 406,
            EVENTCALLBACK_LOCAL_ALARM_INFO = 407,
            EVENTCALLBACK_RECEIVE_GB28181_ALARM_INFO = 408,
            SheXiangExit = EVENTCALLBACK_LOGOUT,
            AlarmPush = 410,
            AlarmPush1 = 411,
            OnlineDevice = 412,
            GpsInfo = 413,
            SVR_EV_LOGIN = 414,
            SDK_CMD_LOGIN_MEDIA = 415,
            EventCallBackModelType_ErrorInfo = 416,
            EventCallBackModelType_RelativeDeviceStreamRate = 417,
            EventCallBackModelType_VideoAreaVehicle = 418,
            DevAlarmCallBack = 419,
            UpdateGpsCallBack = 420,
            NewGroupConnectCallBack = 421,
            DevStatuCallBack = 422,
            OpenShareVideo = 423,
            GetAiCallBack = 424,
            VideoSnap = 425,
            VideoMediaResumemediaConsumer = 426,
            VideoMediaPausemediaConsumer = 427,
            LocalRecordingStartRet = 428,
            LocalRecordingStopRet = 429,
            MediaProductProgress = 430,
            VideoMediaProductPauseProgress = 431,
            NewPeer = 432,
            NewConsumer = 433,
            PeerScoketClosed = 434,
            MeetingUserAdd = 435,
            JoinSubTalkResult = 436,
            JoinSubTalkProgress = 437,
            UpdateMicState = 438,
            MeetingClose = 439,
            MeetingOut = 440,
            SubTalkStatus = 441,
            SubTalkStatusNotify = 442,
            课堂改名 = 443,
            强拆 = 444,
            会议离开 = 445,
            IOT_EVENT_LOST = 446,
            middleJoin = 447,
            ClosePeer = 448,
            DevOnLine = 449,
            NewTalker = 450,
            StopTalk = 451,
            TalkTimeOut = 452,
            OtherNewTalker = 453,
            TalkOver = 454,
            myMeetingOutNotice = 455,
            OtherStopTalk = 456,
            VGROAD_NODE_GPS = 457,
            PLAY_SEARCH_LIST = 458,
            PLAY_CTRL = 459,
            UploadFilePos = 460,
            UploadFileEnd = 461,
            LocalNetCBEvent_Api_CMD = 462,
            LocalNetCBEvent_Common = 463,
            GPS = 464,
            SubTalkDisconnect = 465,
            MCS8CameraInit = 466,
            EventCallBackGB28181 = 467,
            LocalMediaErrorBack = 468,
            newPeer = NewPeer,
            newConsumer = NewConsumer,
            closePeer = ClosePeer,
        }
        public enum FileLableType
        {
            /// <summary>
            /// 传文件存储在中心（毫秒）
            /// </summary>
            None = -1,
            /// <summary>
            /// 录像文件是有序时间断的
            /// </summary>
            Normal = 0,
            /// <summary>
            /// 报警类型 取日期时分秒（决定显示之前的资源）
            /// </summary>
            Akey = 1,
            // Names the other folders use for these values.
            all = None,
            normal = Normal,
            Important = Akey,
            File_Lable_Unknown = None,
            File_Un_Lable = Normal,
            File_Lable = Akey,
        }
        public enum FileType
        {
            /// <summary>
            /// 0 means no file type. The video formats start at 3.
            /// </summary>
            none = 0,
            img = 1,
            audio = 2,
            video = 3,
            video_asf = 4,
            // Names the other folders use for these values.
            PNG = 5,
            m4v = 6,
            DevClientFileType_Sub_Av = 7,
            All = 8,
            Video_alarm = 9,
            Warning = 10,
            Unkown = none,
            // The local-disk search's filter for files that are neither video nor picture.
            DevClientFileType_UnKnow = Warning + 1,
            image = img,
            Picture = img,
            JPG = img,
            photo = img,
            DevClientFileType_Main_Pic = img,
            WAV = audio,
            Video = video,
            MP4 = video,
            DevClientFileType_Main_Av = video,
            // 0, no type filter: the local-disk search's first entry and its default.
            DevClientFileType_AllFile = none,
        }

        public enum FtpConnType
        {
            /// <summary>
            /// The values are sent as 0 and 1, so adding a member in between shifts nothing only if
            /// explicit values are kept.
            /// </summary>
            ftp = 0,//ftp
            ftps = 1,//ftps
        }

        public enum HDDStatus
        { 
            none=0,
            /// <summary>
            /// For 1 to 8 the value is 3 × (HDD1 state) + (HDD2 state) + 1, with Normal 0,
            /// Disconnect 1 and NoPower 2. For example HDD1 Disconnect with HDD2 NoPower gives
            /// 3×1+2+1 = 6.
            /// </summary>
            HDD1NormalHDD2Normal=1,
            HDD1NormalHDD2Disconnect=2,
            HDD1NormalHDD2NoPower=3,

            HDD1DisconnectHDD2Normal=4,
            /// <summary>
            /// This sits where both disks are disconnected (3×1+1+1 = 5).
            /// </summary>
            NoHDD=5,
            HDD1DisconnectHDD2NoPower=6,

            HDD1NoPowerHDD2Normal=7,
            HDD1NoPowerHDD2Disconnect=8,
            HDD1NoPowerHDD2Power=9,
        }

        public enum IconsIndexes
        {
            /// <summary>
            /// The members count from 0 in order, so reordering them changes the values.
            /// </summary>
            Unkown,
            Folder,
            Image,
            Audio,
            Video,
            // Names the other folders use for these values.
            unknow = Unkown,
            image = Image,
            video = Video,
            media = Audio,
        }


        public enum ImMsgType
        {
            /// <summary>
            /// Numbering starts at 1, so 0 is not a valid message type.
            /// </summary>
            text = 1,
            custom = 2,
            tip = 3, //小灰条消息
            tts = 4, //本地语音
            image = 5,
            audio = 6,
            video = 7,
            file = 8, //文件
            geo = 9
        }

        public enum MapPageType
        {
            /// <summary>
            /// 视频监控页面
            /// </summary>
            monitor,
            /// <summary>
            /// 录像回放页面
            /// </summary>
            GpsPlayBack,
            // Names the other folders use for these values.
            RealVideo = 2,
            GisPlayBack = GpsPlayBack,
            Device = monitor,
        }

        public enum MapType
        { 
            /// <summary>
            /// Baidu is 0, so an unset map type reads as Baidu.
            /// </summary>
            Baidu,
            Google,
            // Names the other folders use for these values.
            Gaode = 2,
            Auto = 3,
        }

        public enum NodeStatus
        {
            /// <summary>
            /// Each group of online, offline and alarm uses consecutive values, for example 2 to 4
            /// for Dvs and 8 to 10 for people.
            /// </summary>
            Account=0,
            Station=1,	
            DvsOnline=2,	
            DvsOffLine=3,
            DvsAlarm=4,

            CameraOnline=5,
            cameraOffLine=6,
            cameraView = 7,

            PeopleOnline=8,
            PeopleOffline=9,
            PeopleAlarm=10,

            BwcPcOnline=11,
            BwcPcOffline=12,
            BwcPcAlarm=13,

            Gb28181ServerOnline=14,
            Gb28181ServerOffline=15,

            /// <summary>
            /// These three members have no explicit value and continue from 15, so they are 16, 17
            /// and 18. Inserting a member above them shifts these numbers.
            /// </summary>
            GpsJt808DevOnline, //车载GPS
            GpsJt808DevOffline,
            GpsJt808DevAlarm,
            // Names the other folders use for these values.
            Camera_Open_2 = 2,
            Camera_Open_5 = 5,
            Camera_Close_6 = 6,
            mobile_camera_on_8 = 8,
        }

        public enum NodeType
        {
            none,
            /// <summary>
            /// The members from none to Sensor count 0 to 6 in order.
            /// </summary>
            root,
            station,
            account,
            DvsDevice,
            camera,
            Sensor,
            /// <summary>
            /// The values 21 and 30 match DeviceType.GPS and DeviceType.Gb28181Server, so casting
            /// between the two enums keeps these two kinds. Members from station to Sensor are 2 to
            /// 6 by order, which does not match DeviceType.
            /// </summary>
            GPS = 21,
            Gb28181Server=30,
            // Names the other folders use for these values.
            Device_0 = 0,
            DeviceGroup_1 = 1,
            DeviceFolder_2 = 2,
            GbDomain_3 = 3,
            Channel_5 = 5,
            PersonManage_21 = 21,
            GbServer_30 = 30,
            Bwc = 31,
            CurrentLogin = 32,
            Node_PICKUP_DEVICE = Device_0,
            穿透式视频机 = 34,
            Dvs = Device_0,
            DvsNode = Device_0,
            ENUM_TREENODE_TYPE_DVS = Device_0,
            eDeviceNode = Device_0,
            Device = Device_0,
            DeviceNode = Device_0,
            DEV = Device_0,
            ND_DEV = Device_0,
            设备 = Device_0,
            NodeType_Vehicle = Device_0,
            Camera = Channel_5,
            CammerVideo = Channel_5,
            NodeType_CHN = Channel_5,
            eChannelNode = Channel_5,
            Group = DeviceFolder_2,
            Entrance = DeviceFolder_2,
            gb28181 = GbDomain_3,
            Station = DeviceFolder_2,
        }

        public enum PlayStatus
        {
            /// <summary>
            /// The values follow the order of the members, from UnKnown = 0 to pause = 3. The
            /// Description text is the caption shown for each state.
            /// </summary>
            [System.ComponentModel.Description("未知")]
            UnKnown,
            [System.ComponentModel.Description("直播中")]
            LiveViewing,
            [System.ComponentModel.Description("回放中")]
            Playbacking,
            [System.ComponentModel.Description("暂停")]
            pause,
        }

        public enum PlayType
        {
            /// <summary>
            /// none is 0, so an unset play type does not select any playback.
            /// </summary>
            none,
            /// <summary>
            /// 实时视频
            /// </summary>
            RealVideo,
            /// <summary>
            /// 中心录像回放
            /// </summary>
            CenterRecordPlay,
            /// <summary>
            /// 打开本地录像回放
            /// </summary>
            LocalRecordPlay,
            /// <summary>
            /// 终端录像回放
            /// </summary>
            DeviceRecordPlay,
            // Names the other folders use for these values. PlayType_Vod is the live stream a cell
            // asks for: live cells leave CurePlayType unset, and only playback sets PLAY_BACK.
            PlayType_Vod = none,
            PLAY_BACK = DeviceRecordPlay,
        }

        public enum PtzCtrlCmd
        {
            /// <summary>
            /// 停止操作
            /// </summary>
            [System.ComponentModel.Description("停止操作")]
            PtzStop=0x00,       /* 停止操作 */
            /// <summary>
            /// 云台以SS的速度左转
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度左转")]
            Left=0x01,			/* 云台以SS的速度左转 */
            /// <summary>
            /// 云台以SS的速度右转
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度右转")]
            Right=0x02,			/* 云台以SS的速度右转 */
            /// <summary>
            /// 云台以SS的速度上仰
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度上仰")]
            Up=0x03,			/* 云台以SS的速度上仰 */
            /// <summary>
            /// 云台以SS的速度下俯
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度下俯")]
            Down=0x04,		 	/* 云台以SS的速度下俯 */
            /// <summary>
            /// 云台以SS的速度上仰和左转
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度上仰和左转")]
            LeftUp=0x05,		/* 云台以SS的速度上仰和左转 */
            /// <summary>
            /// 云台以SS的速度上仰和右转
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度上仰和右转")]
            RightUp=0x06,		/* 云台以SS的速度上仰和右转 */
            /// <summary>
            /// 云台以SS的速度下俯和左转
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度下俯和左转")]
            LeftDown=0x07,		/* 云台以SS的速度下俯和左转 */
            /// <summary>
            /// 云台以SS的速度下俯和右转
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度下俯和右转")]
            RightDown=0x08,		/* 云台以SS的速度下俯和右转 */
            /// <summary>
            /// 焦点缩小
            /// </summary>
            [System.ComponentModel.Description("焦点缩小")]
            Focus_Smaller=0x0e,
            /// <summary>
            /// 焦点放大
            /// </summary>
            [System.ComponentModel.Description("焦点放大")]
            Focus_Larger=0x0d,
            /// <summary>
            /// 光圈缩小
            /// </summary>
            [System.ComponentModel.Description("光圈缩小")]
            Aperture_Smaller=0x0b,
            /// <summary>
            /// 光圈放大
            /// </summary>
            [System.ComponentModel.Description("光圈放大")]
            Aperture_Larger=0x0c,
            /// <summary>
            /// 范围放大
            /// </summary>
            [System.ComponentModel.Description("范围放大")]
            ZoomIn_Larger=0x0A,
            /// <summary>
            /// 范围缩小
            /// </summary>
            [System.ComponentModel.Description("范围缩小")]
            ZoomIn_Smaller=0x09,

            /// <summary>
            /// 接通灯光电源
            /// </summary>
            [System.ComponentModel.Description("接通灯光电源")]
            LightOn=0x0F,	    /* 接通灯光电源 */
            /// <summary>
            /// 停止灯光
            /// </summary>
            [System.ComponentModel.Description("停止灯光")]
            LightOff=0x10,		    /* 停止灯光 */
            /// <summary>
            /// 接通雨刷开关
            /// </summary>
            [System.ComponentModel.Description("接通雨刷开关")]
            WiperOn=0x11,		    /* 接通雨刷开关 */
            /// <summary>
            /// 停止雨刷
            /// </summary>
            [System.ComponentModel.Description("停止雨刷")]
            WiperOff=0x12,		    /* 停止雨刷 */
            /// <summary>
            /// 图像上下翻转
            /// </summary>
            [System.ComponentModel.Description("图像上下翻转")]
            UpDownFlip=0x13,		/* 图像上下翻转 */
            /// <summary>
            /// 图像左右翻转
            /// </summary>
            [System.ComponentModel.Description("图像左右翻转")]
            LeftRightFlip=0x14,	/* 图像左右翻转 */
            /// <summary>
            /// 转到预置点
            /// </summary>
            [System.ComponentModel.Description("转到预置点")]
            PrepointGoto=0x16,		//转到预置点
                        /// <summary>
            /// 设置预置点
            /// </summary>
            [System.ComponentModel.Description("设置预置点")]
            PrepointSet=0x17,		//设置预置点
                       /// <summary>
            /// 清除预置点
            /// </summary>
            [System.ComponentModel.Description("清除预置点")]
            PrepointClear=0x18,		//清除预置点


            /// <summary>
            /// 关照明灯
            /// </summary>
            [System.ComponentModel.Description("关照明灯")]
            CloseLighting=0x28,           //关照明灯
            /// <summary>
            /// 开照明灯
            /// </summary>
            [System.ComponentModel.Description("开照明灯")]
            OpenLighting=0x29,            //开照明灯
            /// <summary>
            /// 关红外灯
            /// </summary>
            [System.ComponentModel.Description("关红外灯")]
            CloseIR=0x2a,                 //关红外灯
            /// <summary>
            /// 开红外灯
            /// </summary>
            [System.ComponentModel.Description("开红外灯")]
            OpenIR=0x2b,                  //开红外灯
            /// <summary>
            /// 照明灯焦距变小
            /// </summary>
            [System.ComponentModel.Description("照明灯焦距变小")]
            LightingZoomOut=0x2c,         //照明灯焦距变小
            /// <summary>
            /// 照明灯焦距变大
            /// </summary>
            [System.ComponentModel.Description("照明灯焦距变大")]
            LightingZoomIn=0x2d,          //照明灯焦距变大
            /// <summary>
            /// 停止照明灯变焦
            /// </summary>
            [System.ComponentModel.Description("停止照明灯变焦")]
            StopLightingZoom=0x2e,        //停止照明灯变焦
            /// <summary>
            /// 云台以SS的速度左右自动扫描
            /// </summary>
            [System.ComponentModel.Description("云台以SS的速度左右自动扫描")]
            Auto=0x100A,
            /// <summary>
            /// 接通辅助设备开关
            /// </summary>
            [System.ComponentModel.Description("接通辅助设备开关")]
            Aux=0x5001,
            /// <summary>
            /// 清洗
            /// </summary>
            [System.ComponentModel.Description("清洗")]
            Wash=0x5002,
            /// <summary>
            /// 电源
            /// </summary>
            [System.ComponentModel.Description("电源")]
            Power=0x19,
            /// <summary>
            /// 设置颜色
            /// </summary>
            [System.ComponentModel.Description("设置颜色")]
            SetColor=0x500F,
            /// <summary>
            /// 本地转翻转
            /// </summary>
            [System.ComponentModel.Description("本地转翻转")]
            LocalLeftFlip=0x5010,
            /// <summary>
            /// 本地右翻转
            /// </summary>
            [System.ComponentModel.Description("本地右翻转")]
            LocalRightFlip=0x5011,
            // Names the other folders use for these values.
            W_LIGHT = 20498,
            W_IRLIGHT = 20499,
            PTZ_STOP = PtzStop,
            PTZ_CTRL_STOP = PtzStop,
            PTZ_Left = Left,
            PTZ_CTRL_PAN_LEFT = Left,
            PTZ_Right = Right,
            PTZ_CTRL_PAN_RIGHT = Right,
            PTZ_Up = Up,
            PTZ_CTRL_TILT_UP = Up,
            PTZ_Down = Down,
            PTZ_CTRL_TILT_DOWN = Down,
            PTZ_LeftUp = LeftUp,
            PTZ_CTRL_LEFT_UP = LeftUp,
            PTZ_RightUp = RightUp,
            PTZ_CTRL_RIGHT_UP = RightUp,
            PTZ_LeftDown = LeftDown,
            PTZ_CTRL_LEFT_DOWN = LeftDown,
            PTZ_RightDown = RightDown,
            PTZ_CTRL_RIGHT_DOWN = RightDown,
            PTZ_Zoom_In = ZoomIn_Larger,
            ZOOM_IN = ZoomIn_Larger,
            PTZ_Zoom_Out = ZoomIn_Smaller,
            ZOOM_OUT = ZoomIn_Smaller,
            FOCUS_FAR = Focus_Larger,
            FOCUS_NEAR = Focus_Smaller,
            IRIS_OPEN = Aperture_Larger,
            IRIS_CLOSE = Aperture_Smaller,
            PTZ_Light_On = LightOn,
            PTZ_Light_Off = LightOff,
            DGPTZ_WIPER_ON = WiperOn,
            DGPTZ_WIPER_OFF = WiperOff,
            PTZ_FLIP_UP_DOWN_ONCE = UpDownFlip,
            PTZ_FLIP_LEFT_RIGHT_ONCE = LeftRightFlip,
            PTZ_GO_TO_PRESET = PrepointGoto,
            GOTO_PRESET = PrepointGoto,
            PTZ_SET_PRESET = PrepointSet,
            SET_PRESET = PrepointSet,
            PTZ_CLEAR_PRESET = PrepointClear,
            CLE_PRESET = PrepointClear,
            LIGHT_ZOOM_IN = LightingZoomIn,
            LIGHT_ZOOM_OUT = LightingZoomOut,
            LIGHT_STOP = StopLightingZoom,
            PTZ_FLIP_LEFT = LocalLeftFlip,
            PTZ_FLIP_RIGHT = LocalRightFlip,
            AXIS_SCAN_START = Auto,
            LIGHT = OpenLighting,
            IR_LIGHT = OpenIR,
        }

        /// <summary>
        /// No member has value 1, so a device value of 1 casts to an unnamed value and has no
        /// Description to show.
        /// </summary>
        public enum ResolutionType { 
            /// <summary>
            /// W=720，H=576
            /// </summary>
            [System.ComponentModel.Description("D1")]
            Type_D1=0,
            /// <summary>
            /// W=352，H=288
            /// </summary>
            [System.ComponentModel.Description("CIF")]
            Type_CIF=2,
            /// <summary>
            /// W=1280，H=720
            /// </summary>
            [System.ComponentModel.Description("720P")]
            Type_720P=3,
            /// <summary>
            /// W=1920，H=1080
            /// </summary>
            [System.ComponentModel.Description("1080P")]
            Type_1080P=4, 				
        }

        public enum RightClickNemuType
        {
            none,
            OpenMainStream,
            OpenSubStream,
            CloseVideo,
            OpenTalk,
            CloseTalk,
            OpenListen,
            CloseListen,
            CapPictureFromDev,
            /// <summary>
            /// Members before this one count 0 to 8. From here the numbering restarts at 21 and
            /// increases by one: AudioMeeting is 22 and GroupTalking is 29.
            /// </summary>
            ManyTalk = 21, //USB(多人对讲)
            AudioMeeting, //音频会议
            VideoMeeting, //视频会议
            AudioBroadcast, //声音广播
            LiveVideo, //直播视频
            MIbroadcast, //喊话广播
            VideoChat, //视频聊天
            SendWorkNo,//发送工号
            GroupTalking,//组呼
            // Names the other folders use for these values. frmSelectDevCall and UC_GroupList send
            // the upper-case names (UC_GroupList's group talk joins the group's room as
            // tsbtnManyTalk), UC_TalkRealVideo passes the English ones on (the hover bar's video
            // chat passes VideoChat itself; VideoSingle is the live-video window), and
            // frmGroupMeeting.AddMeeting switches on the Chinese ones; the language keys of the
            // buttons and window titles tie each to the action above.
            多音频 = ManyTalk,
            三方急救联动音频 = AudioMeeting,
            多视频 = VideoMeeting,
            多设备急救联动音频 = AudioBroadcast,
            视频双向广播 = LiveVideo,
            短信息 = MIbroadcast,
            多设备视频同话 = VideoChat,
            短信群发 = SendWorkNo,
            音频同话 = OpenTalk,
            视频同话 = OpenListen,
            音频双向广播 = 30,
            VideoSingle = LiveVideo,
            AudioSingle = OpenTalk,
            SingleDevBuild = AudioBroadcast,
            DevRecord = SendWorkNo,
            TemGroupCamera = VideoMeeting,
            TemGroupPhone = AudioMeeting,
            MIbroadcastMany = ManyTalk,
            tsbtnManyTalk = OpenListen,
            DISPATCHTEMPAUDIO = MIbroadcastMany,
            MULTIAUDIO = AudioMeeting,
            MULTIVIDEO = VideoMeeting,
            AUDIOBROADCAST = AudioBroadcast,
            LIVEVIDEO = LiveVideo,
            MESSAGE = MIbroadcast,
            WORKNO = SendWorkNo,
        }

        public enum SearchType
        {
            /// <summary>
            /// DevNormalRec starts at 1 and the rest follow by order, so DownloadServerPic is 7.
            /// Reordering the members changes the values.
            /// </summary>
            [System.ComponentModel.Description("终端设备(录像)")]
            DevNormalRec = 1,
            [System.ComponentModel.Description("本地磁盘(录像)")]
            LocalNormalRec,
            [System.ComponentModel.Description("存储服务器(录像)")]
            StoreServer,
            [System.ComponentModel.Description("下载服务器(录像)")]
            DownloadServer,
            [System.ComponentModel.Description("终端设备(图片)")]
            DevNormalPic,
            [System.ComponentModel.Description("存储服务器(图片)")]
            StroeServerPic,
            [System.ComponentModel.Description("下载服务器(图片)")]
            DownloadServerPic
        }

        /// <summary>
        /// 手机4G信号强度参考
        /// 信号E-Net参考值                       通信模块信号CSQ参考值 
        /// 无信号                                0
        /// 特别弱                                1-12
        /// 很弱                                 13-18
        /// 较弱                                19-24
        /// 略低                                25-35 
        /// 略强                                36-47
        /// 很强                                48-82
        /// 特别强                               83-90
        /// 没安装3G模块                         99
        /// 关闭3G模块                           没信号
        /// </summary>
        public enum Singal
        {
            /// <summary>
            /// 无信号
            /// </summary>
            None,
            /// <summary>
            /// 特别弱 1-12
            /// </summary>
            VeryVerylittle,
            /// <summary>
            /// 很弱 13-18
            /// </summary>
            Verylittle, 
            /// <summary>
            /// 较弱 19-24
            /// </summary>
            Little, 
            /// <summary>
            /// 略低 25-35 
            /// </summary>
            MoreLittle, 
            /// <summary>
            /// 略强 36-47
            /// </summary>
            ManySingal,
            /// <summary>
            /// 很强 48-82
            /// </summary>
            MostSingal, 
            /// <summary>
            /// 没安装3G模块 99
            /// </summary>
            No3Gmodule, 
            /// <summary>
            /// 关闭3G模块 
            /// </summary>
            Close3GModel, 
        }

        public enum SpeedStatus
        {
            /// <summary>
            /// -1 marks no known state, so the default value 0 means Stop, not unknown.
            /// </summary>
            none=-1,
            Stop=0,//停止
            FastSpeed=1,//快速
            SlowSpeed=2,//低速
        }

        public enum StreamType
        { 
            /// <summary>
            /// Value 0 has no name, so an uninitialised field is not a valid stream.
            /// </summary>
            MainStream=1,
            SubStream=2,
            AudioStream=3,
            /// <summary>
            /// Stored as -1 so that the low byte is 0xFF: (byte)-1 == 255, the private stream value
            /// named beside it.
            /// </summary>
            RecordStream=-1,//private=0XFF
            // Names the other folders use for these values.
            StreamType_1 = 1,
            StreamType_2 = 2,
            RealVideo = 4,
            PlayBack = 5,
            StreamType_MainStream = MainStream,
            Main = MainStream,
            StreamType_SubStream = SubStream,
            Sub = SubStream,
            SECONDARY_STREAM = SubStream,
            StreamType_Audio = AudioStream,
            TCP_RECORD = RecordStream,
        }

        public enum StroeType
        {
            /// <summary>
            /// 0 is Server, so an unset value means center storage.
            /// </summary>
            Server=0,
            Device=1,
            // Names the other folders use for these values.
            Platform = Server,
            device = Device,
        }

        public enum Subscribe
        { 
            None=0,
            /// <summary>
            /// The values 1 and 2 match NETEVENT_SUBSCRIBE_GPS and NETEVENT_SUBSCRIBE_ALARM only by
            /// name, not by number.
            /// </summary>
            SubscribeGPS=1,
            SubscribeAlarm=2
        }

        public enum TalkGroupType
        {
            /// <summary>
            /// 0 means no group type. The real types start at 1.
            /// </summary>
            none = 0,
            /// <summary>
            /// The values 7 to 10 split monitoring into the side that starts it and the side that
            /// receives it, for video and audio.
            /// </summary>
            Company = 1, //监控中心
            CureDevGroup = 2, //路面管理(设备)
            DevGroup = 3, //专项作业(设备)
            AudioDispatch = 4, //音频调度
            VideoDispatch = 5, //视频调度
            AudioTalk = 6, //单呼
            VideoMonitoring_procuct = 7, //监视 发起端
            AudioMonitoring_product = 8, //监听 发起端
            VideoMonitoring_consumer = 9, //监视 客户端
            AudioMonitoring_consumer = 10, //监听 客户端
            // Names the other folders use for these values.
            ttADMINGROUP = 11,
            Video = 12,
            Audio = 13,
            MonitoringAudio = 14,
            VideoMonitoring = 15,
            TemporaryAudio = 16,
            // The meeting windows' names for the types above (frmGroupMeeting): cluster talk and
            // voice broadcast are UC_AudioMain groups, the video meeting is UC_VideoMain's own type,
            // and the one-device windows are UC_P2PMeeting's call, listen-in and live video.
            多音频 = AudTalkSingleGroup,
            多视频 = VideoHaveSend,
            三方急救联动音频 = Audio,
            多设备急救联动音频 = AudTalkAppointGroup,
            视频同话 = MonitoringAudio,
            音视频单向广播 = VideoMonitoring,
            群组音频 = 23,
            VideoHaveSend = 24,
            AudTalkSingleGroup = 25,
            AudTalkAppointGroup = 26,
            AudTalkDoubleGroup = 27,
            AudAndVidTalkDoubleGroup = 28,
            TGT_RECORDROOM = 29,
            Tgt_MT_Group_by_IP = 30,
            Tgt_MultiVideo = 31,
            Tgt_MultiAudioVideo = 32,
        }

        public enum TemGroupType
        {
            /// <summary>
            /// The members count from 0 in order, so p2p is 1 and Group is 2.
            /// </summary>
            none,
            p2p,
            Group,
            // Names the other folders use for these values.
            Single = 3,
            allPeople = 4,
            Dynamic = 5,
            Static = 6,
            二方对话 = 7,
            临时组 = 8,
            RT_NOMAL = 9,
            common = 10,
            Normal = none,
        }

        public enum UploadStatus
        { 
            /// <summary>
            /// Members after none count up by order: uploading 1, waiting 2, stop 3, complete 4,
            /// Fail 5.
            /// </summary>
            none=0,
            uploading,
            waiting,
            stop,
            complete,
            Fail,
            // Names the other folders use for these values.
            ParseOk = waiting,
            InitUpload = 7,
            ReStartUpload = 8,
            Uploading = uploading,
            UploadOK = complete,
            UploadSucess = complete,
            Faile = Fail,
            UploadError = Fail,
            Stop = stop,
            Wait = waiting,
        }

        public enum UserType
        {
            /// <summary>
            /// 0 means no role. The roles 1 to 5 run in order, and 19 stands apart for the super
            /// admin.
            /// </summary>
            none = 0,
            /// <summary>
            /// 设备端
            /// </summary>
            device = 1,
            /// <summary>
            /// 调度方-调度员
            /// </summary>
            yardman = 2,
            /// <summary>
            /// 调度方-公司管理员
            /// </summary>
            CompanyAdmin = 3,
            /// <summary>
            /// 调度方-二级账号
            /// </summary>
            subYardman = 4,
            /// <summary>
            /// web后台
            /// </summary>
            webAdmin= 5,
            /// <summary>
            /// 管理员
            /// </summary>
            SuperAdmin = 19,
            // Names the other folders use for these values.
            SubTalk = 20,
            NoManage = 21,
            InspectionUser = 22,
        }

        /// <summary>
        /// GPS变化标资
        /// </summary>
        public enum VechileDirectionStatus
        {
            /// <summary>
            /// -1 marks no direction. Value 1 is unused, so Right is 2, not 1.
            /// </summary>
            none=-1,
            Left = 0, //左
            Right = 2, //右
            Kill = 3, //停
            Go = 4, //前
            Reverse = 5, //后
        }

        public enum VideoLostStatus
        {
            /// <summary>
            /// Normal is 0, so an unset status reads as no video loss.
            /// </summary>
            Normal,
            VideoLost,
        }

        public enum VideoRecordStatus
        {
            /// <summary>
            /// NotRecord is 0, so an unset status reads as not recording.
            /// </summary>
            NotRecord,
            Recording,
        }

        public enum WifiAuthMode
        {
            /// <summary>
            /// WEP is 0, so an unset mode reads as WEP, not OPEN.
            /// </summary>
            WEP=0,
            WPA_PSK = 1,
            WPA2_PSK = 2,
            /// <summary>
            /// With no explicit value this member is 3, one past WPA2_PSK.
            /// </summary>
            OPEN,
        }

        /// <summary>
        /// 分组类型（GroupModel.GroupType）：设备树不展开单兵、国标域、gps设备分组，执法仪分组以执法仪图标显示。
        /// 取值避开普通分组的 0-3 和 TalkGroupType 的值。
        /// </summary>
        public enum GroupTypeMode
        {
            单兵 = 100,
            国标域 = 101,
            gps设备 = 102,
            执法仪 = 103,
        }

    }
}
