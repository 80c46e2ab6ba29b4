/*
 * Holds one claim record as ten settable string properties with no logic, so fields like
 * fromdateStr stay text and nothing here parses or validates them.
 */
namespace DrareZa.Model
{
    class ClaimDetails
    {
        public string ID { get; set; }
        public string numclaim { get; set; }
        public string ClientName { get; set; }
        public string fromdateStr { get; set; }
        public string numcar { get; set; }
        public string TeurAnaf { get; set; }
        public string polnum { get; set; }
        public string Hevra { get; set; }
        public string ClaimKind { get; set; }
        public string StatusClaim { get; set; }
        
    }
}
