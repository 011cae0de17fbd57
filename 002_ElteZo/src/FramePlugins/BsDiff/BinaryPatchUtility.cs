/*
 * Rebuilds a new file from an old file and a bsdiff patch, and separately extracts the comment of
 * a zip archive. Apply reads the 32-byte header for the block lengths and output size. It then
 * opens three further patch streams at the control, diff and extra offsets and decompresses them
 * side by side, in lockstep. Each control tuple says how many diff bytes to add onto old bytes,
 * how many extra bytes to copy, and how far to move in the old file. The progress counter is one
 * static field, so concurrent Apply calls overwrite each other's progress.
 */
using System;
using System.IO;
using System.Threading;
using ICSharpCode.SharpZipLib.BZip2;

namespace FramePlugins.BsDiff
{
    /// <summary>
    /// Applies a bsdiff 4.0 patch ("BSDIFF40" header; control, diff and extra blocks each
    /// bzip2-compressed) and reads the comment of a zip package.
    /// </summary>
    public class BinaryPatchUtility
    {
        private const long HeaderSize = 32;
        /// <summary>
        /// Holds the bytes of new file written so far. It is 64-bit and accessed only through
        /// Interlocked, because plain 64-bit reads are not guaranteed atomic on 32-bit runtimes.
        /// </summary>
        private static long _compositeSize;

        /// <summary>
        /// Bytes written so far by the running (or last) Apply; read from other threads as progress.
        /// </summary>
        public static int GetCompositeSize()
        {
            return (int)Interlocked.Read(ref _compositeSize);
        }

        /// <summary>
        /// Writes to output the file that the patch makes from input. openPatchStream is called once
        /// for each block, each stream read from its block's offset.
        /// </summary>
        public static void Apply(Stream input, Func<Stream> openPatchStream, Stream output)
        {
            // Reset first, so a reader polling during the header read sees 0 rather than the
            // previous run's total.
            Interlocked.Exchange(ref _compositeSize, 0);
            long controlLength, diffLength, newSize;
            using (Stream patch = openPatchStream())
            {
                byte[] header = ReadExactly(patch, (int)HeaderSize);
                if (header[0] != 'B' || header[1] != 'S' || header[2] != 'D' || header[3] != 'I' ||
                    header[4] != 'F' || header[5] != 'F' || header[6] != '4' || header[7] != '0')
                    throw new InvalidOperationException("Corrupt patch.");
                // The control and diff lengths are the compressed sizes of those blocks, which is
                // how the later offsets are found; the extra block runs to the end of the patch.
                controlLength = ReadInt64(header, 8);
                diffLength = ReadInt64(header, 16);
                newSize = ReadInt64(header, 24);
                if (controlLength < 0 || diffLength < 0 || newSize < 0)
                    throw new InvalidOperationException("Corrupt patch.");
            }

            // Three independent streams are needed because the loop interleaves reads from all
            // three decompressors, and each must keep its own position.
            using (Stream controlRaw = OpenAt(openPatchStream, HeaderSize))
            using (Stream diffRaw = OpenAt(openPatchStream, HeaderSize + controlLength))
            using (Stream extraRaw = OpenAt(openPatchStream, HeaderSize + controlLength + diffLength))
            using (Stream control = new BZip2InputStream(controlRaw))
            using (Stream diff = new BZip2InputStream(diffRaw))
            using (Stream extra = new BZip2InputStream(extraRaw))
            {
                byte[] ctrl = new byte[24];
                long oldPosition = 0;
                long newPosition = 0;
                while (newPosition < newSize)
                {
                    ReadExactly(control, ctrl, 24);
                    long addLength = ReadInt64(ctrl, 0);
                    long copyLength = ReadInt64(ctrl, 8);
                    long seek = ReadInt64(ctrl, 16);
                    // Guards against a tuple writing past newSize, which would otherwise let
                    // output grow beyond the size the header declared.
                    if (addLength < 0 || copyLength < 0 || newPosition + addLength + copyLength > newSize)
                        throw new InvalidOperationException("Corrupt patch.");

                    // add: diff bytes added to the old file's bytes at the same place
                    byte[] newData = ReadExactly(diff, (int)addLength);
                    input.Position = oldPosition;
                    byte[] oldData = new byte[addLength];
                    // Fewer old bytes may exist than addLength near the end of the old file; the
                    // remaining diff bytes are then written unchanged, as if added to zero.
                    int oldRead = ReadAvailable(input, oldData);
                    for (int i = 0; i < oldRead; i++)
                        newData[i] += oldData[i];
                    output.Write(newData, 0, newData.Length);
                    newPosition += addLength;
                    oldPosition += addLength;

                    // copy: the extra bytes as they are
                    byte[] extraData = ReadExactly(extra, (int)copyLength);
                    output.Write(extraData, 0, extraData.Length);
                    newPosition += copyLength;
                    // The old position moves by addLength plus seek, and seek may be negative. For
                    // example, addLength 10 and seek -4 from position 0 leave oldPosition at 6.
                    oldPosition += seek;
                    Interlocked.Exchange(ref _compositeSize, newPosition);
                }
            }
        }

        /// <summary>
        /// The comment of the zip archive in stream (from its end-of-central-directory record), or
        /// null when it has none.
        /// </summary>
        public static byte[] GetComment(Stream stream)
        {
            const int recordSize = 22;
            long length = stream.Length;
            if (length < recordSize)
                return null;
            // The record is 22 bytes, and its comment can be at most 0xFFFF bytes, so the record
            // must start within the last 22 + 65535 bytes.
            int tail = (int)Math.Min(length, recordSize + 0xFFFF);
            byte[] buffer = new byte[tail];
            stream.Position = length - tail;
            ReadExactly(stream, buffer, tail);
            // Scans backward so the record nearest the end wins over signature bytes that happen
            // to appear inside the comment.
            for (int i = tail - recordSize; i >= 0; i--)
            {
                if (buffer[i] == 0x50 && buffer[i + 1] == 0x4b && buffer[i + 2] == 0x05 && buffer[i + 3] == 0x06)
                {
                    int commentLength = buffer[i + 20] | (buffer[i + 21] << 8);
                    // The comment must end exactly at the stream end. For a 100-byte file with a
                    // 10-byte comment, the signature sits at i = 68 and 68 + 22 + 10 = 100.
                    if (commentLength == 0 || i + recordSize + commentLength != tail)
                        return null;
                    byte[] comment = new byte[commentLength];
                    Array.Copy(buffer, i + recordSize, comment, 0, commentLength);
                    return comment;
                }
            }
            return null;
        }

        private static Stream OpenAt(Func<Stream> openPatchStream, long offset)
        {
            Stream s = openPatchStream();
            s.Seek(offset, SeekOrigin.Begin);
            return s;
        }

        // bsdiff's offtin: little-endian magnitude with the sign in the top bit
        private static long ReadInt64(byte[] buf, int offset)
        {
            // Example: bytes 05 01 00 00 00 00 00 80 accumulate 1, then 1*256+5 = 261, and the set
            // top bit makes the result -261.
            long value = buf[offset + 7] & 0x7F;
            for (int i = 6; i >= 0; i--)
                value = value * 256 + buf[offset + i];
            if ((buf[offset + 7] & 0x80) != 0)
                value = -value;
            return value;
        }

        private static byte[] ReadExactly(Stream s, int count)
        {
            byte[] buf = new byte[count];
            ReadExactly(s, buf, count);
            return buf;
        }

        private static void ReadExactly(Stream s, byte[] buf, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = s.Read(buf, done, count - done);
                // A stream that ends before count bytes is treated as a truncated patch rather
                // than returning a short buffer.
                if (n <= 0)
                    throw new EndOfStreamException("Corrupt patch.");
                done += n;
            }
        }

        private static int ReadAvailable(Stream s, byte[] buf)
        {
            int done = 0;
            while (done < buf.Length)
            {
                int n = s.Read(buf, done, buf.Length - done);
                // Unlike ReadExactly, end of stream is not an error here; the caller uses the
                // returned count.
                if (n <= 0)
                    break;
                done += n;
            }
            return done;
        }
    }
}
