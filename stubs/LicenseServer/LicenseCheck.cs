// Stands in for the licence server that checks a registration id and key.
// The real check is not available here, so every registration is refused.
namespace LicenseServer
{
    public static class LicenseCheck
    {
        /// <summary>
        /// Returns whether the registration id and key form a valid licence; always false.
        /// </summary>
        public static bool IsValid(string registerId, string registerKey)
        {
            return false;
        }
    }
}
