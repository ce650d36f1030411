/*
 * Wraps a single shop token string in its own object.
 */
namespace Torrito.Core.Model.DataModels
{
    public class ShopToken
    {
        public string Token { get; set; }
    }
}
