namespace GooglePlayGames
{
    using Android;
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    /// <summary>
    /// Play games client factory. Used to create platform-specific implementations of the IPlayGamesClient.
    /// In editor time, this will always return a DummyClient. At runtime, it will return the appropriate
    /// instance for the current platform.
    /// </summary>
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Helper method to create and instance of the IPlayGamesClient based on the current platform.
        /// The return value is automatically cast as an IPlayGamesClient.
        /// </summary>
        /// <returns>The platform-specific implementation of IPlayGamesClient.</returns>
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // The check runs at runtime. Every non-editor build gets AndroidClient, and no other
            // platform is distinguished here.
            if (Application.isEditor)
            {
                return new DummyClient();
            }
            else
            {
                return new AndroidClient();
            }
        }
    }
}
