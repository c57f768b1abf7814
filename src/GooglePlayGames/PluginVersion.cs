namespace GooglePlayGames
{
    /// <summary>
    /// A class with Version information about the Google Play Games Plugin.
    /// This file is generated in the output project and contains the version
    /// of the plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Version of the plugin in integer format.
        ///
        /// Use this to build-constrain compiles when using it in external projects
        /// or if you need to check for backwards compatibility. This is set
        /// via the build script.
        /// </summary>
        public const int VersionInt = 2306;

        /// <summary>
        /// Version of the plugin in human readable string format.
        ///
        /// Set via the build script.
        /// </summary>
        public const string VersionString = "0.9.02";

        /// <summary>
        /// Minimum version of Google Play Services Library for this plugin.
        ///
        /// Set via the build script.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000L;
    }
}
