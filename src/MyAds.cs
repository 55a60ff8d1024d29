/*
 * Wraps a shared Advertisements manager in a persistent singleton so game code can show banners,
 * interstitials and rewarded videos from one component. Awake keeps one copy alive across scene
 * loads, Start initializes the manager, and Update rescans the manager's rewarded and interstitial
 * advertiser lists every frame. For each list it records the index whose name mentions Admob,
 * Unity or Chart. The provider-specific methods use those indices to reach one advertiser's script
 * directly, while the common methods let the manager pick. ShowInterstitalAd with three names
 * checks the network once, then tries providers in order and stops at the first that shows.
 */
using UnityEngine;
using UnityEngine.Events;

using UnityEngine.UI;

public class MyAds : MonoBehaviour
{
    bool showDetails;




    /// <summary>
    /// Indices into the manager's interstitial advertiser list, filled by Update from name matches.
    /// Each stays at its default 0 until a name matches, so any lookup before then falls on the
    /// first entry of the list.
    /// </summary>
    int admobInterstitalID;
    /// <summary>
    /// Same scheme for the rewarded list. The two lists are scanned separately, so one provider can
    /// sit at different indices in each.
    /// </summary>
    int admobRewardedId;

    int unityAdsInterstitalID;
    int unityadsRewardedID;


    int chartboostInterstitialID;
    int chartboostRewardedID;


    float buttonWidth = Screen.width / 4;
    float buttonHeight = Screen.height / 13;
    int nrOfButtons = 4;



    /// <summary>
    /// Set only by the first Awake that finds it null, so it stays null until some copy has woken.
    /// </summary>
    public static MyAds instance = null;


    public MyAds()
    {
    }

    public void Awake()
    {
        // Marking this before the duplicate check means the surviving copy persists across scene
        // loads. A duplicate is marked too, but then removed below.
        DontDestroyOnLoad(this);
        // FindObjectsOfType counts every loaded object of this exact type, including this one. A
        // count above one means a copy from an earlier scene already exists, so this newer one
        // destroys its own GameObject.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }

        // Destroy takes effect at the end of the frame, so a duplicate still reaches this check.
        // Because the first copy already set instance, the field is left unchanged.
        if (instance == null)
        {
            instance = this;
        }
    }



    // Use this for initialization
    void Start()
    {
        // Start runs after every Awake and before the first Update, so the manager is initialized
        // before Update begins reading its advertiser lists.
        Advertisements.Instance.Initialize();




    }

    /// <summary>
    /// Read-only access to the static field. It creates nothing, so callers must run after some
    /// MyAds has woken.
    /// </summary>
    public static MyAds Instance
    {
        get
        {

            return instance;
        }
    }




    void Update()
    {


        int i = 0;

        // The name checks are case-sensitive substring tests, and a later match overwrites an
        // earlier one, so the last matching entry wins. For example, an entry named
        // "ChartboostRewarded" at position 2 sets chartboostRewardedID to 2.
        for (i = 0; i < Advertisements.Instance.GetRewardedAdvertisers().Count; i++)
        {
            if (Advertisements.Instance.GetRewardedAdvertisers()[i].settings.advertiserName.Contains("Admob"))
            {

                admobRewardedId = i;

            }
            if (Advertisements.Instance.GetRewardedAdvertisers()[i].settings.advertiserName.Contains("Unity"))
            {
                unityadsRewardedID = i;

            }
            if (Advertisements.Instance.GetRewardedAdvertisers()[i].settings.advertiserName.Contains("Chart"))
            {

                chartboostRewardedID = i;
            }




        }
        i = 0;
        // The interstitial list is scanned the same way, giving indices that are independent of
        // the rewarded ones.
        for (i = 0; i < Advertisements.Instance.GetInterstitialAdvertisers().Count; i++)
        {


            if (Advertisements.Instance.GetInterstitialAdvertisers()[i].settings.advertiserName.Contains("Admob"))
            {

                admobInterstitalID = i;

            }
            if (Advertisements.Instance.GetInterstitialAdvertisers()[i].settings.advertiserName.Contains("Unity"))
            {
                unityAdsInterstitalID = i;

            }
            if (Advertisements.Instance.GetInterstitialAdvertisers()[i].settings.advertiserName.Contains("Chart"))
            {

                chartboostInterstitialID = i;
            }

        }
        i = 0;
        for (i = 0; i < Advertisements.Instance.GetBannerAdvertisers().Count; i++)
        {


        }







    }

    // Banner ads methods

    // Show the banner call it in Start Method  to show banner in the highest priority advertiser or on all Avialbale Advertisers if the setting "Show Random Advertiser" is selected in the Advertisements settings manager



    public void ShowBanner() // show at bottom 
    {
        // When the manager reports no banner, the show call is skipped and the method silently
        // does nothing.
        if (Advertisements.Instance.IsBannerAvailable())
        {
            Advertisements.Instance.ShowBanner(BannerPosition.BOTTOM);
        }
    }

    public void ShowBannerWithPosition(BannerPosition position) // show at custom position
    {
        if (Advertisements.Instance.IsBannerAvailable())
        {

            Advertisements.Instance.ShowBanner(position);

        }
    }
    public void HideBanner() // Hide Banner 
    {

        Advertisements.Instance.HideBanner();

    }

    //Is banner Available if ever 

    public bool IsBannerAvailable()
    {
        if (Advertisements.Instance.IsBannerAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }

    }
    /////////// Banner method end



    public void ShowRewardedVideoWithCallBack(UnityAction<bool> CompleteMethod)
    {
        // The caller's callback is handed over only when a video is available. Otherwise nothing
        // runs and the callback is never invoked.
        if (Advertisements.Instance.IsRewardVideoAvailable())
        {

            Advertisements.Instance.ShowRewardedVideo(CompleteMethod);

        }
    }




    public void ShowInterstitial()
    {

        if (Advertisements.Instance.IsInterstitialAvailable())
        {

            // Passes the private InterstitialClosed method, which only logs, and only when the
            // manager's debug flag is set.
            Advertisements.Instance.ShowInterstitial(InterstitialClosed);
        }
    }


    // Show Interstitial with Call back method At the Closing of the interstital your code of it will be called from that method
    public void ShowInterstitialWithCallBack(UnityAction InterstitialClosed = null)
    {

        if (Advertisements.Instance.IsInterstitialAvailable())
        {

            // Here InterstitialClosed is the parameter, which shadows the private method of the
            // same name. The advertiser therefore receives the caller's delegate, or null by
            // default.
            Advertisements.Instance.ShowInterstitial(InterstitialClosed);
        }
    }





    // ADMOB INTERSTITALS   // Not recomended Use the INTERSTITAL COMMON METHODS
    public bool IsAdmobInterstitalAvailable()
    {
        // Reads the interstitial list at the index recorded by Update, so the list must hold that
        // index. It then asks that advertiser's script directly, bypassing the manager's own
        // choice of advertiser.
        if (Advertisements.Instance.GetInterstitialAdvertisers()[admobInterstitalID].advertiserScript.IsInterstitialAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }
    }



    public void AdmobInterstitialWithCallBack(UnityAction InterstitialClosed = null)         // Call This method Directly For call to AdmobT
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[admobInterstitalID].advertiserScript.IsInterstitialAvailable())
        {
            Advertisements.Instance.GetInterstitialAdvertisers()[admobInterstitalID].advertiserScript.ShowInterstitial(InterstitialClosed);
        }
        else
        {
            // print goes to the Unity log only. The caller gets no return value to tell that
            // nothing was shown.
            print("******Hello Dev ADMOB Ad Is Currently Not Available******");
        }
    }




    // Unity ADS INTERSTITALS // Not recomended Use the INTERSTITAL COMMON METHODS
    public bool IsUnityInterstitalAvailable()
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[unityAdsInterstitalID].advertiserScript.IsInterstitialAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// This void overload has an optional argument. A call with no arguments binds to the
    /// parameterless bool UnityInterstitial further down, because C# prefers the candidate that
    /// needs no omitted optional parameters.
    /// </summary>
    public void UnityInterstitial(UnityAction InterstitialClosed = null)            // Call This method Directly For call to ADS
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[unityAdsInterstitalID].advertiserScript.IsInterstitialAvailable())
        {
            Advertisements.Instance.GetInterstitialAdvertisers()[unityAdsInterstitalID].advertiserScript.ShowInterstitial(InterstitialClosed);
        }
        else
        {
            print("******Hello Dev UNITY Ad Is Currently Not Available******");
        }
    }


    // CHART BOOST INTERSTITALS // Not recomended Use the INTERSTITAL COMMON METHODS
    public bool IsChartBoostInterstitialAvailable()
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[chartboostInterstitialID].advertiserScript.IsInterstitialAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// Like the Admob and Unity variants, this depends on chartboostInterstitialID having been set
    /// by Update.
    /// </summary>
    public void ChartboostInterstitialWithCallBack(UnityAction InterstitialClosed = null)          // Call This method Directly For call to ChartBoost
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[chartboostInterstitialID].advertiserScript.IsInterstitialAvailable())
        {
            Advertisements.Instance.GetInterstitialAdvertisers()[chartboostInterstitialID].advertiserScript.ShowInterstitial(InterstitialClosed);
        }

        else
        {
            print("******Hello Dev Chartboost Ad Is Currently Not Available******");
        }
    }








    // ADMOB Rewarded COntrol Method // Not recomended Use the INTERSTITAL COMMON METHODS


    public bool IsAdmobRewardedVideoAvailable()
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[admobRewardedId].advertiserScript.IsRewardVideoAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void AdmobRewardedVideo()       // Call This method Directly For call to AdmobT
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[admobRewardedId].advertiserScript.IsRewardVideoAvailable())
        {
            // This overload takes no callback, so CompleteMethod here is the private logging
            // method.
            Advertisements.Instance.GetRewardedAdvertisers()[admobRewardedId].advertiserScript.ShowRewardVideo(CompleteMethod);
        }
        else
        {
            print("******Hello Dev Admob Rewarded Ad Is Currently Not Available******");
        }
    }


    public void AdmobRewardedVideoWithCallBack(UnityAction<bool> CompleteMethod)       // Call This method Directly For call to AdmobT
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[admobRewardedId].advertiserScript.IsRewardVideoAvailable())
        {
            // The parameter shadows the private CompleteMethod, so the caller's delegate receives
            // the completion flag.
            Advertisements.Instance.GetRewardedAdvertisers()[admobRewardedId].advertiserScript.ShowRewardVideo(CompleteMethod);
        }
    else
    {
        print("******Hello Dev Admob Rewarded Ad Is Currently Not Available******");
    }




    }
    //UNITY Rewarded COntrol Method  // Not recomended Use the INTERSTITAL COMMON METHODS


    public bool IsUnityRewardedVideoAvailable()
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[unityadsRewardedID].advertiserScript.IsRewardVideoAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    public void UnityAdsRewardedVideo()
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[unityadsRewardedID].advertiserScript.IsRewardVideoAvailable())
        {
            Advertisements.Instance.GetRewardedAdvertisers()[unityadsRewardedID].advertiserScript.ShowRewardVideo(CompleteMethod);
        }
        else
        {
            print("******Hello Dev Unity Rewarded Ad Is Currently Not Available******");
        }
    }

    public void UnityAdsRewardedVideoWithCallBack(UnityAction<bool> CompleteMethod)
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[unityadsRewardedID].advertiserScript.IsRewardVideoAvailable())
        {
            Advertisements.Instance.GetRewardedAdvertisers()[unityadsRewardedID].advertiserScript.ShowRewardVideo(CompleteMethod);
        }
        else
        {
            print("******Hello Dev Unity Rewarded Ad Is Currently Not Available******");
        }
    }
    // CHARTBOOST Rewarded COntrol Method // Not recomended Use the INTERSTITAL COMMON METHODS


    public bool IsChartboostRewardedAvailable()
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[chartboostRewardedID].advertiserScript.IsRewardVideoAvailable())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void ChartboostRewardedVideo()
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[chartboostRewardedID].advertiserScript.IsRewardVideoAvailable())
        {
            Advertisements.Instance.GetRewardedAdvertisers()[chartboostRewardedID].advertiserScript.ShowRewardVideo(CompleteMethod);
        }
        else
        {
            print("******Hello Dev Chartboost Rewarded Ad Is Currently Not Available******");
        }
    }
    public void ChartboostRewardedVideoWithCallBack(UnityAction<bool> CompleteMethod)
    {
        if (Advertisements.Instance.GetRewardedAdvertisers()[chartboostRewardedID].advertiserScript.IsRewardVideoAvailable())
        {
            Advertisements.Instance.GetRewardedAdvertisers()[chartboostRewardedID].advertiserScript.ShowRewardVideo(CompleteMethod);
        }
        else
        {
            print("******Hello Dev Chartboost Rewarded Ad Is Currently Not Available******");
        }
    }






    //Interstitial and video closing methods if Need to use in code in the manner of Call backs
    void InterstitialClosed()
    {
        // Both callbacks write only when the manager's debug flag is on. With the flag off they do
        // nothing.
        if (Advertisements.Instance.debug)
        {
            Debug.Log("Interstitial closed -> Resume Game ");

            ScreenWriter.Write("Interstitial closed -> Resume Game ");

        }
    }

    /// <summary>
    /// Receives the bool the advertiser passes back and logs it as "Completed True" or "Completed
    /// False". Nothing else in this class acts on the value.
    /// </summary>
    void CompleteMethod(bool completed)
    {
        if (Advertisements.Instance.debug)
        {
            Debug.Log("Completed " + completed);
            ScreenWriter.Write("Completed " + completed);
        }
    }
    // //////////////////////////////////////// Remove Above Methods if not Used 


    // ******************COMMON ADS METHODS ***************

    public bool ShowRewardedVideo()
    {
        // Unlike ShowRewardedVideoWithCallBack, this checks the network first and reports through
        // its return value whether a video was started. The completion result itself is only
        // logged through CompleteMethod.
        if (!IsInternetAvailable())
            return false;

        if (Advertisements.Instance.IsRewardVideoAvailable())
        {
            Advertisements.Instance.ShowRewardedVideo(CompleteMethod);
            return true;
        }


        return false;

    }

    public bool AdmobInterstitial()
    {
        // Same lookup as AdmobInterstitialWithCallBack, but it always passes the logging
        // InterstitialClosed callback. It returns whether the show call was made, which the
        // fallback chain below relies on.
        if (Advertisements.Instance.GetInterstitialAdvertisers()[admobInterstitalID].advertiserScript.IsInterstitialAvailable())
        {
            Advertisements.Instance.GetInterstitialAdvertisers()[admobInterstitalID].advertiserScript.ShowInterstitial(InterstitialClosed);
            return true;
        }
        print("******Hello Dev ADMOB Ad Is Currently Not Available******");
        return false;
    }



    public bool UnityInterstitial()
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[unityAdsInterstitalID].advertiserScript.IsInterstitialAvailable())
        {
            Advertisements.Instance.GetInterstitialAdvertisers()[unityAdsInterstitalID].advertiserScript.ShowInterstitial(InterstitialClosed);
            return true;
        }
        print("******Hello Dev UNITY Ad Is Currently Not Available******");
        return false;

    }



    public bool ChartboostInterstitial()
    {
        if (Advertisements.Instance.GetInterstitialAdvertisers()[chartboostInterstitialID].advertiserScript.IsInterstitialAvailable())
        {
            Advertisements.Instance.GetInterstitialAdvertisers()[chartboostInterstitialID].advertiserScript.ShowInterstitial(InterstitialClosed);
            return true;
        }
        print("******Hello Dev Chartboost Ad Is Currently Not Available******");
        return false;
    }




    /// <summary>
    /// Maps a provider name to its bool method by exact, case-sensitive comparison, so only
    /// "Admob", "Unity" and "Chartboost" match. The &amp;&amp; short-circuit runs a provider's
    /// method only when its name matches, so an unknown name returns false without touching any
    /// advertiser.
    /// </summary>
    bool ShowInterstitalAd(string Type)
    {
        if (Type == string.Empty)
        {
            return false;
        }
        /// You Can Add Your Private Ad Or Cross Promotion Ad Here Also // Arguments String
        if (Type == "Admob" && AdmobInterstitial())
        {
            return true;
        }
        if (Type == "Unity" && UnityInterstitial())
        {
            return true;
        }
        if (Type == "Chartboost" && ChartboostInterstitial())
        {
            return true;
        }



        return false;
    }

    // ********************Main Interstital method with 3 securities if unable to show an Ad add another as a ckeaning ADD as an Argument
    public bool ShowInterstitalAd(string First, string Second, string Third)
    {
        // The network check runs once for the whole chain. With no connection, no provider is
        // attempted.
        if (!IsInternetAvailable())
            return false;

        // Example: First "Admob", Second "Unity", Third empty. If the Admob interstitial is
        // unavailable, AdmobInterstitial logs and returns false, and Unity is tried next. If that
        // also fails, the empty Third is skipped and the method returns false.
        if (First != string.Empty)
        {
            if (ShowInterstitalAd(First))
            {
                return true;
            }
        }

        if (Second != string.Empty)
        {
            if (ShowInterstitalAd(Second))
            {
                return true;
            }
        }

        if (Third != string.Empty)
        {
            if (ShowInterstitalAd(Third))
            {
                return true;
            }
        }


        // False means no interstitial was started, so InterstitialClosed will not be called for
        // this request.
        return false;

    }

    public bool IsInternetAvailable()
    {
        // internetReachability only reports whether a carrier or local network is available, not
        // whether an ad server answers. Every state other than NotReachable counts as online.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }
}
