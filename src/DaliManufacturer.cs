/*
 * Holds a manufacturer's key, name, logos and text content, with separate English variants of
 * overview, terms of use and journal, plus an optional list of key/value parameters.
 */
namespace Entity
{
    public class DaliManufacturer
    {
        public int? DaliManufacturerID { set; get; }

        public string? LogoWhite { set; get; }

        public string? LogoBlack { set; get; }

        public string? ManufacturerKey { set; get; }

        public string? ManufacturerName { set; get; }

        public string? Overview { set; get; }

        public string? TermsOfUse { set; get; }

        public string? Journal { set; get; }

        public string? OverviewEng { set; get; }

        public string? TermsOfUseEng { set; get; }

        public string? JournalEng { set; get; }

        public List<DaliParamater>? Paramaters { set; get; }

        public DateTime Date { set; get; }

        public DateTime? UpdateDate { set; get; }
    }

    /// <summary>
    /// One key/value setting reached through a manufacturer's Paramaters list, with creation and
    /// update times.
    /// </summary>
    public class DaliParamater
    {
        public int? DaliParamaterID { set; get; }

        public string Key { set; get; }

        public string Value { set; get; }

        public DateTime Date { set; get; }

        public DateTime? UpdateDate { set; get; }
    }
}
