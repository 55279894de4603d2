// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad is fetched or shown. Each step prints
// a line; a load succeeds on the next frame, or fails if the network was down when it was requested, and a
// shown ad closes or rewards on the frame after.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Console.WriteLine("ad Mobile Ads initialised");
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top
    }

    public class Reward : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    class Ad
    {
        readonly string kind;
        internal bool loaded, destroyed;

        internal Ad(string kind) => this.kind = kind;

        void Say(string step) => Console.WriteLine($"ad {kind} {step}");

        internal void Load(Action onLoaded, Action onFailed)
        {
            Say("requested");
            bool reachable = Application.internetReachability != NetworkReachability.NotReachable;
            Host.Later(() =>
            {
                if (destroyed)
                {
                    return;
                }
                loaded = reachable;
                Say(reachable ? "loaded" : "failed to load");
                (reachable ? onLoaded : onFailed)();
            });
        }

        internal void Show(string after, Action onAfter)
        {
            if (!loaded || destroyed)
            {
                return;
            }
            loaded = false;
            Say("shown");
            Host.Later(() =>
            {
                if (!destroyed)
                {
                    Say(after);
                    onAfter();
                }
            });
        }

        internal void Destroy()
        {
            loaded = false;
            destroyed = true;
            Say("destroyed");
        }
    }

    public class BannerView
    {
        readonly Ad ad = new Ad("banner");

        public event EventHandler<EventArgs> OnAdLoaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// The ad unit ID, size and position are ignored in this stub, whereas the real SDK uses
        /// them to pick the ad and place the banner on screen.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request) => ad.Load(() => OnAdLoaded?.Invoke(this, EventArgs.Empty), () => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs()));

        public void Destroy() => ad.Destroy();
    }

    public class InterstitialAd
    {
        readonly Ad ad = new Ad("interstitial");

        public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => ad.Load(() => OnAdLoaded?.Invoke(this, EventArgs.Empty), () => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs()));

        public bool IsLoaded() => ad.loaded;

        public void Show() => ad.Show("closed", () => OnAdClosed?.Invoke(this, EventArgs.Empty));

        public void Destroy() => ad.Destroy();
    }

    public class RewardBasedVideoAd
    {
        readonly Ad ad = new Ad("rewarded video");

        public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// A successful load raises no event in this stub, whereas the real RewardBasedVideoAd
        /// raises OnAdLoaded, so here a caller can only poll IsLoaded.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId) => ad.Load(() => { }, () => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs()));

        public bool IsLoaded() => ad.loaded;

        public void Show() => ad.Show("rewarded", () => OnAdRewarded?.Invoke(this, new Reward()));
    }
}
