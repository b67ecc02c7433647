/*
 * Tests the StreamHelper extensions: copying between streams with a progress observer, copying a
 * stream into a file, appending a file's content to a stream, and reading a stream back as a
 * string. The guard tests check which parameter name each refused argument reports.
 */
using System;
using System.IO;
using System.Linq;
using Jalnora.Common.Helpers.Streams;
using Xunit;

namespace TordeTixClient.Tests
{
    public class StreamHelperTests
    {
        /// <summary>
        /// Counts BytesRead calls. The helper sets the count, size and buffer properties.
        /// </summary>
        private class Observer : ICopyProgressObserver
        {
            public int Calls;
            public void BytesRead(object sender, EventArgs args) { Calls++; }
            public long BytesReadCount { get; set; }
            public long StreamSize { get; set; }
            public int BufferSize { get; set; }
        }

        [Fact]
        public void CopyAcrossBuffersReachesTargetCountsBytesAndClosesTarget()
        {
            // Byte values cycle 0 to 255, so a chunk that is misplaced or repeated would make the
            // arrays differ.
            byte[] data = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
            var target = new MemoryStream();
            var observer = new Observer();

            new MemoryStream(data).CopyTo(target, observer);

            Assert.Equal(data, target.ToArray());
            Assert.Equal(10000, observer.BytesReadCount);
            // Three progress calls for 10,000 bytes ties this test to how many reads the helper
            // makes.
            Assert.Equal(3, observer.Calls);
            // A closed MemoryStream reports CanWrite as false. ToArray still works after closing,
            // so the content check above does not depend on the order of these asserts.
            Assert.False(target.CanWrite);
        }

        [Fact]
        public void NullOrUnreadableSourceAndUnwritableTargetAreRefused()
        {
            var closed = new MemoryStream();
            closed.Close();

            Assert.Equal("source", Assert.Throws<ArgumentException>(() => StreamHelper.CopyTo(null, new MemoryStream())).ParamName);
            // A closed MemoryStream reports CanRead as false, so it counts as unreadable.
            Assert.Equal("source", Assert.Throws<ArgumentException>(() => StreamHelper.CopyTo(closed, new MemoryStream())).ParamName);
            // A MemoryStream built over an array with writable set to false cannot be written to.
            Assert.Equal("target", Assert.Throws<ArgumentException>(() => StreamHelper.CopyTo(new MemoryStream(), new MemoryStream(new byte[4], false))).ParamName);
        }

        [Fact]
        public void CopyToFileReplacesWhatTheFileHeld()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "a much longer text that was there before");

                // The earlier text is longer than the three bytes written, so leftover text would
                // show if the file were not truncated.
                new MemoryStream(new byte[] { 65, 66, 67 }).CopyTo(path);

                Assert.Equal("ABC", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void WriteFromAppendsTheFileAndGetStringReadsItBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "revision history");
                var target = new MemoryStream();

                target.WriteFrom(path);
                // Writing leaves the position at the end of the stream, so it is moved back to the
                // start before reading.
                target.Position = 0;

                Assert.Equal("revision history", target.GetString());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
