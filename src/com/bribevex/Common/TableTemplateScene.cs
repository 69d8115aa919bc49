/*
 * Scene row: key column and a background music enum; an empty column gives AudioId.Bgm.
 */
namespace com.bribevex.Common
{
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
}
