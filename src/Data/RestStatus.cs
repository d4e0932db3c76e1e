/*
 * Holds a success flag and message, defaulting to false and empty.
 */
namespace BeldeTro.Soap.Apps.Data
{
    internal class RestStatus
    {
        public bool Status { get; set; } = false;
        public string Message { get; set; } = string.Empty;
    }
}
