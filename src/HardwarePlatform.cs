/*
 * Lists hardware platforms and maps them to legacy status, from a device byte, and to folder
 * codes.
 */
namespace Entity
{
    public enum HardwarePlatform : int
    {
        STM32H5 = 0,
        NXPN24 = 1,
    }

    public static class HardwarePlatforms
    {
        public static bool IsLegacy(HardwarePlatform platform) => platform == HardwarePlatform.STM32H5;

        // Only absence of the optional field selects the legacy platform.
        public static HardwarePlatform FromDeviceByte(byte? platformId) => platformId.HasValue
            ? (HardwarePlatform)platformId.Value
            : HardwarePlatform.STM32H5;

        public static bool IsKnown(HardwarePlatform platform)
            => System.Enum.IsDefined(typeof(HardwarePlatform), platform);

        /// <summary>
        /// An undefined value, such as a device byte of 26, becomes "UNKNOWN_1A" through two-digit
        /// uppercase hex.
        /// </summary>
        public static string GetCode(HardwarePlatform platform)
            => IsKnown(platform) ? platform.ToString() : "UNKNOWN_" + ((int)platform).ToString("X2");
    }
}
