/*
 * Describes one versioned app build: major, minor and build numbers, a file path and hash,
 * deprecated and active flags, an optional changes log, and creation and update times.
 */
namespace Entity
{
    public class DaliApp
    {
        public int? DaliAppID { set; get; }

        public int Major { set; get; }

        public int Minor { set; get; }

        public int BuildVersion { set; get; }

        public string FilePath { set; get; }

        public string FileHash { set; get; }

        public bool Depracted { set; get; }

        public string? ChangesLog { set; get; }

        public bool Active { set; get; }

        public DateTime Date { set; get; }

        public DateTime? UpdateDate { set; get; }
    }

}
