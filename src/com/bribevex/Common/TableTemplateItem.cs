/*
 * Item row: key, name, then two sprite enum columns, where an empty column falls back to
 * SpriteId.Atlas.
 */
namespace com.bribevex.Common
{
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
}
