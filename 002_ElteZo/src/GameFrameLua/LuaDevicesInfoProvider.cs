/*
 * Parses a device table from a string and appends one GraphicDeviceInfo per valid line to the
 * caller's list. A valid line has exactly two tab-separated fields: a '|'-separated name list with
 * at least two parts, then an integer level. Any other non-empty line is logged as an error and
 * skipped. The count logged at the end is the whole list, including entries that were already in
 * it.
 */
using System;
using System.Collections.Generic;
using ElteZo;

namespace GameFrameLua
{
	public class LuaDevicesInfoProvider : IDevicesInfoProvider
	{
		public string configStr
		{
			get;set;
		}
		public LuaDevicesInfoProvider(string configStr)
		{
			this.configStr = configStr;
		}
		public void LoadStaticData(ref List<GraphicDeviceInfo> devicesLst)
		{
			
			// Carriage returns are stripped, so CRLF and LF text split into the same lines.
			string[] arrLine = configStr.Replace("\r", "").Split(new char[]{'\n'});
			int i;
			for (i = 0; i < arrLine.Length; i++)
			{
				string line = arrLine[i];
				if (!string.IsNullOrEmpty(line))
				{
					string[] arrData = line.Split(new char[]{'\t'});
					if (arrData.Length == 2)
					{
						string nameAndVersion = arrData[0];
						int DPLevel = 0;
						int num = 0;
						if (int.TryParse(arrData[1], out num))
						{
							DPLevel = num;
							// Example: "A|B\t3" gives Names ["A","B"] and DPLevel 3, while "A\t3"
							// fails the parts check. Every part is kept, including any past the
							// second.
							string[] names = nameAndVersion.Split(new char[]{'|'});
							if (names.Length >= 2)
							{
								GraphicDeviceInfo graphicDeviceInfo = new GraphicDeviceInfo();
								graphicDeviceInfo.DPLevel = DPLevel;
								graphicDeviceInfo.Names = names;
								devicesLst.Add(graphicDeviceInfo);
							}
							else
							{
								Diagnostic.Error("LuaDevicesInfoProvider.LoadStaticData parser nameAndVersion error:" + line, Array.Empty<object>());
							}
						}
						else
						{
							Diagnostic.Error("LuaDevicesInfoProvider.LoadStaticData parser level error:" + line, Array.Empty<object>());
						}
					}
					else
					{
						Diagnostic.Error("LuaDevicesInfoProvider.LoadStaticData parser error:" + line, Array.Empty<object>());
					}
				}
			}
			Diagnostic.Log("LuaDevicesInfoProvider.LoadStaticData devicesLst:" + devicesLst.Count, Array.Empty<object>());
		}
	}
}
