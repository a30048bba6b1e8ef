/*
 * Bundles app builds, firmware entries, flashers and one manufacturer; FirmwareCompatibility reads
 * the firmware list.
 */
namespace Entity
{
    public class DaliAppData
    {
        public List<DaliApp> DaliApps { set; get; }

        public List<DaliFirmware> DaliFirm { set; get; }

        public DaliFlasher Flasher { get; set; }

        public List<DaliFlasher> Flashers { get; set; }

        public DaliManufacturer DaliManufacturer { get; set; }
    }
}
