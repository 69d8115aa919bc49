// Stand-in for the Spine runtime (Spine, Spine.Unity): a skeleton animation component. It only
// draws, so it keeps the animation set on each track for the display.
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        /// <summary>Animation name and loop flag per track, as last set.</summary>
        public readonly Dictionary<int, (string Name, bool Loop)> Tracks = new Dictionary<int, (string, bool)>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Tracks[trackIndex] = (animationName, loop);
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public Spine.AnimationState state = new Spine.AnimationState();
    }
}
