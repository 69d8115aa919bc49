// Part of the outside-service stand-ins (stubs/Sdk): a hidden object that answers a service call
// later on the game's frame loop, as the real services answer through the engine's messages.
using System;
using System.Collections;
using UnityEngine;

namespace com.bribevex.ChannelSDK
{
    internal class SdkFrameLoop : MonoBehaviour
    {
        static SdkFrameLoop instance;

        /// <summary>Runs action once the given game seconds have passed (0: on the next frame).</summary>
        internal static void After(float seconds, Action action)
        {
            if (instance == null)
            {
                var go = new GameObject("[SDK]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<SdkFrameLoop>();
            }
            instance.StartCoroutine(Wait(seconds, action));
        }

        static IEnumerator Wait(float seconds, Action action)
        {
            yield return seconds > 0f ? new WaitForSeconds(seconds) : null;
            action?.Invoke();
        }
    }
}
