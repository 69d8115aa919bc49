/*
 * One board cell component holding its board position and item id, with a splash colour taken from
 * the item id.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.Game.Idiom
{
    /// <summary>
    /// 棋盘上的一个物格，X、Y为棋盘下标，ItemID为0表示空格
    /// </summary>
    public class Fruit : MonoBehaviour
    {
        public int X;
        public int Y;
        public int ItemID;
        /// <summary>
        /// 消除时水花的颜色（UI/Atlases/Small/Spray/下的图名）
        /// </summary>
        public MixColor color;

        public void SetColorByItemID()
        {
            // Modulo 9 cycles the item ids through nine colour values: ItemID 12 gives
            // (MixColor)3, and an empty cell with id 0 gives (MixColor)0.
            color = (MixColor)(ItemID % 9);
        }

        /// <summary>
        /// 换关时棋盘复用，旧的物格收到这个消息后销毁
        /// </summary>
        private void blockDestroy()
        {
            Destroy(gameObject);
        }
    }
}
