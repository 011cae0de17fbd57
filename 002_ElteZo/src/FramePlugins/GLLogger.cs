/*
 * Writes timestamped lines to a log file and flushes after each one. A file over 5242880 bytes (5
 * MiB) is overwritten at construction instead of appended to. Write errors are swallowed, and
 * writes after Shutdown are ignored.
 */
using System;
using System.IO;
using UnityEngine;

namespace FramePlugins
{
	public class GLLogger
	{
		private StreamWriter _outputStream;

		private bool _shutdowned;

		public GLLogger(string filePath)
		{
			if (!File.Exists(filePath))
			{
				_outputStream = File.CreateText(filePath);
				return;
			}
			bool append = true;
			FileInfo fileInfo = new FileInfo(filePath);
			if (fileInfo.Exists && fileInfo.Length > 5242880)
			{
				append = false;
			}
			_outputStream = new StreamWriter(filePath, append);
		}

		public void WriteLog(string str)
		{
			string text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			// WriteLine adds its own terminator, so each entry ends with "\n" followed by the
			// platform newline.
			text = text + " " + str + "\n";
			SaveLogToFile(text);
		}

		private void SaveLogToFile(string sLogLine)
		{
			if (_shutdowned)
			{
				return;
			}
			try
			{
				if (_outputStream != null)
				{
					_outputStream.WriteLine(sLogLine);
					_outputStream.Flush();
				}
			}
			catch (Exception)
			{
			}
		}

		public void Shutdown()
		{
			if (_outputStream != null)
			{
				_outputStream.Close();
				_outputStream = null;
				_shutdowned = true;
			}
		}
	}
}
