/*
 * Contract for platform-wide ad setup: initialising with an app id and controlling app audio and
 * pausing.
 */
namespace GoogleMobileAds.Common {
    public interface IMobileAdsClient {
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
