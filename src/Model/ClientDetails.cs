/*
 * Holds a client record: two int properties and a string name.
 */
namespace DrareZa.Model
{
    class ClientDetails
    {
        public int Id { get; set; }
        public int ClientNum { get; set; }
        public string FullName { get; set; }
    }
}
