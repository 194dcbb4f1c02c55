/*
 * Reports login and logout events to a statistics endpoint as HTTP GET query strings, and sends
 * the channel name to the server through a separate protocol request. onStart must run first
 * because it creates the shared HttpClient. Each event method builds a parameter dictionary and
 * signs it with a hash of the action, the current Unix time and a fixed salt. It then hands the
 * dictionary to a fire-and-forget sender that only logs failures. Registry helpers record a
 * first-install flag under the current user.
 */
using LibCore;
using LibCore.Network;
using Microsoft.Win32;
using Protocol.Api.UserStatus;
using ServiceApi.App;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace ServiceImpl.App
{
	internal class AppEventReporter_Hiido : LibCore.Service.AbsXService, IAppEventReporterService
	{
		private readonly string _reporterServerAddress = "http://stats.example/t.png";

		/// <summary>
		/// Appended after the action and timestamp in the text that key_md5 and key_SHA1 hash.
		/// </summary>
		private readonly string _KEY_CONST_STRING = "YOUR_REPORT_KEY_SALT";

		/// <summary>
		/// Sent unchanged as the app_id parameter of every event.
		/// </summary>
		private readonly int _HIIDO_APPID = 0;

		private readonly string REG_KEY_FIRST_TIME_INSTALL = "Software\\SampleVendor\\MiZhua\\FirstTimeInstall";

		/// <summary>
		/// Created in onStart and reused by every report; a report sent before onStart finds it
		/// null, and the catch in ReportEventToDyHiido logs the resulting exception.
		/// </summary>
		private HttpClient client;

		private long _loginedUid;

		public override void onStart()
		{
			HttpClientHandler httpClientHandler = new HttpClientHandler();
			// Proxy use is turned off, so requests go straight to the endpoint whatever the system
			// proxy setting is.
			httpClientHandler.UseProxy = false;
			client = new HttpClient(httpClientHandler);
			// NetworkConfigure.Timeout is read as milliseconds.
			client.Timeout = TimeSpan.FromMilliseconds(NetworkConfigure.Timeout);
			client.DefaultRequestHeaders.Connection.Add("keep-alive");
		}

		public override void onStop()
		{
		}

		public void AppExit()
		{
		}

		public void AppStart()
		{
		}

		public void ReportChannelName(string channelName)
		{
			Log.L.info("reportChannelName channelName=" + channelName);
			reportChannelName(channelName);
		}

		/// <summary>
		/// Declared async void, so callers cannot await it and get no result; network errors and
		/// timeouts surface only as log lines from the catch below.
		/// </summary>
		private async void ReportEventToDyHiido(Dictionary<string, object> httpPathParams)
		{
			string text = "";
			foreach (KeyValuePair<string, object> httpPathParam in httpPathParams)
			{
				// Joins pairs in the dictionary's enumeration order, putting '&' before every pair
				// but the first and formatting each value with string.Format; act=x then uid=5
				// becomes "act=x&uid=5".
				text = ((!string.IsNullOrEmpty(text)) ? (text + string.Format("&{0}={1}", httpPathParam.Key, httpPathParam.Value)) : string.Format("{0}={1}", httpPathParam.Key, httpPathParam.Value));
			}
			// An empty dictionary yields the bare address with no '?'.
			string url = string.IsNullOrEmpty(text) ? _reporterServerAddress : (_reporterServerAddress + "?" + text);
			try
			{
				HttpResponseMessage httpResponse = await client.GetAsync(url);
				// Only status 200 counts as success; any other status is logged and not retried.
				if (httpResponse == null || httpResponse.StatusCode != HttpStatusCode.OK)
				{
					Log.L.info("Reporter UserLogined event failed.Response=" + httpResponse.ToString());
				}
			}
			catch (Exception ex)
			{
				Log.L.error(this, "Report fail {0}", ex.ToString());
			}
		}

		public void UserLogined(long uid)
		{
			string text = "mizhua_pc_login";
			// Whole seconds since the Unix epoch, truncated by the int cast: 100.9 seconds after
			// the epoch gives 100. This one value is both hashed into the key and sent as time, so
			// the two always match.
			int num = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			string value = key(text, num);
			ReportEventToDyHiido(new Dictionary<string, object>
			{
				{
					"act",
					text
				},
				{
					"app_id",
					_HIIDO_APPID
				},
				{
					"uid",
					uid
				},
				{
					"ver",
					CoreValue.Instance.Version
				},
				{
					"key",
					value
				},
				{
					"time",
					num
				},
				{
					"mbos",
					Environment.OSVersion
				},
				{
					"env",
					env()
				},
				{
					"cpid",
					CoreValue.Instance.DeviceId
				},
				{
					"chan",
					CoreValue.Instance.ChannelName
				}
			});
			// Set as soon as the report has been started, not after it completes, because the send
			// is not awaited.
			_loginedUid = uid;
		}

		public void UserLogout(long uid)
		{
			// Builds the same parameter set as UserLogined with a different act value, and leaves
			// _loginedUid unchanged.
			string text = "mizhua_pc_logout";
			int num = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			string value = key(text, num);
			ReportEventToDyHiido(new Dictionary<string, object>
			{
				{
					"act",
					text
				},
				{
					"app_id",
					_HIIDO_APPID
				},
				{
					"uid",
					uid
				},
				{
					"ver",
					CoreValue.Instance.Version
				},
				{
					"key",
					value
				},
				{
					"time",
					num
				},
				{
					"mbos",
					Environment.OSVersion
				},
				{
					"env",
					env()
				},
				{
					"cpid",
					CoreValue.Instance.DeviceId
				},
				{
					"chan",
					CoreValue.Instance.ChannelName
				}
			});
		}

		/// <summary>
		/// Sent as env: 1 when CoreValue marks the build as a snapshot, otherwise 0.
		/// </summary>
		private int env()
		{
			if (!CoreValue.Instance.IsSnapshot)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Hashes the UTF-8 bytes of input with whatever algorithm is passed and writes each byte
		/// as two lowercase hex digits, so byte 10 becomes "0a"; MD5 gives 32 characters and SHA-1
		/// gives 40.
		/// </summary>
		private static string GetMd5Hash(HashAlgorithm md5Hash, string input)
		{
			byte[] array = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				stringBuilder.Append(array[i].ToString("x2"));
			}
			return stringBuilder.ToString();
		}

		private string key_md5(string act, int strTime)
		{
			// The hashed text is act, time and salt with no separator: act "a" at time 100 gives
			// "a100" followed by the salt.
			string text = string.Format("{0}{1}{2}", act, strTime, _KEY_CONST_STRING);
			try
			{
				using (MD5 md = MD5.Create("MD5"))
				{
					string md5Hash = GetMd5Hash(md, text);
					Log.L.info("Reporter MD5 of " + act + strTime + " is " + md5Hash);
					return md5Hash.ToLower();
				}
			}
			catch (Exception)
			{
				// Any failure yields an empty string, which tells key to fall back to SHA-1.
				return "";
			}
		}

		private string key_SHA1(string act, int strTime)
		{
			string input = string.Format("{0}{1}{2}", act, strTime, _KEY_CONST_STRING);
			// Hashes the same input text as key_md5, using SHA-1 instead.
			string md5Hash = GetMd5Hash(new SHA1CryptoServiceProvider(), input);
			Log.L.info("Reporter MD5 of " + act + strTime + " is " + md5Hash);
			return md5Hash.ToLower();
		}

		/// <summary>
		/// MD5 is tried first; SHA-1 is used only when key_md5 returned an empty string.
		/// </summary>
		private string key(string act, int strTime)
		{
			string text = key_md5(act, strTime);
			if (string.IsNullOrEmpty(text))
			{
				text = key_SHA1(act, strTime);
			}
			return text;
		}

		private bool isFirstTimeInstall()
		{
			try
			{
				// The flag is the presence of the key itself, not a value stored in it, so a
				// missing key means first install.
				return Registry.CurrentUser.OpenSubKey(REG_KEY_FIRST_TIME_INSTALL) == null;
			}
			catch (Exception)
			{
				// A registry read that throws is treated as a first install.
				return true;
			}
		}

		private void writeFirstTimeInstallRegFlag()
		{
			try
			{
				// CreateSubKey opens the key if it already exists, so repeated calls still leave a
				// single key.
				Registry.CurrentUser.CreateSubKey(REG_KEY_FIRST_TIME_INSTALL);
			}
			catch (Exception ex)
			{
				Log.L.error(string.Format("writeFirstTimeInstallRegFlag failed.{0}", ex));
			}
		}

		/// <summary>
		/// Like ReportEventToDyHiido, this is async void; its outcome shows up only in the log.
		/// </summary>
		private async void reportChannelName(string channelName)
		{
			Protocol.Api.OldApi.SendChannelNameReq request = new Protocol.Api.OldApi.SendChannelNameReq();
			request.ChannelName = channelName;
			NetworkResult<Protocol.Api.OldApi.SendChannelNameRes> networkResult = await new Protocol.Api.OldApi.SendChannelName(request).Execute<Protocol.Api.OldApi.SendChannelNameRes>();
			if (networkResult.IsSuccess)
			{
				Log.L.info("SendChannelName success. ChannelName=" + request.ChannelName);
			}
			else
			{
				Log.L.info("SendChannelName failed. ChannelName=" + request.ChannelName + " Error=" + networkResult.Error.ErrorMsg);
			}
		}
	}
}
