/*
 * Every 1.2 to 1.5 seconds, plays the Animation of one randomly chosen child whose object is
 * active and whose Button is enabled.
 */
using System.Collections.Generic;
using UnityEngine;


public class RandomAnimation : MonoBehaviour
{
    Animation[] animations;
    List<Animation> animationsCache = new List<Animation>();
    int count;
    private void Start()
    {
        animations = GetComponentsInChildren<Animation>(true);
        for (int i = 0; i < animations.Length; i++)
        {
            // Start only checks whether each object is active. Update rebuilds this cache with the
            // Button check before every pick.
            if(animations[i].gameObject.active)
            {
                animationsCache.Add(animations[i]);
            }
        }
        Debug.Log(animationsCache.Count);
        nextTime = Time.time;
    }
    float intervalDelay = 0;
    float nextTime;
    // Update is called once per frame
    void Update()
    {
        if(Time.time>nextTime)
        {
            // The children are rescanned at each tick, so animations that were enabled or shown
            // since the last pick can be chosen.
            animations = GetComponentsInChildren<Animation>(true);
            animationsCache.Clear();
            for (int i = 0; i < animations.Length; i++)
            {
                if (animations[i].gameObject.active && animations[i].gameObject.GetComponent<UnityEngine.UI.Button>().enabled==true)
                {
                    animationsCache.Add(animations[i]);
                }
            }
            // When no child qualifies, nothing plays, but the next time is still advanced.
            if (animationsCache.Count > 0)
            {
                int randomIndex = Random.Range(0, animationsCache.Count);
                animationsCache[randomIndex].Play();
            }
            // The next time is advanced from the previous scheduled time rather than from
            // Time.time. After a long frame, later frames keep firing until the schedule catches
            // up.
            nextTime = nextTime + Random.Range(1.2f, 1.5f);
        }
    }
}
