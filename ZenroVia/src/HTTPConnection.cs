/*
 * Declares two enums, an HTTP method and a form-data encoding, each numbered 0 and 1.
 */
namespace ZenroVia
{
    public enum HTTPMethod
    {
        Get,
        Post
    }

    public enum HTTPFormDataType
    {
        UrlEncoded,
        MultipartFormDataSingleParam
    }
}
