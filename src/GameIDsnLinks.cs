/*
 * Holds ad, in-app purchase and account identifiers for two platforms, entered in the Unity
 * inspector, and on Awake publishes one set through static fields so other code can read them
 * without a reference to this component. Awake copies only the Android fields into the statics;
 * the iPhone fields are not read by it. Until an instance's Awake has run, the statics stay null,
 * and the test flag stays false, so readers must run after it.
 */
using UnityEngine;

public class GameIDsnLinks : MonoBehaviour
{
    //---------------------- Admob IDs -------------------------//
    [Header("Android__________________________________________________________________________________")]
    [Space(5)]
    [Header("Admob IDs")]
    [Space(2)]
    public string AndroidAdmobBannerID;
    public string AndroidAdmobInterstatialID;
    public string AndroidAdmobVideoID;

    //---------------------- Unity IDs -------------------------//
    [Header("Untiy IDs")]
    [Space(2)]
    public bool		AndroidTestMode;
    /// <summary>
    /// Awake copies this into the static Unity_Video_ID and the test-mode flag into
    /// UnityAdsTestMode.
    /// </summary>
    public string	AndroidUnityId;

    //---------------------- InAppPurchase IDs -------------------------//
    [Header("InAppPurchase")]
    [Space(2)]
    public string AndroidProductID_1;
    public string AndroidProductID_2;
    public string AndroidProductID_3;
    public string AndroidProductID_NoAds;

    //---------------------- MoreApp IDs -------------------------//
    [Header("MoreApp")]
    [Space(2)]
    public string AndroidAccountName;


    /// <summary>
    /// Inspector values for the iPhone build; Awake does not copy these into the static fields.
    /// </summary>
    [Space(5)]
    [Header("IPhone__________________________________________________________________________________")]
    [Space(5)]
    //---------------------- Admob IDs -------------------------//
    [Header("Admob IDs")]
    [Space(2)]
    public string IphoneAdmobBannerID;
    public string IphoneAdmobInterstatialID;
    public string IphoneAdmobVideoID;

    //---------------------- Unity IDs -------------------------//
    [Header("Untiy IDs")]
    [Space(2)]
    public bool		IphoneTestMode;
    public string	IphoneUnityId;

    //---------------------- InAppPurchase IDs -------------------------//
    [Header("InAppPurchase")]
    [Space(2)]
    public string IphoneProductID_1;
    public string IphoneProductID_2;
    public string IphoneProductID_3;
    public string IphoneProductID_NoAds;

    //---------------------- MoreApp IDs -------------------------//
    [Header("MoreApp")]
    [Space(2)]
    public string IphoneAccountName;


    //---------------------- Static IDs -------------------------//
    public static string Admob_Banner_ID;
    /// <summary>
    /// These fields are shared by all instances and scenes, so if more than one component runs
    /// Awake, the values from the last one stay.
    /// </summary>
    public static string Admob_Interstatial_ID;
    public static string Admob_Video_ID;

    public static string Unity_Video_ID;
    public static bool UnityAdsTestMode;

    public static string ProductID_1;
    public static string ProductID_2;
    public static string ProductID_3;
    public static string ProductID_NoAds;

    public static string AccountName;

    //----------------------------------------------------------//
    //                          Methods
    //----------------------------------------------------------//
    private void Awake()
    {
        // Doing this in Awake puts the values in place before the Start of any component in the
        // same scene.
        Admob_Banner_ID = AndroidAdmobBannerID;
        Admob_Interstatial_ID = AndroidAdmobInterstatialID;
        Admob_Video_ID = AndroidAdmobVideoID;

        Unity_Video_ID = AndroidUnityId;
        UnityAdsTestMode = AndroidTestMode;

        ProductID_1 = AndroidProductID_1;
        ProductID_2 = AndroidProductID_2;
        ProductID_3 = AndroidProductID_3;
        ProductID_NoAds = AndroidProductID_NoAds;

        AccountName = AndroidAccountName;
    }
}
