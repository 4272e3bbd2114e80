/*
 * Keeps one persistent ad controller that fills banner and interstitial slots from Unity
 * Monetization, Audience Network and StartApp. Start initializes Unity Monetization when
 * supported, turns off StartApp return ads and begins loading an Audience Network interstitial,
 * whose load callback sets isLoaded. The three public interstitial methods check providers in a
 * fixed order and fall back to a StartApp default interstitial. Banner methods create an AdView,
 * load it and position it in its load callback, with the requested and shown flags coordinating
 * with the hide methods. After a closed interstitial is disposed, a new one is loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using AudienceNetwork;
using StartApp;
using UnityEngine.Monetization;
public class PrileVelAds : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; any later copy destroys its own GameObject, so calls through
    /// Instance reach the surviving object.
    /// </summary>
    public static PrileVelAds Instance;
    public string unityId;
    public string placementId = "video";
    public string fbSmallBanner;
    public string fbLargeBanner;
    public string fbInterstitial = string.Empty;

    private AdView smallBanner;
    private AdView largeBanner;
    private AdPosition currentAdViewPosition;
    private ScreenOrientation currentScreenOrientation;

    /// <summary>
    /// smallRequested is set when a load starts and cleared by HideSmallBanner; smallShow becomes
    /// true only once the loaded view is on screen.
    /// </summary>
    private bool smallRequested;
    private bool largeRequested;
    private bool largeShow = false;
    private bool smallShow = false;

    private AudienceNetwork.InterstitialAd interstitialAd;
    /// <summary>
    /// Set by the interstitial load callback and cleared right after Show, so each loaded
    /// interstitial is shown at most once through these methods.
    /// </summary>
    private bool isLoaded;
    private bool didClose;

    #region FB callback until we use mediation

    static FBInterstitialAdBridgeErrorCallback dl;
    static FBInterstitialAdBridgeCallback dm;
    static FBInterstitialAdBridgeCallback dn;

    #endregion


    void Awake()
    {
        if(Instance != null)
        {
            Destroy(gameObject);

        }
        else
        {
            Instance = this;
            // Keeps the controller and its registered ads alive across scene loads.
            DontDestroyOnLoad(gameObject);
        }
    }

    public void Start()
    {
        if (Monetization.isSupported)
        {
            // The second argument is Unity's test-mode flag, passed as false.
            Monetization.Initialize(unityId, false);
        }
       
        //Disable StartApp Ads
        StartApp.AdSdk.Instance.DisableReturnAds();
        //Load FB Default Interstitial
        LoadFbInterstitial();
    }


    public void OnStartAppInter()
    {
        StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.INTERSTITIAL, null);
    }

    /// <summary>
    /// Tries Unity first, then the loaded Audience Network interstitial, then StartApp. If Unity
    /// reports ready but its content is not a ShowAdPlacementContent, no other provider is tried.
    /// </summary>
    public void Unity_Fb_StartApp()
    {
                if (Monetization.IsReady(placementId))
                {
                    ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;
                    if (ad != null)
                    {
                        ad.Show();
                    }
                }
                else
                {

                    if (isLoaded)
                    {
                        interstitialAd.Show();
                        // Until the close callback reloads and the load callback sets this again,
                        // later calls fall through to StartApp.
                        isLoaded = false;
                    }
                    else
                    {
                         StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.INTERSTITIAL, null);
                    }
                }
      
    }

    /// <summary>
    /// Unity then StartApp; the Audience Network interstitial is skipped.
    /// </summary>
    public void Unity_StartApp()
    {
        //Show  Unity Interstitial
        if (Monetization.IsReady(placementId))
        {
            ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;
            if (ad != null)
            {
                ad.Show();
            }
        }
        else
        {
            StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.INTERSTITIAL, null);
        }
    }

    /// <summary>
    /// Audience Network then StartApp; Unity is skipped.
    /// </summary>
    public void Fb_StartApp()
    {
        //Show  FB Interstitial
        if (isLoaded)
        {
            interstitialAd.Show();
            isLoaded = false;
        }
        else
        {
            StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.INTERSTITIAL, null);
        }
    }


    #region Banner Ads

    /// <summary>
    /// ////////////////Show FB Small Banner////////////////////////
    /// </summary>
    public void ShowSmallBanner()
    {
        // smallShow means the banner is shown. Either flag blocks creating a second AdView.
        if(smallRequested || smallShow)
        return;
        else
            smallRequested = true;
             // A new 50-high view is created on each accepted call; the guard above prevents a
             // second one while a request or shown banner exists.
             smallBanner = new AdView(fbSmallBanner, AdSize.BANNER_HEIGHT_50);
        smallBanner.Register(gameObject);

        currentAdViewPosition = AdPosition.CUSTOM;
        smallBanner.AdViewDidLoad = delegate ()
        {
            currentScreenOrientation = Screen.orientation;

            // Screen width is converted to ad units for centring: for a converted width of 400, x
            // is 400/2 - 160 = 40, placing the 320-wide banner at the top edge.
            double w = AudienceNetwork.Utility.AdUtility.convert(Screen.width);
            // If HideSmallBanner ran before loading finished, smallRequested is false, so the view
            // is disposed instead of staying shown.
            if (smallRequested)
            {
                smallShow = true;
                smallBanner.Show(w / 2 - (320 / 2), 0, 320, 50);
            }
            else
            {
                smallBanner.Show(w / 2 - (320 / 2), 0, 320, 50);
                smallBanner.Dispose();
            }
        };
        smallBanner.LoadAd();
    }

    /// <summary>
    /// ///////////////Hide FB Small Banner////////////////////////
    /// </summary>
    public void HideSmallBanner()
    {
        // Clearing smallRequested even when nothing is shown makes a load still in progress
        // dispose its view when it finishes.
        if (smallBanner != null && smallShow)
        {
            smallShow = false;
            smallBanner.Dispose();
        }
        smallRequested = false;
    }

    /// <summary>
    /// /////////////Show FB Large Banner//////////////////////////
    /// </summary>
    public void ShowLargeBanner()
    {
        // Same guard and flag handling as the small banner, using the large flags.
        if (largeRequested || largeShow)
            return;
        else
            largeRequested = true;

        largeBanner = new AdView(fbLargeBanner, AdSize.RECTANGLE_HEIGHT_250);
        largeBanner.Register(gameObject);

        currentAdViewPosition = AdPosition.CUSTOM;
        largeBanner.AdViewDidLoad = delegate ()
        {
            currentScreenOrientation = Screen.orientation;

            // The rectangle sits at the bottom-left: for a converted height of 640, y is 640 - 250
            // = 390.
            double h = AudienceNetwork.Utility.AdUtility.convert(Screen.height);
            if (largeRequested)
            {
                largeShow = true;
                largeBanner.Show(0, h - 250, 300, 250);
            }
            else
            {
                largeBanner.Show(0, h - 250, 300, 250);
                largeBanner.Dispose();
            }
        };
        largeBanner.LoadAd();

    }

    /// <summary>
    /// ///////////////Hide FB Large Banner///////////////////////
    /// </summary>
    public void HideLargeBanner()
    {
        if (largeBanner != null && largeShow)
        {
            largeShow = false;
            largeBanner.Dispose();
        }
        // Cleared even when nothing is shown, so a load still in progress disposes its view on
        // completion.
        largeRequested = false;
    }

    #endregion

    #region FB Interstitial Ad

    /// <summary>
    /// ///////////////////Load FB Interstitial Ad////////////////////
    /// </summary>
    public void LoadFbInterstitial()
    {
        // A fresh ad object replaces the field on every call, including the reload from the close
        // callback.
        interstitialAd = new AudienceNetwork.InterstitialAd(fbInterstitial);
        interstitialAd.Register(gameObject);

        // Set delegates to get notified on changes or when the user interacts with the ad.
        interstitialAd.InterstitialAdDidLoad = delegate ()
        {
            isLoaded = true;
            // A new load resets didClose so the destroyed-activity check reflects only this ad.
            didClose = false;
        };
        interstitialAd.InterstitialAdDidFailWithError = delegate (string error)
        {
        };
        interstitialAd.InterstitialAdWillLogImpression = delegate ()
        {
        };
        interstitialAd.InterstitialAdDidClick = delegate ()
        {
        };


        // Disposes the closed ad and calls LoadFbInterstitial again, which assigns a new
        // interstitialAd and starts its load.
        interstitialAd.interstitialAdDidClose = delegate ()
        {
            didClose = true;
            if (interstitialAd != null)
            {
                interstitialAd.Dispose();
                LoadFbInterstitial();
            }
        };

        interstitialAd.interstitialAdActivityDestroyed = delegate ()
        {
            // didClose tells whether the close callback ran before the activity was destroyed.
            if (!didClose)
            {
                // Interstitial activity destroyed without being closed first.
            }
        };

        // Loading is asynchronous; isLoaded stays false until the load callback fires.
        interstitialAd.LoadAd();
    }
    #endregion
}
