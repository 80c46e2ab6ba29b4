/*
 * Holds a Code, Message and newId, all kept as strings.
 */
namespace DrareZa.Model
{
    class InsertResponse
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string newId { get; set; }
    }
}
