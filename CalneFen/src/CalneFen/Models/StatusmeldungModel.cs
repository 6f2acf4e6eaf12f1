/*
 * Status reply carrying Message and Error. The JSON key Code binds to the nullable StatusCode,
 * while the local Code, defaulting to 200, is ignored by Json.NET.
 */
namespace CalneFen.Models
{
    public class StatusmeldungModel
    {
        [Newtonsoft.Json.JsonIgnore]
        public int Code { get; set; } = 200;

        [Newtonsoft.Json.JsonProperty("Code")]
        public int? StatusCode { get; set; }
        public string Message { get; set; }
        public string Error { get; set; }
    }
}
