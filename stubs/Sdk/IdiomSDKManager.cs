// Stand-in for the ad network's bridge (IdiomSDKManager, see IADSDKManager for the calls it
// serves). A rewarded video is always ready and plays to its end: it covers the screen, so the game's
// UI takes no taps, and showVideo calls success after VideoSeconds of game time, on the frame loop.
// Interstitial, native and banner ads only show, so they are always ready and do nothing.
using System;
using UnityEngine.EventSystems;

namespace com.bribevex.ChannelSDK
{
    public static class IdiomSDKManager
    {
        /// <summary>Game-time length of a rewarded video.</summary>
        public const float VideoSeconds = 3f;

        public static bool isShowNative;
        public static bool canShowBanner = true;
        public static bool canMaskWord = false;

        public static bool isVideoReady() => true;

        public static void showVideo(Action successfunc, Action failfunc)
        {
            EventSystem.current.enabled = false;
            SdkFrameLoop.After(VideoSeconds, () =>
            {
                EventSystem.current.enabled = true;
                successfunc?.Invoke();
            });
        }

        public static void loadVideo() { }
        public static void reloadVideo() { }

        public static bool readyInterstitialAd() => true;
        public static void loadInterstitialAd(Action loadsuccess) => loadsuccess?.Invoke();
        public static void showInterstitalAdNow() { }

        public static bool readyNative() => true;
        public static void loadNative() { }
        public static void loadNative(Action loadsuccess) => loadsuccess?.Invoke();
        public static void showNative() { }
        public static void showNative(int posy) { }
        public static void showNativeDown() { }
        public static void cleanNative() { }

        public static bool readyBannerAd() => true;
        public static void loadBannerAd() { }
        public static void showBannerAdRect() { }
        public static void hideBannerAd() { }
        public static void reshowBannerAd() { }

        /// <summary>The network's cash limit for red packets: none, as the stand-in pays nothing.</summary>
        public static int GetRedValue() => 0;
    }
}
