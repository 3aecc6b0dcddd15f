// Stand-in for Google Mobile Ads (a plain stand-in: no ad network here). An interstitial loads at
// once and shows one time; a banner prints where it would stand.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();

        public override string ToString()
        {
            return "Banner";
        }
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class InterstitialAd
    {
        readonly string birim;
        bool yuklendi;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
            birim = adUnitId;
        }

        /// <summary>
        /// Loads at once and raises OnAdLoaded inside this call, while the Google Mobile Ads SDK
        /// loads over the network and raises it later.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            yuklendi = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return yuklendi;
        }

        public void Show()
        {
            Console.WriteLine("ad " + birim + " shown");
            yuklendi = false;
        }
    }

    public class BannerView
    {
        readonly string birim;
        readonly AdSize boyut;
        readonly AdPosition konum;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            birim = adUnitId;
            boyut = adSize;
            konum = position;
        }

        /// <summary>
        /// Only prints a line and never raises OnAdFailedToLoad, while the SDK shows a banner.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("banner " + birim + " " + boyut + " " + konum);
        }
    }
}
