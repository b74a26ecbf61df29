using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines a callback listener for <see cref="IGoogleMobileAdsClient"/> events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called whent an ad is received successfully.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is about to return to the application.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the user is about to return to the application after
        /// clicking on an ad.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad has left the application. For example, if a user
        /// clicks on an ad and chooses to view it in the browser this callback
        /// will be invoked.
        /// </summary>
        void FireAdLeftApplication();
    }

    /// <summary>
    /// Defines the Mobile Ads operations needed by <see cref="BannerView"/>.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Instantiates the banner ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        /// <param name="adSize">The size of the banner ad to create.</param>
        /// <param name="position">The banner view's vertical position on the
        /// screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">The ad request containing additional
        /// parameters (e.g. test mode, request ID, etc.).</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view on the device's screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }

    /// <summary>
    /// Defines the Mobile Ads operations needed by the
    /// <see cref="InterstitialAd"/>.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Instantiates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">The ad request with which to load the
        /// ad.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returnes true if the ad has been loaded and is ready to be displayed.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Presents the interstitial ad on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
