using Newtonsoft.Json;

namespace DrareZa.Model
{
    /// <summary>
    /// The token endpoint's answer: the bearer token sent with every later call, and the user it
    /// was issued to.
    /// </summary>
    class Token
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        public string UserId { get; set; }
    }
}
