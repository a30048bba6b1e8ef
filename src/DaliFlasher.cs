/*
 * Describes one flasher tool release for a hardware platform: a major and minor version, its file
 * path and hash, and creation and update times.
 */
namespace Entity
{
    public class DaliFlasher
    {
        public int? DaliFlasherID { set; get; }

        public int Major { set; get; }

        public int Minor { set; get; }

        public HardwarePlatform Platform { set; get; }

        public string FilePath { set; get; }

        public string FileHash { set; get; }

        public DateTime Date { set; get; }

        public DateTime? UpdateDate { set; get; }
    }
}
