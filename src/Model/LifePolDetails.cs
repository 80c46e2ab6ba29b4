/*
 * Holds one record as seven string properties with no logic, so fromdateStr stays text and is
 * never parsed here.
 */
namespace DrareZa.Model
{
    class LifePolDetails
    {
        public string ID { get; set; }
        public string LAKOACH_SHEM { get; set; }
        public string MISPAR_POLISA_O_HESHBON { get; set; }
        public string fromdateStr { get; set; }
        public string Hevra { get; set; }
        public string SUG_MUTZAR_PENSIONI { get; set; }
        public string Name_Mutzar { get; set; }
    }
}
