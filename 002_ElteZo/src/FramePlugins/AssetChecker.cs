/*
 * On Start, reads a stored version and hex CRC from the asset config file and computes a CRC32 of
 * the assembly file. A coroutine then waits for VersionInfo.Initialize, compares these values and
 * deletes the assembly, the config or both when they are stale. Complete turns true only after
 * that check ends, so callers should poll it before using either file. Any read failure resets the
 * version and CRC to 0.
 */
using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Checksums;
using UnityEngine;

namespace FramePlugins
{
	public class AssetChecker : MonoBehaviour
	{
		private bool _complete;

		private int _version;

		public bool Complete => _complete;

		private long _crc { get; set; }

		private long _assemblyCrc { get; set; }

		private void Start()
		{
			Init();
			StartCoroutine(Check());
		}

		private void Init()
		{
			try
			{
				if (File.Exists(GameEnvironment.AssetConfigPath))
				{
					using (FileStream stream = File.OpenRead(GameEnvironment.AssetConfigPath))
					{
						using (StreamReader streamReader = new StreamReader(stream))
						{
							string text = streamReader.ReadLine();
							// The text after the first '=' is parsed; with no '=' IndexOf returns
							// -1, so the whole line is parsed.
							if (!int.TryParse(text.Substring(text.IndexOf("=") + 1), out _version))
							{
								_version = 0;
							}
							else
							{
								string text2 = streamReader.ReadLine();
								if (!string.IsNullOrEmpty(text2))
								{
									_crc = Convert.ToInt64(text2, 16);
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				_version = 0;
				_crc = 0L;
			}
			_assemblyCrc = GetAssemblyCRC(GameEnvironment.AssemblyPath);
		}

		private IEnumerator Check()
		{
			yield return VersionInfo.Initialize();
			bool flag = false;
			bool flag2 = false;
			// If the stored version is above ResourceVersion, a zero CRC deletes only the
			// assembly, a mismatched CRC deletes both files, and a match keeps both. Any other
			// version, including 0 from a missing config, deletes both.
			if (_version > VersionInfo.ResourceVersion)
			{
				if (_crc == 0L)
				{
					flag = true;
				}
				else if (_crc != _assemblyCrc)
				{
					flag = true;
					flag2 = true;
				}
			}
			else
			{
				flag = true;
				flag2 = true;
			}
			if (flag && File.Exists(GameEnvironment.AssemblyPath))
			{
				File.Delete(GameEnvironment.AssemblyPath);
			}
			if (flag2 && File.Exists(GameEnvironment.AssetConfigPath))
			{
				File.Delete(GameEnvironment.AssetConfigPath);
			}
			_complete = true;
		}

		private long GetAssemblyCRC(string path)
		{
			try
			{
				if (File.Exists(path))
				{
					using (FileStream stream = File.OpenRead(path))
					{
						Crc32 crc = new Crc32();
						crc.Reset();
						int num = 1048576;
						byte[] array = new byte[num];
						int num2 = 0;
						// Reads in 1 MiB chunks. A missing or unreadable file yields 0, which
						// Check treats as a mismatch against any nonzero stored CRC.
						while ((num2 = stream.Read(array, 0, array.Length)) > 0)
						{
							crc.Update(array, 0, num2);
						}
						return crc.Value;
					}
				}
			}
			catch (Exception)
			{
			}
			return 0L;
		}
	}
}
