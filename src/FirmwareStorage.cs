/*
 * Builds file paths for firmware images and flasher executables under a base directory. The legacy
 * platform keeps a flat layout, and other platforms get folders named by their HardwarePlatforms
 * code.
 */
namespace Entity
{
    public static class FirmwareStorage
    {
        public const string FirmwareFolder = "Firmwares";
        public const string FlasherFolder = "Flashers";
        public const string FlasherFileName = "DaliFlasher.exe";

        // Preserve the existing flat STM32H5 layout.
        // Every other platform gets a dedicated directory under the firmware folder.
        public static string GetFirmwarePath(string baseDirectory, DaliFirmware firmware)
        {
            // A build above zero is included in the name, so 3.2.7 gives "3.2.7.bin" and 3.2.0
            // gives "3.2.bin".
            string fileName = firmware.Build > 0
                ? $"{firmware.Major}.{firmware.Minor}.{firmware.Build}.bin"
                : $"{firmware.Major}.{firmware.Minor}.bin";

            if (HardwarePlatforms.IsLegacy(firmware.Platform))
            {
                return System.IO.Path.Combine(baseDirectory, FirmwareFolder, fileName);
            }

            // For NXPN24 firmware 3.2.7 this yields base/Firmwares/NXPN24/NXPN24_3.2.7.bin; an
            // undefined platform value gets an UNKNOWN_ folder.
            string platformFolder = HardwarePlatforms.GetCode(firmware.Platform);
            return System.IO.Path.Combine(baseDirectory, FirmwareFolder, platformFolder, platformFolder + "_" + fileName);
        }

        public static string GetFlasherPath(string baseDirectory, HardwarePlatform platform)
        {
            // The legacy flasher sits directly in the base directory, and other platforms use
            // Flashers/<code>/DaliFlasher.exe.
            if (HardwarePlatforms.IsLegacy(platform))
            {
                return System.IO.Path.Combine(baseDirectory, FlasherFileName);
            }

            return System.IO.Path.Combine(baseDirectory, FlasherFolder, HardwarePlatforms.GetCode(platform), FlasherFileName);
        }
    }
}
