/*
 * Groups audio ids by range: 100000s for background music, 200000s for sound effects and 300000s
 * for brick sounds, so the leading digit separates the groups.
 */
namespace com.bribevex.Common
{
    public enum AudioId
    {
        // BGM
        Bgm = 100000,
        LinkBg = 100001,
        
        // SFX
        Button = 200000,
        Close = 200001,
        Balloon = 200002,
        Cursor = 200003,
        Gameover = 200004,
        Lineclear = 200005,
        ItemGet = 200006,
        Delete1 = 200007,
        Delete2 = 200008,
        Delete3 = 200009,
        Delete4 = 200010,
        Direction = 200011,
        /// <summary>
        /// 200012 has no member, so effect ids are not contiguous here.
        /// </summary>
        Slide = 200013,
        Down = 200014,
        Upgrade = 200015,
        Win = 200016,
        LinkBoom = 200017,
        LinkClick = 200018,
        HongBaoLaiLa = 200019,
        Fail = 200020,
        Congralation = 200021,

        BrickCollision = 300000,
        BrickTogethere = 300001,
        BrickGold = 300002,

    }
}
