/*
 * xUnit tests pin down platform-byte mapping, version text and ordering, catalog-based interface
 * version resolution, and where firmware images and flashers are placed on disk. Each theory feeds
 * its expected values through the public static helpers of the Entity library.
 */
namespace Entity.Tests
{
    public class HardwarePlatformsTests
    {
        /// <summary>
        /// A null byte means no platform reported and gives legacy STM32H5, while an unlisted byte
        /// such as 10 gets a code of UNKNOWN_ plus two hex digits.
        /// </summary>
        [Theory]
        [InlineData(null, HardwarePlatform.STM32H5, true, true, "STM32H5")]
        [InlineData((byte)1, HardwarePlatform.NXPN24, false, true, "NXPN24")]
        [InlineData((byte)10, (HardwarePlatform)10, false, false, "UNKNOWN_0A")]
        public void FromDeviceByteGivesPlatformAndCode(byte? platformId, HardwarePlatform expected, bool legacy, bool known, string code)
        {
            HardwarePlatform platform = HardwarePlatforms.FromDeviceByte(platformId);

            Assert.Equal(expected, platform);
            Assert.Equal(legacy, HardwarePlatforms.IsLegacy(platform));
            Assert.Equal(known, HardwarePlatforms.IsKnown(platform));
            Assert.Equal(code, HardwarePlatforms.GetCode(platform));
        }
    }

    public class VersionTests
    {
        [Theory]
        [InlineData(2, 3, 5, "V2.3.5")]
        [InlineData(2, 3, 0, "V2.3")]
        public void FormatVersionLeavesOutBuildOfZeroOrBelow(int major, int minor, int build, string expected)
        {
            Assert.Equal(expected, DaliFirmware.FormatVersion(major, minor, build));
            Assert.Equal(expected, new DaliFirmware { Major = major, Minor = minor, Build = build }.ToString());
        }

        /// <summary>
        /// The third row shows build 0 ranks above build -1, so negative builds compare as plain
        /// numbers.
        /// </summary>
        [Theory]
        [InlineData(3, 0, 0, 2, 9, 9, 1)]
        [InlineData(2, 3, 9, 2, 4, 0, -1)]
        [InlineData(2, 3, 0, 2, 3, -1, 1)]
        [InlineData(2, 3, 5, 2, 3, 5, 0)]
        public void CompareVersionOrdersByMajorMinorBuild(int majorA, int minorA, int buildA, int majorB, int minorB, int buildB, int expected)
        {
            // Only the sign is checked, since the comparer's magnitude is not part of the
            // contract.
            Assert.Equal(expected, Math.Sign(DaliFirmware.CompareVersion(majorA, minorA, buildA, majorB, minorB, buildB)));
        }
    }

    public class FirmwareCompatibilityTests
    {
        private static DaliFirmware Entry(HardwarePlatform platform, int major, int minor, int build, int apiMajor, int apiMinor)
            => new DaliFirmware { Platform = platform, Major = major, Minor = minor, Build = build, ApiMajor = apiMajor, ApiMinor = apiMinor };

        /// <summary>
        /// The null entry, the build whose interface version is 0.0, the other-platform 2.3.9 entry
        /// and the 300 value, which exceeds a byte, all test how ResolveApiVersion filters the
        /// catalog.
        /// </summary>
        private static readonly DaliAppData Catalog = new DaliAppData
        {
            DaliFirm = new List<DaliFirmware>
            {
                null!,
                Entry(HardwarePlatform.STM32H5, 2, 3, 1, 5, 1),
                Entry(HardwarePlatform.STM32H5, 2, 3, 4, 5, 2),
                Entry(HardwarePlatform.STM32H5, 2, 3, 9, 0, 0),
                Entry(HardwarePlatform.NXPN24, 2, 3, 9, 6, 0),
                Entry(HardwarePlatform.STM32H5, 2, 4, 9, 7, 0),
                Entry(HardwarePlatform.STM32H5, 3, 3, 9, 8, 0),
                Entry(HardwarePlatform.NXPN24, 1, 0, 1, 4, 4),
                Entry(HardwarePlatform.NXPN24, 1, 0, 2, 300, 0),
            },
        };

        /// <summary>
        /// For STM32H5 2.3, build 9 has interface 0.0 and build 4 gives 5.2, while 2.4 and 3.3
        /// entries do not match. For NXPN24 1.0 the expectation is the firmware version 1.0 itself,
        /// not 4.4 or 300.0. With no 9.9 entries, 9.9 is kept.
        /// </summary>
        [Theory]
        [InlineData(HardwarePlatform.STM32H5, 2, 3, 5, 2)]
        [InlineData(HardwarePlatform.NXPN24, 1, 0, 1, 0)]
        [InlineData(HardwarePlatform.STM32H5, 9, 9, 9, 9)]
        public void ResolveApiVersionTakesHighestUsableBuild(HardwarePlatform platform, byte major, byte minor, byte apiMajor, byte apiMinor)
        {
            FirmwareCompatibility.ResolveApiVersion(Catalog, platform, major, minor, out byte resolvedMajor, out byte resolvedMinor);

            Assert.Equal((apiMajor, apiMinor), (resolvedMajor, resolvedMinor));
        }

        [Fact]
        public void ResolveApiVersionWithoutCatalogKeepsFirmwareVersion()
        {
            // Both a null catalog and one without a firmware list fall back to the firmware's own
            // major and minor.
            FirmwareCompatibility.ResolveApiVersion(null!, HardwarePlatform.STM32H5, 2, 3, out byte major, out byte minor);
            Assert.Equal((2, 3), (major, minor));

            FirmwareCompatibility.ResolveApiVersion(new DaliAppData(), HardwarePlatform.STM32H5, 2, 3, out major, out minor);
            Assert.Equal((2, 3), (major, minor));
        }
    }

    public class FirmwareStorageTests
    {
        /// <summary>
        /// STM32H5 images sit directly in Firmwares, named by version. Other platforms get a
        /// subfolder and a file prefix from their code. A build of 0 or -1 is dropped from the
        /// name.
        /// </summary>
        [Theory]
        [InlineData(HardwarePlatform.STM32H5, 2, 3, 5, "Firmwares", "2.3.5.bin")]
        [InlineData(HardwarePlatform.STM32H5, 2, 3, 0, "Firmwares", "2.3.bin")]
        [InlineData(HardwarePlatform.NXPN24, 2, 3, 5, "Firmwares", "NXPN24", "NXPN24_2.3.5.bin")]
        [InlineData((HardwarePlatform)10, 1, 0, -1, "Firmwares", "UNKNOWN_0A", "UNKNOWN_0A_1.0.bin")]
        public void GetFirmwarePathPlacesImageByPlatform(HardwarePlatform platform, int major, int minor, int build, params string[] expected)
        {
            var firmware = new DaliFirmware { Platform = platform, Major = major, Minor = minor, Build = build };

            Assert.Equal(Path.Combine(["base", .. expected]), FirmwareStorage.GetFirmwarePath("base", firmware));
        }

        /// <summary>
        /// The STM32H5 flasher sits at the base root, while other platforms use Flashers plus their
        /// code.
        /// </summary>
        [Theory]
        [InlineData(HardwarePlatform.STM32H5, "DaliFlasher.exe")]
        [InlineData(HardwarePlatform.NXPN24, "Flashers", "NXPN24", "DaliFlasher.exe")]
        public void GetFlasherPathPlacesFlasherByPlatform(HardwarePlatform platform, params string[] expected)
        {
            Assert.Equal(Path.Combine(["base", .. expected]), FirmwareStorage.GetFlasherPath("base", platform));
        }
    }
}
