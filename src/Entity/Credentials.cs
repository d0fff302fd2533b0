/*
 * Pairs a root string with a token string, both publicly settable.
 */
namespace SmartClient.Entity
{
    class Credentials
    {
        public string root { get; set; }
        public string token { get; set; }
    }
}
