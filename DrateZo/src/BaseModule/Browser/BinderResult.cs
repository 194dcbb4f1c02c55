/*
 * Builds JSON result strings from a numeric status code, where 0 means success and 1 means error,
 * plus an optional message and data text.
 */
using LibCoreUtils.Utils;

namespace DrateZo.Pages.BaseModule.Browser
{
    public class BinderResult
    {
        public const int RESULT_OK = 0;
        public const int RESULT_ERROR = 1;
        public int Code { get; set; }
        public string Msg { get; set; }
        public string Data { get; set; }

        public override string ToString()
        {
            return JsonUtils.Encode(this, true);
        }

        public static string ResultOK()
        {
            // Only Code is set here, so Msg and Data stay null in the serialized result.
            return new BinderResult { Code = RESULT_OK }.ToString();
        }

        public static string ResultError()
        {
            return new BinderResult { Code = RESULT_ERROR }.ToString();
        }
    }
}
