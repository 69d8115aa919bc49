/*
 * Sets a two-part scene background from one SpriteId: the left image takes that id and the right
 * image the next enum value.
 */
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using UnityEngine.UI;

namespace com.bribevex.SDK
{
    public class SceneBackgroundElementView : AutoInjectUI
    {
        [AutoUIInject]
        public Image BackgroundLeft;
        [AutoUIInject]
        public Image BackgroundRight;

        public void SetBackground(SpriteId spriteId)
        {
            SpriteId leftSpriteId = spriteId;
            // Enum arithmetic adds one to the underlying value, so an id with value N gives N + 1
            // for the right half.
            SpriteId rightSpriteId = spriteId + 1;
            // Each half is set only if its value is a defined SpriteId; otherwise that image keeps
            // its current sprite, so when N + 1 is undefined only the left half changes.
            if (TypeUtils.IsEnumDefined(leftSpriteId))
            {
                RSpriteLoader.SetSprite(BackgroundLeft, leftSpriteId);
                
            }

            if (TypeUtils.IsEnumDefined(rightSpriteId))
            {
                RSpriteLoader.SetSprite(BackgroundRight, rightSpriteId);
            }
        }
    }
}
