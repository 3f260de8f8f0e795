/*
 * Kinds of native ad; custom templates are the only kind defined.
 */
namespace GoogleMobileAds.Api {
    public enum NativeAdType {
        CustomTemplate = 0
    }
}
