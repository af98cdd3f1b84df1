namespace GoogleMobileAds.Common {
    // Interface for the interdependent ad state.
    internal interface IAdListener {
        // Handlers that fire when ad events happen.
        void FireAdLoaded();
        /// <summary>
        /// Only the failure event carries data, a message string; the other events take no
        /// arguments.
        /// </summary>
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
