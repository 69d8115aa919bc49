namespace com.bribevex.Common
{
    /// <summary>
    /// 策划表行的基类：第一列是键TemplateId，MapData按列顺序读取其余字段
    /// </summary>
    public abstract class TableTemplateBase : ITableTemplateBase
    {
        protected int _templateId;

        public int TemplateId
        {
            get { return _templateId; }
        }

        public int LineIndex { get; set; }

        public abstract void MapData(ITableSerializer s);

        public virtual void PostImportData()
        {
        }
    }

    /// <summary>
    /// 道具表
    /// </summary>
    public class TableTemplateItem : TableTemplateBase
    {
        public string Name;
        public SpriteId SpriteId;
        public SpriteId BigSpriteId;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref Name).Parse(LineIndex, ref SpriteId, SpriteId.Atlas).Parse(LineIndex, ref BigSpriteId, SpriteId.Atlas);
        }
    }

    /// <summary>
    /// 转盘表：Weight为抽中权重，WeightTotle为所有正权重之和
    /// </summary>
    public class TableTemplateZhuanPan : TableTemplateBase
    {
        public static int WeightTotle;

        public int ItemId;
        public float Count;
        public int Weight;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref ItemId).Parse(LineIndex, ref Count).Parse(LineIndex, ref Weight);
        }

        public override void PostImportData()
        {
            if (Weight > 0)
                WeightTotle += Weight;
        }
    }

    /// <summary>
    /// 每日签到表：每天最多三种奖励
    /// </summary>
    public class TableTemplateDailySign : TableTemplateBase
    {
        public int[] ItemID;
        public float[] ItemNum;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref ItemID).Parse(LineIndex, ref ItemNum);
        }
    }

    /// <summary>
    /// 每日任务表：Type为PASS_COUNT或USE_ITEM_COUNT，完成Count次可领两种奖励
    /// </summary>
    public class TableTemplateDailyMission : TableTemplateBase
    {
        public string Type;
        public int Count;
        public string Desc;
        public int Item1ID;
        public float Item1Num;
        public int Item2ID;
        public float Item2Num;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref Type).Parse(LineIndex, ref Count).Parse(LineIndex, ref Desc)
                .Parse(LineIndex, ref Item1ID).Parse(LineIndex, ref Item1Num).Parse(LineIndex, ref Item2ID).Parse(LineIndex, ref Item2Num);
        }
    }

    /// <summary>
    /// 场景表
    /// </summary>
    public class TableTemplateScene : TableTemplateBase
    {
        public AudioId NormalBgmAudioId;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref NormalBgmAudioId, AudioId.Bgm);
        }
    }

    /// <summary>
    /// 关卡地图坐标表：键是关卡号
    /// </summary>
    public class TableTemplateCoordinate : TableTemplateBase
    {
        public float itemX;
        public float itemY;
        public float contentY;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref itemX).Parse(LineIndex, ref itemY).Parse(LineIndex, ref contentY);
        }
    }

    /// <summary>
    /// 弹框按钮文字表：键是MessageBoxDictType
    /// </summary>
    public class TableTemplateMessageBox : TableTemplateBase
    {
        public string CancelText;
        public string ConfirmText;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref CancelText).Parse(LineIndex, ref ConfirmText);
        }
    }

    /// <summary>
    /// 渠道表：键是Channel
    /// </summary>
    public class TableTemplateChannel : TableTemplateBase
    {
        public string LogUploadURI;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref LogUploadURI);
        }
    }
}
