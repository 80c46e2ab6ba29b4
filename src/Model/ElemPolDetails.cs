/*
 * Holds one record as eight string properties with no logic; fromdateStr and polnumber are kept as
 * text, never parsed here.
 */
namespace DrareZa.Model
{
    class ElemPolDetails
    {
        public string MisparHatza { get; set; }
        public string fromdateStr { get; set; }
        public string ClientName { get; set; }
        public string Hevra { get; set; }
        public string TeurAnaf { get; set; }
        public string polnumber { get; set; }
        public string numcar { get; set; }
        public string MyYazran { get; set; }
    }
}
