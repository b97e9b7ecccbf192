// Stand-in for the game's Android activity and its ad SDK: it keeps the ads it is given per kind
// and param slot, and prints what it would show or do. No ad service is reached.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace com.unity3d.player
{
    public class AdSdkActivity
    {
        // The ad ids, open id and limit kept under each kind and param slot.
        readonly Dictionary<(string kind, int param), (string[] adIds, string openId, int limit)> ads =
            new Dictionary<(string kind, int param), (string[] adIds, string openId, int limit)>();

        static void Say(string line)
        {
            Console.WriteLine("[activity] " + line);
        }

        /// <summary>
        /// The release channel, from PLAYER_CHANNEL; the default is none that the game names.
        /// </summary>
        public string UChannel()
        {
            return Environment.GetEnvironmentVariable("PLAYER_CHANNEL") ?? "official";
        }

        void Keep(string kind, string[] adIds, string openId, int param, int limit, [CallerMemberName] string call = "")
        {
            ads[(kind, param)] = (adIds, openId, limit);
            Say(call + " slot " + param + ": " + string.Join(", ", adIds) + " (open id " + openId + ", limit " + limit + ")");
        }

        public void UInitBanner(AdSdkActivity activity, string adId, string openId, int gravity, int limit) => Keep("Banner", new[] { adId }, openId, gravity, limit);
        public void UInitNativeBanner(AdSdkActivity activity, string adId, string openId, int gravity, int limit) => Keep("NativeBanner", new[] { adId }, openId, gravity, limit);
        public void UInitInterstitialAd(AdSdkActivity activity, string adId, string openId, int param, int limit) => Keep("InterstitialAd", new[] { adId }, openId, param, limit);
        public void UInitMultipleNativeInterstitialAd(AdSdkActivity activity, string[] adIds, string openId, int param, int limit) => Keep("NativeInterstitialAd", adIds, openId, param, limit);
        public void UInitFullScreenVideo(AdSdkActivity activity, string adId, string openId, int param, int limit) => Keep("FullScreenVideo", new[] { adId }, openId, param, limit);
        public void UInitReward(AdSdkActivity activity, string adId, string openId, int param, int limit) => Keep("Reward", new[] { adId }, openId, param, limit);

        void Show(string kind, int param, [CallerMemberName] string call = "")
        {
            Say(call + (ads.TryGetValue((kind, param), out var ad) ? " shows " + string.Join(", ", ad.adIds) : ": no " + kind + " kept under slot " + param));
        }

        public void UShowBanner() => Show("Banner", 1);
        public void UShowNativeBanner() => Show("NativeBanner", 1);
        public void UShowInterstitialAd(int param) => Show("InterstitialAd", param);
        public void UShowMultipleNativeInterstitialAd(int param) => Show("NativeInterstitialAd", param);
        public void UShowFullScreenVideo(int param) => Show("FullScreenVideo", param);
        public void UShowReward(int param) => Show("Reward", param);
        public void UCloseBanner() => Say("UCloseBanner: the banner is closed");

        // Hidden where no ad of that kind, or not the one with that id, is kept under the slot.
        bool Hidden(string kind, int param, string adId = null)
        {
            return !ads.TryGetValue((kind, param), out var ad) || adId != null && !ad.adIds.Contains(adId);
        }

        public bool isInterstitialAdHide(int param) => Hidden("InterstitialAd", param);
        public bool isInterstitialAdHide2(string adId, int param) => Hidden("InterstitialAd", param, adId);
        public bool isNativeInterstitialAdHide(int param) => Hidden("NativeInterstitialAd", param);
        public bool isNativeInterstitialAdHide2(string adId, int param) => Hidden("NativeInterstitialAd", param, adId);
        public bool isRewardHide(int param) => Hidden("Reward", param);

        public void ULogin() => Say("ULogin");
        public void ULogin(AdSdkActivity activity) => Say("ULogin with the activity");
        public void UVerifiedInfo() => Say("UVerifiedInfo");
        public void UVerifiedInfo(AdSdkActivity activity) => Say("UVerifiedInfo with the activity");
        public void ULeisure() => Say("ULeisure");
        public void ULeisure(AdSdkActivity activity) => Say("ULeisure with the activity");
        public void UShowSplashAd() => Say("UShowSplashAd");
        public void UPopularize() => Say("UPopularize");
        public void UNativeLink(AdSdkActivity activity) => Say("UNativeLink");

        /// <summary>
        /// Ends the run as Application.Quit does.
        /// </summary>
        public void UQuitGame(AdSdkActivity activity)
        {
            Say("UQuitGame");
            Application.Quit();
        }
    }
}
