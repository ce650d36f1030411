/*
 * Names three HTTP methods: GET, POST and PUT.
 */
namespace Torrito.Appliances.Services.Pairing
{
    public enum HttpVerb
    {
        GET,
        POST,
        PUT
    }
}
