/*
 * Zips recent log directories and hands the archive to the native share call. The list overload of
 * CreateZip stores a base path in a static field. The recursive CreateZipFiles cuts that many
 * leading characters off each file path to name its entries, so that overload and the recursion
 * share that state. The single-file overload writes one entry named by its baseFilePath argument.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using ElteZo;
using UnityEngine;

public class ZipHelper
{   
    static string baseSrcFilePath = "";
    
    //压缩log文件，发送系统文件分享
    public static void ZipAndSendLogFolder(int iDayCount = 2)
    {
        List<string> files_list = Diagnostic.Instance.SearchNewestDateLogFile( iDayCount );
		
        // With an empty list nothing is zipped or shared, and the log file stays open.
        if ( files_list.Count > 0 )
        {
	        for(int i = 0; i < files_list.Count; i++)
	        {
		        // Each directory path is normalised to forward slashes with a trailing slash.
		        files_list[i] = files_list[i].Replace("\\", "/");
		        if (files_list[i][files_list[i].Length - 1] != '/')
		        {
			        files_list[i] += "/";
		        }
	        }

            // The log file's full path becomes the prefix stripped from entry names.
            string root_path = new DirectoryInfo(Diagnostic.Instance.logFileName).FullName;
            root_path = root_path.Replace("\\", "/");
            
	        // The log file is closed before its directories are read into the archive.
	        Diagnostic.Instance.CloseLogFile();
	        
            //声明生成的文件存储地址
            string  zipPath = FramePlugins.GameEnvironment.StoragePath+"log.zip";
            CreateZip( files_list, root_path, zipPath );
            Native.SendShareFile( zipPath );
        }
    }

    public static void CreateZip(List<string> sourceFilePathList, string baseFilePath, string destinationZipFilePath)
    {
        baseSrcFilePath = baseFilePath;
        ZipOutputStream zipStream = new ZipOutputStream(File.Create(destinationZipFilePath));
        // Level 9 is the highest compression level.
        zipStream.SetLevel(9);
        
        for (int i = 0; i < sourceFilePathList.Count; i++)
        {
            // Holding the diagnostic writeLock keeps log writes from running while a directory is
            // being read.
            lock (Diagnostic.Instance.writeLock)
            {
                if (sourceFilePathList[i][sourceFilePathList[i].Length - 1] != Path.DirectorySeparatorChar)    
                    sourceFilePathList[i] = sourceFilePathList[i] + Path.DirectorySeparatorChar;
                //压缩的文件信息
                CreateZipFiles(sourceFilePathList[i], zipStream);
            }
        }

        zipStream.Finish();
        zipStream.Close();
        
    }

    public static bool CreateZip(string sourceFilePath, string baseFilePath, string destinationZipFilePath)
    {
        ZipOutputStream zipStream = new ZipOutputStream(File.Create(destinationZipFilePath));
        zipStream.SetLevel(9);

        try
        {
            // The whole file is read into memory. On any exception the stream is still finished
            // and closed, and the method returns false.
            byte[] bytes = File.ReadAllBytes(sourceFilePath);
            ZipEntry zipEntry = new ZipEntry(baseFilePath);
            zipEntry.DateTime = DateTime.Now;
            zipEntry.Size = bytes.Length;
            zipStream.PutNextEntry(zipEntry);
            zipStream.Write(bytes, 0, bytes.Length);
            zipStream.Finish();
            zipStream.Close();
            return true;
        }
        catch (Exception exc)
        {
            Debug.LogError(exc.Message);
            zipStream.Finish();
            zipStream.Close();
            return false;
        }
    }
    
    private static void CreateZipFiles(string sourceFilePath, ZipOutputStream zipStream)
    {
        string[] filesArray = Directory.GetFileSystemEntries(sourceFilePath);

        foreach (string file in filesArray)
        {
            if (Directory.Exists(file))
            {
                CreateZipFiles(file, zipStream);
            }
            else
            {
                byte[] bytes = File.ReadAllBytes(file);
                // Entry names are the file path minus baseSrcFilePath's length. For example, base
                // "/a/logs" and file "/a/logs/x/y.txt" gives "/x/y.txt".
                ZipEntry entry = new ZipEntry(file.Substring(baseSrcFilePath.Length));
                // The entry time is the moment of zipping, not the file's modification time.
                entry.DateTime = DateTime.Now;
                entry.Size = bytes.Length;
                zipStream.PutNextEntry(entry);
                zipStream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
