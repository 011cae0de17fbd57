/*
 * Applies a binary patch to an old file and writes the rebuilt file. It takes the old, new and
 * patch paths from an argument array and hands the streams to BinaryPatchUtility.Apply.
 */
using System;
using System.IO;
using UnityEngine;

namespace FramePlugins.BsDiff
{
    public class BsPatch
    {
        public static void Patch(string[] args)
        {
            // A null array or fewer than three paths is reported on standard error, and nothing is
            // opened or written.
            if (args == null || args.Length < 3)
            {
                Console.Error.WriteLine("Patch args is NULL");
                return;
            }
            string oldFile = args[0];
            string newFile = args[1];
            string patchFile = args[2];
            try
            {
                using (var input = new FileStream(oldFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var output = new FileStream(newFile, FileMode.Create))
                {
                    // The patch is given as a factory, so Apply decides when to open its own patch
                    // stream.
                    BinaryPatchUtility.Apply(
                        input,
                        () => new FileStream(patchFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite),//返回补丁Stream
                        output);
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged; a partly written output file is left in
                // place.
                Debug.LogError(e.Message);
            }
        }
    }
}
