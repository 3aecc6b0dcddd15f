/*
 * Manages ads from one object kept across scene loads, using the same Awake singleton check as the
 * music object. Start requests a Google Mobile Ads interstitial and a bottom banner. Load results
 * are only logged, and ReklamGoster shows the interstitial once it has loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Reklam : MonoBehaviour
{

    private static Reklam instance = null;

    public InterstitialAd interstitial;

    //******************ipucu popup araçları

    public GameObject Popup_Ipucu_Ekran;
    public GameObject Popup_Ipucu_Yazisi;

    public static Reklam Instance
    {
        get { return Reklam.instance; }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }


    void Update(){
        // Runs every frame and logs while the active scene is named Soru_1.
        if (SceneManager.GetActiveScene().name == "Soru_1") {
            Debug.Log("tepe");
        }
    }


    void Start()
    {
        RequestInterstitial();
        RequestBanner();

    }


    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    public void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        // Each call creates and loads a new banner at the bottom of the screen, and its failures
        // are only logged.
        BannerView bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        bannerView.LoadAd(CreateAdRequest());

        bannerView.OnAdFailedToLoad += HandleOnAdFailedToLoad;

    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Banner Failed to load: " + args);
    }

    /// <summary>
    /// Replaces the stored interstitial with a new one and starts loading it.
    /// </summary>
    public void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";


        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;

        // Loading only logs; showing the ad waits for ReklamGoster.
        this.interstitial.OnAdLoaded += HandleInterstitialLoaded;

        // Load the interstitial with the request.
        this.interstitial.LoadAd(this.CreateAdRequest());
    }

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        Debug.Log("HandleInterstitialLoaded : Reklam gösterilmeli --");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }
    
    public void ReklamGoster()
    {
        // If the interstitial has not loaded yet, nothing is shown and no new request is made.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
            Debug.Log("interstitial showed");
        }
        else
        {
            Debug.Log("interstitial no loaded");
        }
    }
}
