/*
 * Wraps one Unity WWW request that is built on first access to www and then reused by saveTo,
 * getBodyString, getBody and getLength. With no body it sends a plain GET; otherwise it posts the
 * buffer. When base64 is set, the body is encoded and the response decoded as base64 text. Headers
 * and the base64 flag must be set before anything touches www, because later changes never reach
 * the request once it has been created.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LuaInterface;
namespace GameFrameLua
{
	public class HttpRequest
	{
		WWW _www;
		string _url;
		LuaByteBuffer _post;
		LuaByteBuffer responseBuff;
		private Dictionary<string, string> _header = new Dictionary<string, string>();

		public bool base64 { get; set; }
		public HttpRequest (string url, LuaByteBuffer bytes)
		{
			base64 = false;
			_url = url;
			_post = bytes;
		}
		
		public WWW www {
			get {
				if (_www == null) {
					// An empty or zero-length buffer passes null post data, which WWW sends as a
					// GET.
					if (_post.Length <= 0) {
						_www = new WWW (_url, null, _header);
					} else {
						if (base64) {
							_www = new WWW (_url, Encoding.UTF8.GetBytes (Convert.ToBase64String (_post.buffer)), _header);

						} else {
							_www = new WWW (_url, _post.buffer, _header);
							
						}
					}
				}
				return _www;
			}
		}

		public void AddHeader (string key, string v)
		{
			_header.Add (key, v);
		}

		public void saveTo (string path)
		{
			File.WriteAllBytes (path, www.bytes);
		}
		
		public string getBodyString ()
		{
			return System.Text.Encoding.UTF8.GetString (www.bytes);
		}
		
		public LuaByteBuffer getBody ()
		{
			if (www.bytes == null) {
				return (MemoryStream)null;
			}
			if (base64) {
				// The response is read as UTF-8 base64 text and decoded back to the raw bytes.
				responseBuff = new LuaByteBuffer (Convert.FromBase64String (System.Text.Encoding.UTF8.GetString (www.bytes)));
			} else {
				responseBuff = new LuaByteBuffer (www.bytes);
			}
			return responseBuff;
		}

		public int getLength()
		{
			if(www.bytes==null)return -1;
			// The length comes from decoding the body again, so in base64 mode it is the decoded
			// size, not the size of the received text.
			return getBody().buffer.Length;
		}
	}
}//namespace GameFrameLua
