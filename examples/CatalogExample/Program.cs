/*
 * Reads a firmware catalog from JSON and prints what a device with the given firmware major/minor
 * and optional platform byte gets from it. It works out the device's interface version, the
 * flasher path and that platform's firmware images with their file paths under the base directory.
 * It exits with 0 on success and 2 when arguments are missing.
 */
using System.Text.Json;
using Entity;

namespace CatalogExample
{
    /// <summary>
    /// Reads a catalog as a caller receives it and prints what a device with the given firmware
    /// and platform gets from it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Only the first four arguments are required; the platform byte is optional.
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: CatalogExample <catalog.json> <baseDirectory> <firmwareMajor> <firmwareMinor> [platformByte]");
                return 2;
            }

            // Web defaults match camelCase JSON names case-insensitively to the entity properties.
            DaliAppData data = JsonSerializer.Deserialize<DaliAppData>(File.ReadAllText(args[0]), new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
            string baseDirectory = args[1];
            byte firmwareMajor = byte.Parse(args[2]);
            byte firmwareMinor = byte.Parse(args[3]);
            // A missing fifth argument passes null, which the tests show maps to STM32H5.
            HardwarePlatform platform = HardwarePlatforms.FromDeviceByte(args.Length > 4 ? byte.Parse(args[4]) : null);

            FirmwareCompatibility.ResolveApiVersion(data, platform, firmwareMajor, firmwareMinor, out byte apiMajor, out byte apiMinor);

            Console.WriteLine($"Manufacturer: {data.DaliManufacturer?.ManufacturerName}");
            Console.WriteLine($"Platform: {HardwarePlatforms.GetCode(platform)}");
            // Build is passed as 0 so only major and minor print, e.g. V5.2.
            Console.WriteLine($"Interface version: {DaliFirmware.FormatVersion(apiMajor, apiMinor, 0)}");
            Console.WriteLine($"Flasher: {FirmwareStorage.GetFlasherPath(baseDirectory, platform)}");

            // A catalog without a firmware list yields an empty list rather than failing.
            List<DaliFirmware> firmwares = (data.DaliFirm ?? new List<DaliFirmware>()).Where(f => f.Platform == platform).ToList();
            // Swapping b and a sorts newest first, so 2.4.9 comes before 2.3.9 and 3.3.9 before
            // both.
            firmwares.Sort((a, b) => DaliFirmware.CompareVersion(b.Major, b.Minor, b.Build, a.Major, a.Minor, a.Build));
            Console.WriteLine($"Firmwares: {firmwares.Count}");
            foreach (DaliFirmware firmware in firmwares)
            {
                Console.WriteLine($"  {firmware} {FirmwareStorage.GetFirmwarePath(baseDirectory, firmware)}");
            }

            return 0;
        }
    }
}
