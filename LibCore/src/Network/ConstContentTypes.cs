namespace LibCore.Network
{
    /// <summary>
    /// Content types that requests return from GetContentType.
    /// </summary>
    public class ConstContentTypes
    {
        public const string APPLICATION_OCTET_STREAM = "application/octet-stream";
    }
}
