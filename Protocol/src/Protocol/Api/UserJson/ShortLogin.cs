/*
 * Describes a JSON login by ID and password. ShortLoginWithId sends the request's ID and password
 * under the names "id" and "passwd" to a fixed servlet path. The reply is read into ShortLoginRes,
 * which carries a code and a key.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Protocol.Api.UserJson
{
    public class ShortLoginWithIdReq
    {
		/// <summary>
		/// ID
		/// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Passward { get; set; }
    }

	public class ShortLoginRes
	{
		/// <summary>
		/// Result codes to compare against Code; only 0, 1, 10 and 11 have named values, and any
		/// other code has none.
		/// </summary>
		public static int CODE_SUCCESS = 0;
		public static int ACC_PWD_ERROR = 1;
		public static int LOGIN_OFTEN = 10;
		public static int ERROR_TOKEN = 11;

		[JsonProperty(PropertyName = "code")]
		public int Code { get; set; }

		[JsonProperty(PropertyName = "key")]
		public string Key { get; set; }

		public override string ToString()
		{
			return string.Format("code:{0},key:{1}",Code,Key);
		}
	}

    public class ShortLoginWithId : LibCore.Network.JsonFunction<ShortLoginWithIdReq, ShortLoginRes>
    {
        public ShortLoginWithId(ShortLoginWithIdReq request) : base(request)
        {

        }

        public override string GetCgiPath()
        {
			return "/servlet/user/id-login.go";
        }

        public override IDictionary<string, string> GetParams()
        {
            // Builds a new dictionary on each call; a null ID or password goes in as a null value,
            // since Dictionary accepts null values.
            return new Dictionary<string,string>(){ {"id",request.ID},{"passwd",request.Passward} };
        }

    }
}
