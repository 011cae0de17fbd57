/*
 * Static wrappers over System.IO for file, directory and binary-stream work, plus byte conversions
 * to and from LuaByteBuffer. Most wrappers log failures through Diagnostic and return a fallback
 * (null, -1, or an empty or partial list) instead of throwing. The whole-file text and byte
 * helpers let exceptions propagate. Binary access runs FileOpen, then CreateBinaryWriter or
 * CreateBinaryReader, then the read or write calls, then the matching close; a null stream from a
 * failed open becomes a null writer or reader.
 */
using System;
using System.IO;
using LuaInterface;
using MelteNo;
using ElteZo;
using System.Text;
using UnityEngine;
using System.Collections;

namespace MelteNo.Util
{
	public class FileUtil
	{
		public static bool IsExistsFile(string path)
		{
			Diagnostic.Log("Path:" + path);
			if (File.Exists(path))
			{
				return true;
			}
			return false;
		}
		public static bool IsExistsDirectory(string path)
		{
			Diagnostic.Log("directory Path:" + path);
			if (Directory.Exists(path))
			{
				return true;
			}
			return false;
		}
		public static void CreateDirectory(string path)
		{
			Diagnostic.Log("CreateDirectory Path:" + path);
			try
			{
				Directory.CreateDirectory(path);
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil BwWriteString:" + e.ToString());
			}
		}

		public static void DeleteDirectory(string path)
		{
			Diagnostic.Log("CreateDirectory Path:" + path);
			try
			{
				// Recursive: removes all files and subdirectories as well.
				Directory.Delete(path,true);
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil BwWriteString:" + e.ToString());
			}
		}

		public static FileStream FileOpen(string path, FileMode fileMode, FileAccess fileAccess)
		{
			FileStream fs = null;
			try
			{
				fs = File.Open(path, fileMode, fileAccess);
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil FileOpen:" + e.ToString());
			}
			// Null when the open failed, so callers must check before use.
			return fs;
		}    
        
		public static BinaryWriter CreateBinaryWriter(FileStream fStream)
		{
			BinaryWriter bw = null;
			if (fStream != null)
			{
				bw = new BinaryWriter(fStream);
				return bw;
			}
			Diagnostic.Error("FileUtil CreateBinaryWriter fStream is null");
			return bw;
		}

		public static void BwWrite(BinaryWriter bw, int value)
		{
			try
			{
				// Writes 4 bytes in little-endian order; read them back with BrReadInt32.
				bw.Write(value);
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil BwWriteInt32:" +e.ToString());
			}
		}

		public static void BwWrite(BinaryWriter bw, string value)
		{
			try
			{
				// BinaryWriter writes the string with a length prefix, the format BrReadString
				// expects.
				bw.Write(value);
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil BwWriteString:" +e.ToString());
			}
		}

		public static void FsWriteAllText(string path, string content)
		{
			File.WriteAllText(path, content);
		}

		public static void FsWriteAllLine(string path, ArrayList content)
		{
			string[] tmpContent = new string[content.Count];
			for (int i = 0; i < content.Count; i++)
			{
					// Each element must be a string; any other type throws InvalidCastException.
					tmpContent[i] = (string)content[i];
			}
			File.WriteAllLines(path,tmpContent);
		}

		public static ArrayList FsReadAllLine(string path)
		{
			string[] tmpContent = File.ReadAllLines(path);
			ArrayList retContent = new ArrayList();
			if (tmpContent != null )
			{
				for (int i = 0; i < tmpContent.Length; i++)
				{
					retContent.Add(tmpContent[i]);
				}					
			}
			return retContent;
		}


		public static string FsReadAllText(string path)
		{
			return File.ReadAllText(path);
		}

		public static void ReadAllBytes(string path, Action<LuaByteBuffer> callback)
		{
			// Reads the whole file synchronously and calls the callback before returning; read
			// errors reach the caller.
			LuaByteBuffer luaBuffer = new LuaByteBuffer(File.ReadAllBytes(path));
			callback(luaBuffer);
		}

		public static void WriteAllBytes(string path, byte[] data)
		{
			FileStream fs = null;
			try
			{
				// FileMode.Create truncates an existing file, so no old trailing bytes remain.
				fs = File.Open(path, FileMode.Create, FileAccess.Write);
				fs.Write(data, 0, data.Length);
				// The finally block still closes the stream after this return.
				return;
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil FsWriteByte:" + e.ToString());
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}
		public static int GetDataLen(LuaByteBuffer data)
		{
			return data.buffer.Length;
		}

		public static void FileStreamClose(FileStream fStream)
		{    
			if (fStream != null)
			{
				fStream.Close();
			}                
		}
		public static LuaByteBuffer csBytesToLuaBytes(byte[] csbytes)
		{
			return new LuaByteBuffer(csbytes);
		}

		public static byte[] luaBytesToCsBytes(LuaByteBuffer luabytes)
		{
			return luabytes.buffer;
		}
		public static void BinaryWriterClose(BinaryWriter bw)
		{
			if (bw != null)
			{
				// Closing the writer also closes its underlying FileStream.
				bw.Close();
			}
		}

		public static BinaryReader CreateBinaryReader(FileStream fStream)
		{
			BinaryReader br = null;
			if (fStream != null)
			{
				br = new BinaryReader(fStream);
				return br;
			}
			Diagnostic.Error("FileUtil CreateBinaryReader fStream is null");
			return br;
		}

		public static int BrReadInt32(BinaryReader br)
		{
			// -1 is returned on failure, which cannot be told apart from a stored -1.
			int ret = -1;
			try
			{
				ret = br.ReadInt32();
			}
			catch(Exception e)
			{
				Diagnostic.Error("FileUtil BrReadInt32:" +e.ToString());
			}
			return ret;
		}

		public static string BrReadString(BinaryReader br)
		{
			string ret = null;
			try
			{
				ret = br.ReadString();
			}
			catch (Exception e)
			{
				Diagnostic.Error("FileUtil BrReadString:" +e.ToString());
			}
			return ret;
		}

		public static void BinaryReaderClose(BinaryReader br)
		{
			if (br != null)
			{
				br.Close();
			} 
		}
		public static ArrayList readStringsFromFile(string path)
		{
			// Any exception is swallowed and the lines read so far are returned, so a missing file
			// gives an empty list.
			ArrayList arrStrings = new ArrayList();
			try
			{
				string s = "";
				StreamReader strReader = File.OpenText(path);   
				while ((s = strReader.ReadLine()) != null)
				{
					arrStrings.Add (s);
				}
				strReader.Close();
			}
			catch(Exception)
			{
			}
			return arrStrings;
		}

		public static void copyFileFromDirectory(string pathSrc, string pathDes)
		{
			FileInfo file = new FileInfo(pathSrc);
			FileInfo diskOldFile = new FileInfo(pathDes);
			try
			{
				// A missing source is first created as an empty file, so the destination ends up
				// empty instead of the copy failing.
				if (!file.Exists)
				{
					using (file.Create())
					{
					}
				}
				if(System.IO.File.Exists(pathDes))
					diskOldFile.Delete();
			    file.CopyTo(pathDes, true);
				ElteZo.Diagnostic.Log("FileUtil copyFileFromDirectory start ", pathSrc, pathDes);
			}
			catch (IOException ex)
			{
				// Only IOException is handled here; other exception types propagate to the caller.
				ElteZo.Diagnostic.Error("FileUtil copyFileFromDirectory error :", ex.Message);
			}
		}

		public static string convertByteArrayToString(byte[] intput)
		{
			string result = null;
			if (intput != null)
			{
				// Encoding.Default depends on the runtime and platform, so the same bytes may
				// decode differently across devices.
				result = System.Text.Encoding.Default.GetString(intput);
			}
			return result;
		}
	}
	
}
