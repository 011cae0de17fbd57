// Stand-in for UnityEngine's WWW and WWWForm (no Unity here): a file:// URL (or a plain path) is read from disk
// and an http(s):// URL is fetched with HttpClient (POST when there is a body), on a background task; isDone turns
// true once the data or the error is there, without waiting for a frame. A coroutine can yield the WWW.
// LoadFromCacheOrDownload downloads every time (there is no cache); it checks a non-zero crc against the CRC-32 of
// the downloaded file and fails on data that is not a bundle (a zip archive, see AssetBundle.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();

        readonly string m_Url;
        readonly bool m_ForBundle;
        readonly uint m_Crc;
        volatile bool m_Done;
        byte[] m_Bytes;
        string m_Error;
        long m_Length, m_Received;
        AssetBundle m_Bundle;
        bool m_BundleMade;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            Task.Run(() => Fetch(postData, headers));
        }
        WWW(string url, uint crc)
        {
            m_Url = url;
            m_ForBundle = true;
            m_Crc = crc;
            Task.Run(() => Fetch(null, null));
        }

        /// <summary>
        /// The hash is ignored. In Unity it picks the cached version of a bundle, but with no cache
        /// here every call downloads again.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url, crc); }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Done; } }
        public override bool keepWaiting { get { return !m_Done; } }
        public float progress { get { return m_Done ? 1f : m_Length > 0 ? (float)m_Received / m_Length : 0f; } }
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done && m_Bytes != null ? m_Bytes : new byte[0]; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        // Made from the downloaded data on first use; null before done, on error, or when the data is no bundle.
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_Done || m_Error != null) return null;
                if (!m_BundleMade)
                {
                    m_BundleMade = true;
                    string path = m_Url.Split('?')[0];
                    m_Bundle = AssetBundle.FromBytes(m_Bytes, path.Substring(path.LastIndexOf('/') + 1));
                }
                return m_Bundle;
            }
        }

        public void Dispose() { m_Bytes = null; }

        void Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (m_Url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || m_Url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    FetchHttp(postData, headers);
                else
                {
                    string path = m_Url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(m_Url).LocalPath : m_Url;
                    if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
                    else m_Error = "Couldn't open file " + path;
                }
                if (m_Error == null && m_ForBundle) m_Error = CheckBundle(m_Bytes, m_Crc);
            }
            catch (Exception e)
            {
                if (e is AggregateException) e = e.InnerException;
                m_Error = e is HttpRequestException ? "Cannot connect to destination host" : e.Message;
            }
            m_Done = true;
        }

        void FetchHttp(byte[] postData, Dictionary<string, string> headers)
        {
            HttpRequestMessage req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, m_Url);
            if (postData != null) req.Content = new ByteArrayContent(postData);
            if (headers != null)
                foreach (KeyValuePair<string, string> h in headers)
                    if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                    {
                        req.Content.Headers.Remove(h.Key);
                        req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
            using (HttpResponseMessage resp = s_Http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead).Result)
            using (Stream s = resp.Content.ReadAsStreamAsync().Result)
            using (MemoryStream ms = new MemoryStream())
            {
                m_Length = resp.Content.Headers.ContentLength ?? 0;
                byte[] buf = new byte[16384];
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    ms.Write(buf, 0, n);
                    m_Received += n;
                }
                m_Bytes = ms.ToArray();
                if ((int)resp.StatusCode >= 400) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
            }
        }

        static string CheckBundle(byte[] data, uint crc)
        {
            if (crc != 0)
            {
                ICSharpCode.SharpZipLib.Checksum.Crc32 c = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                c.Update(data);
                if ((uint)c.Value != crc) return "CRC Mismatch. Provided " + crc + ", calculated " + (uint)c.Value;
            }
            try { using (new ZipFile(new MemoryStream(data))) { } }
            catch (Exception) { return "The AssetBundle can't be loaded because it is not a valid AssetBundle."; }
            return null;
        }
    }

    public class WWWForm
    {
        readonly List<string> m_Names = new List<string>();
        readonly List<byte[]> m_Values = new List<byte[]>();
        readonly List<string> m_FileNames = new List<string>();
        readonly List<string> m_Types = new List<string>();
        readonly string m_Boundary = "----standin" + Guid.NewGuid().ToString("N");
        bool m_Multipart;

        public void AddField(string fieldName, string value) { Add(fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_Multipart = true;
            Add(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream");
        }
        void Add(string name, byte[] value, string fileName, string type)
        {
            m_Names.Add(name); m_Values.Add(value); m_FileNames.Add(fileName); m_Types.Add(type);
        }

        // A fresh dictionary on every call, as in Unity.
        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_Multipart ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                for (int i = 0; i < m_Names.Count; i++)
                {
                    if (!m_Multipart)
                    {
                        string pair = (i > 0 ? "&" : "") + Uri.EscapeDataString(m_Names[i]) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(m_Values[i]));
                        Write(ms, pair);
                        continue;
                    }
                    Write(ms, "--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + m_Names[i] + "\"");
                    // A plain text field in a multipart body gets no Content-Type line in this
                    // stub. Unity's WWWForm writes "text/plain" with the field's charset for each
                    // such field.
                    if (m_FileNames[i] != null) Write(ms, "; filename=\"" + m_FileNames[i] + "\"\r\nContent-Type: " + m_Types[i]);
                    Write(ms, "\r\n\r\n");
                    ms.Write(m_Values[i], 0, m_Values[i].Length);
                    Write(ms, "\r\n");
                }
                if (m_Multipart) Write(ms, "--" + m_Boundary + "--\r\n");
                return ms.ToArray();
            }
        }
        static void Write(MemoryStream ms, string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
    }
}
