/*
 * Finds the API version for a device's firmware version and platform in the firmware catalog, and
 * falls back to the firmware version itself when no usable entry exists.
 */
using System.Linq;

namespace Entity
{
    public static class FirmwareCompatibility
    {
        public static void ResolveApiVersion(DaliAppData data, HardwarePlatform platform, byte firmwareMajor, byte firmwareMinor, out byte apiMajor, out byte apiMinor)
        {
            // Set first so that every early return leaves the firmware version as the API version.
            apiMajor = firmwareMajor;
            apiMinor = firmwareMinor;

            // A null data object or null list gives null; among matching entries the highest build
            // wins.
            DaliFirmware? catalogEntry = data?.DaliFirm?
                .Where(f => f != null
                    && f.Platform == platform
                    && f.Major == firmwareMajor
                    && f.Minor == firmwareMinor
                    && (f.ApiMajor != 0 || f.ApiMinor != 0))
                .OrderByDescending(f => f.Build)
                .FirstOrDefault();

            if (catalogEntry == null)
            {
                return;
            }

            // An entry outside 0 to 255 would wrap in the byte cast, so it keeps the fallback.
            if (catalogEntry.ApiMajor < 0 || catalogEntry.ApiMajor > byte.MaxValue ||
                catalogEntry.ApiMinor < 0 || catalogEntry.ApiMinor > byte.MaxValue)
            {
                return;
            }

            apiMajor = (byte)catalogEntry.ApiMajor;
            apiMinor = (byte)catalogEntry.ApiMinor;
        }
    }
}
