/*
 * Reads exactly the requested number of bytes from a stream asynchronously, and fails if the
 * stream ends first.
 */
using System.IO;
using System.Threading.Tasks;

namespace Bradefen.Controls.Common;

public static class StreamExtensions
{
    /// <summary>
    /// Keeps reading until count bytes have arrived; for example, for count 10, reads of 4 and then
    /// 6 end the loop. When count is 0, nothing is read.
    /// </summary>
    public static async Task ReadExactlyAsync(this Stream stream, byte[] buffer, int offset, int count)
    {
        var totalBytesRead = 0;

        while (totalBytesRead < count)
        {
            var bytesRead = await stream.ReadAsync(buffer, offset + totalBytesRead, count - totalBytesRead);
            // A read of 0 bytes means the stream ended before count bytes were filled.
            if (bytesRead == 0)
                throw new EndOfStreamException("Unexpected end of stream encountered while reading exact number of bytes.");
            totalBytesRead += bytesRead;
        }
    }
}
