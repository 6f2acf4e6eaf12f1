/*
 * Adds a Lizenzfile byte array, which Json.NET writes as Base64, to the status fields inherited
 * from StatusmeldungModel.
 */
namespace CalneFen.Models
{
    public class LizenzfileModel : StatusmeldungModel
    {
        public byte[] Lizenzfile { get; set; }
    }
}
