/*
 * Declares the ad operations a channel SDK implementation must provide: one init call, then load,
 * show, readiness and cleanup calls for video, banner, interstitial and native ads. Readiness is
 * reported as a bool for each ad kind, and some load and show calls take Action callbacks.
 */
using UnityEngine;

namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 广告SDK核心管理
    /// </summary>
    public interface IADSDKManager
    {
        void InitSDK();
        
        //////////////////////视频广告
        
        void loadVideo();

        /// <summary>
        /// Takes separate Action callbacks for the success and the failure outcome.
        /// </summary>
        void showVideo(System.Action successfunc, System.Action failfunc);

        bool isVideoReady();

        void cleanVideoAD();

        /////////////////Banner
        void loadBannerAd();
        
        // 显示广告条,不想发红包和红包就走完全是观赏流程而不是玩法流程的游戏中（如QQ农场）
        void showBannerAdRect();
        
        //禁发红包地区显示广告条
        void showBannerAd();
        
        void removeBannerAd();

        void hideBannerAd();

        void reshowBannerAd();

        bool readyBannerAd();

        //////////////Interstitial
        void loadInterstitialAd(System.Action loadsuccess);

        void showInterstitialAd(System.Action showsuccess);

        bool readyInterstitialAd();

        //////////////Native
        void loadNative();
        void loadNative(System.Action loadsuccess);

        void showNative();
        
        void showNative(int posy);

        void showNativeDown();

        void showNativeTop();
        
        void showNativeMiddle();

        bool readyNative();

        void cleanNative();
    }
}
