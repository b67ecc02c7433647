/*
 * Receives progress from a stream copy: a callback per buffer, cumulative byte count and buffer
 * size.
 */
using System;

namespace Jalnora.Common.Helpers.Streams
{
	public interface ICopyProgressObserver
    {
        void BytesRead(object sender, EventArgs args);
        Int64  BytesReadCount { get; set; }
        Int64 StreamSize { get; set; }        
        Int32 BufferSize { get; set; }
    }
}
