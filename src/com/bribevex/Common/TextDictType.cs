namespace com.bribevex.Common
{
    /// <summary>
    /// Id小于5000的代表相对应的item表id使用；大于5000的代表text文本模板使用
    /// </summary>
    public enum TextDictType
    {
        /// <summary>
        /// Numbers are kept explicit so that each one stays tied to its text entry.
        /// </summary>
        Percent = 1000,//百分比
        Level1 = 1001,//第一等级
        Level2 = 1002,//第二等级
        Plus = 1003,//加号
        Minus = 1004,//减号
        Multiply = 1005,//乘号
        JingLianLevel = 1006,//精炼等级
        Wearer = 1007,//穿戴者
        UseItem = 1008,//使用道具
        ExpPlus = 1009,//经验value(arg1 + 经验 arg2)
        MessageBoxTitle = 1010,//提示的弹框标题
        QualityPinJi = 1011,//品级(参数 。品级称号)
        SquareBrackets = 1012,//中括号[Id]
        Colon = 1013,//冒号
        JinShengLevel = 1014,//进升级(arg1 + 进升 + arg2阶)
        JinJieLevel = 1015,//进阶级(arg1 + 进阶 + arg2级)
        RemainTimes = 1016,//剩余次数：arg1
        Wan = 1017,//万
        ChouKaSuccess = 1018,//抽卡成功
        JiNeng = 1019,//技能
        Days = 1020,//天
        CountDownTime = 1021,//arg1 + 倒计时时间arg2
        ExistMinGanWord = 1022,//选择的次数significantSize超过敏感字数minGanCiSize
        Yi = 1023,//一
        JinTiao = 1024,//竞条
        EveryHour = 1025,//每小时
        Unit = 1026,//个
        Level3 = 1027,//第三等级

        // 秒
        SecondsName = 5200,
        // 分
        MinuteName = 5201,
        // 小时
        HourName = 5202,
        // 天
        DayName = 5203,
        // 周
        WeekName = 5204,
        // 月
        MonthName = 5205,
        // 年
        YearName = 5206,
        // 前
        TimeAgo = 5207,


        // 登录界面   
        LoginBanBenXinXi = 9500,  // 版本信息
        /// <summary>
        /// The login block runs from 9500 to 9506.
        /// </summary>
        LoginMoRenFuWuQiMingCheng = 9501,  // 默认服务器名称
        ServerWithZone = 9502,  // 服名+分组

        LoginChooseServerTip = 9503,  // 选服提示

        BuyAready = 9504, // 已经购买
        /// <summary>
        /// Yuan has no comment of its own and sits at 9505.
        /// </summary>
        Yuan = 9505,  

        CurrentServerNoOpen = 9506,  // 有显示但是当前服也不开启

        //关卡
        LevelCount = 10000,//n关
        BuyPrice = 10001,//购买价格
        GoldNoEnough = 10002,//金币不足
        DontPassAllLevel = 10003,//未通关当前大关卡
        RestartCurrentLevel = 10004,//重置当前关卡
        LookVideoGetTiLi = 10005,//观看视频获得体力
        TiLiUseUp = 10006,//体力已经用完
        TiLiFull = 10007,//体力已满
        /// <summary>
        /// The count of 6 is in the text entry, not in this code.
        /// </summary>
        LookVideoGetTiLiHint = 10008,//观看视频获得6个体力
        GetTiLi = 10009,//获得体力
        FinishLevel = 10010,//通关 关卡 奖励金币
        TiLiAlreadyFull = 10011,//体力已经满了
        AlreadyFull = 10012,//已满
        GetRedPacketCondition = 10013,//需前往金币区100%可领红包
        DontDeblockingCell = 10014,//关卡死掉状态显示
        XiuWeiTiSheng = 10015,//修为提升
        JingJieTiSheng = 10016,//境界提升
        XunXian = 10017,//熏染
        NoEnoughTiShengXiuWei = 10018,//您的修为不足，请重新挑战！
        NoEnoughTiShengJingJie = 10019,//您的境界不足，请重新挑战！
        NoEnoughXunXian = 10020,//您的熏染不足，请重新挑战！
        XianJing = 10021,//仙境
        XiuWei = 10022,//修为
        BackHomeCanTiShengXiuWei = 10023,//返程大厅，可消耗仙境提升修为
        BackHomeCanXunXian = 10024,//返程大厅，可消耗仙境进行熏染
        //转盘
        TurntablOutOfTimes = 10025,// 不要着急宝箱会补充
        HuoDe = 10026,//获得
        JieJiaoXianYou = 10027,//结交仙友

        //诗词歌赋
        IdiomNoExplainHint = 10028, //暂无解释
        IdiomDontUseHint = 10029,  //非常抱歉，该关卡暂时不可使用，您可以继续下一关哦～
        IdiomTiaoZhanTime = 10030,  //诗词挑战期限：x/x
        IdiomXiuLianTi = 10031,  //诗词修炼题
        IdiomXiuLianTimes = 10032,   //今日诗词修炼次数：x/x
        IdiomXiuLianAnswer = 10033, //作答次数回复倒计时
        IdiomOk = 10034,   //好的
        IdiomRestart = 10035,  //重新测试
        IdiomExplain = 10036, //注解：
        IdiomSource = 10037, //出处：
        IdiomDianGu = 10038,  //典故：
        AntiAddictionTip = 10039,  //防沉迷提示
        DaAn = 10040,  //答案:
        /// <summary>
        /// The text has a %s placeholder that the caller fills with an argument.
        /// </summary>
        GoldNUM = 10041, //%s金币
        /// <summary>
        /// The placeholder is %s, so an argument must be supplied.
        /// </summary>
        UnlockLevelNUM = 10042, //通关可解锁第%s关
        TableName = 10043, //智力拼拼
        TurnTip = 10044,   //请把手机横过来玩游戏
        CurMoney = 10045,   //当前红包金额：
        UpdateVersion = 10046,  //有新版本可以更新

        //话费红包
        PhoneRedPacketExchangeTips = 10047, //战力达到99999或者通关第100关可兑换话费红包
        PhoneProgressExchangeDes = 10048, //完成%s可以兑换
        PhoneReceivedTitle = 10049, //兑换记录
        PhoneResidueDegreeTitle = 10050, //污染度
        PhoneFragmentNotEnoughDes = 10051, //碎片不足，需N个
        PhoneExchangeTips = 10052, //碎片兑换券
        PhoneNotLuckNumDes = 10053, //%s天不开奖
        PhoneFreeLuckNumTitle = 10054, //每天免费获得2张碎片
        PhoneGetMoreLuckNumTitle = 10055, //完成任务额外获得碎片
        /// <summary>
        /// This entry uses %d, unlike the %s of its neighbours, so the argument type must match.
        /// </summary>
        PhoneVideoTaskDes = 10056, //观看视频(%d)
        PhoneOpenRedPacketNumTaskDes = 10057, //开启YJ个红包(%d)
        /// <summary>
        /// These three button titles have no comment and sit at 10058 to 10060.
        /// </summary>
        PhoneButtonReceiveTitle = 10058,
        PhoneButtonNotCompleteTitle = 10059,
        PhoneButtonCompleteTitle = 10060,
        PhoneVideoLuckTitle = 10061, //观看视频获得额外碎片
    }
}
