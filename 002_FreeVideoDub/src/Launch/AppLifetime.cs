namespace Launch
{
    /// <summary>
    /// Stand-in for the protection runtime's start-up hook, which is not here: it does nothing and
    /// lets the start go on.
    /// </summary>
    static class AppLifetime
    {
        internal static void p2CJriszE4WKx()
        {
        }
    }
}
