namespace GoogleMobileAds.Common
{
    // Listener for events relevant to loading and managing ads.
    internal interface IAdListener
    {
        // Called when an ad has been successfully loaded.
        void FireAdLoaded();

        // Called when an ad has failed to load.
        void FireAdFailedToLoad(string message);

        // Called when an ad is clicked, is about to leave the application, or
        // display an overlay.
        void FireAdOpened();

        // Called when an ad is closing and is about to return to the
        // application.
        void FireAdClosing();

        // Called when an ad has returned to the application from an overlay.
        void FireAdClosed();

        // Called when an ad has caused the user to leave the application.
        void FireAdLeftApplication();
    }
}
