/*
 * Holds one text in English, German and French. The only constructor takes all three values, so
 * there is no parameterless constructor.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class TranslatedStringField
    {
        public TranslatedStringField(string en, string de, string fr)
        {
            this.en = en;
            this.de = de;
            this.fr = fr;
        }

        public string en { get; set; }
        public string de { get; set; }
        public string fr { get; set; }
    }
}
