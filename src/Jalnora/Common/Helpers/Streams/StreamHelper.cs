/*
 * Copies streams to streams or to files in 4096-byte chunks, optionally reporting each chunk to an
 * ICopyProgressObserver. The overloads without an observer pass null to their observer versions.
 * The file overloads open a FileStream and hand it to the stream-to-stream copy, which does all
 * the reading and writing. That copy closes its target when it finishes or throws, so the caller
 * gives up the target stream, while the source stays open.
 */
using System;
using System.IO;

namespace Jalnora.Common.Helpers.Streams
{
    public static class StreamHelper
	{
        /// <summary>
        /// Reads from the stream's current position to its end; disposing the reader also disposes
        /// the stream.
        /// </summary>
        public static string GetString(this Stream st)
        {
            using (var reader = new StreamReader(st))
                return reader.ReadToEnd();
        }

        public static void CopyTo(this Stream source, Stream target)
        {
            source.CopyTo(target, null);
        }

        public static void CopyTo(this Stream source, Stream target, ICopyProgressObserver observer)
        {
            // Both checks run before the try block, so an invalid argument leaves the target
            // stream open.
            if (source == null || !source.CanRead)
                throw new ArgumentException("Invalid source stream", "source");
            if (target == null || !target.CanWrite)
                throw new ArgumentException("Invalid target stream", "target");


            try
            {
                byte[] buffer = new byte[4096];
                int bytesRead = 0;
                int bytesToRead = buffer.Length;

                // Read the source stream until it has no more bytes
                while ((bytesRead = source.Read(buffer, 0, bytesToRead)) > 0)
                {
                    // Write the bytes to the target stream
                    target.Write(buffer, 0, bytesRead);
                    if (observer != null)
                    {
                        observer.BufferSize = buffer.Length;
                        // The count is cumulative across buffers and held in an Int64.
                        observer.BytesReadCount += bytesRead;
                        observer.BytesRead(null, new EventArgs());
                    }
                }
            }
            finally
            {
                // Close the output stream
                target.Close();
            }
        }

        public static void CopyTo(this Stream source, string filePath)
        {
            source.CopyTo(filePath, null);
        }

        public static void CopyTo(this Stream source, string filePath, ICopyProgressObserver observer)
        {
            // FileMode.Create truncates an existing file, so earlier contents are lost.
            using (FileStream s = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                source.CopyTo(s, observer);
            }
        }

        public static void WriteFrom(this Stream target, string filePath)
        {
            using (FileStream file = File.Open(filePath, FileMode.Open))
            {
                file.CopyTo(target);
            }
        }
    }
}
