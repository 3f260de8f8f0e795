/*
 * Initializes the Google Mobile Ads SDK when the component starts, then loads a banner at the top
 * of the screen. RequestBanner keeps the banner in a static field and subscribes the handlers
 * below to its load, failure, open, close and leave events.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobHandler : MonoBehaviour
{
    /// <summary>
    /// Each RequestBanner call replaces it with a new banner.
    /// </summary>
    public static BannerView bannerView;

    private string appId = "ca-app-pub-0000000000000000~0000000000";

    /// <summary>
    /// Initialization comes before the banner request, so the first request is made after the SDK
    /// has been set up.
    /// </summary>
    void Start()
    {
        Debug.Log("AdMob Component Added");
        MobileAds.Initialize(appId); // AdMobイニシャライズ
        RequestBanner(); // バナー表示
    }

    /// <summary>
    /// バナー表示
    /// </summary>
    public static void RequestBanner()
    {
        //バナー広告ユニットID
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        // バナー広告の作成
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

        // 広告リクエストの作成
        AdRequest request = new AdRequest.Builder().Build();

        // 広告の読込開始
        bannerView.LoadAd(request);

        #region 広告読み込み結果リスナー定義
        // 広告読み込み成功時の動作
        bannerView.OnAdLoaded += b_HandleOnAdLoaded;
        // 広告読み込み失敗時の動作
        bannerView.OnAdFailedToLoad += b_HandleOnAdFailedToLoad;
        // 広告を開いた時の動作
        bannerView.OnAdOpening += b_HandleOnAdOpened;
        // 広告を閉じた時の動作
        bannerView.OnAdClosed += b_HandleOnAdClosed;
        // 広告からアプリを離れた時の動作
        bannerView.OnAdLeavingApplication += b_HandleOnAdLeftApplication;
        #endregion
    }

    public static void b_HandleOnAdLoaded(object sender, EventArgs args)
    {
    }

    public static void b_HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public static void b_HandleOnAdOpened(object sender, EventArgs args)
    {
    }

    public static void b_HandleOnAdClosed(object sender, EventArgs args)
    {
    }

    public static void b_HandleOnAdLeftApplication(object sender, EventArgs args)
    {
    }
}
