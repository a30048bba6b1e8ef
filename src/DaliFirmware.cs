/*
 * Describes one firmware build for a hardware platform, including the API version it reports, and
 * provides version formatting and three-part version comparison.
 */
namespace Entity
{
    public class DaliFirmware
    {
        public int? DaliFirmwareID { set; get; }

        public int Major { set; get; }

        public int Minor { set; get; }

        public int Build { set; get; }

        public HardwarePlatform Platform { set; get; }

        /// <summary>
        /// ApiMajor and ApiMinor both zero means no API version is recorded, and
        /// FirmwareCompatibility skips such entries.
        /// </summary>
        public int ApiMajor { set; get; }

        public int ApiMinor { set; get; }

        public string FilePath { set; get; }

        public string FileHash { set; get; }

        public bool FormatSaved { set; get; }

        public bool FormatKNXParams { set; get; }

        public string? ChangesLog { set; get; }

        public DateTime Date { set; get; }

        public DateTime? UpdateDate { set; get; }

        public override string ToString() => FormatVersion(Major, Minor, Build);

        public static string FormatVersion(int major, int minor, int build)
        {
            // A build of zero or below is left out, so 2, 1, 0 gives "V2.1" and 2, 1, 5 gives
            // "V2.1.5".
            if (build <= 0)
            {
                return $"V{major}.{minor}";
            }

            return $"V{major}.{minor}.{build}";
        }

        /// <summary>
        /// Returns the sign of the first differing part, checked major, then minor, then build;
        /// 1.4.9 against 1.5.0 is negative because minor decides first.
        /// </summary>
        public static int CompareVersion(int majorA, int minorA, int buildA, int majorB, int minorB, int buildB)
        {
            if (majorA != majorB)
            {
                return majorA.CompareTo(majorB);
            }

            if (minorA != minorB)
            {
                return minorA.CompareTo(minorB);
            }

            return buildA.CompareTo(buildB);
        }
    }
}
