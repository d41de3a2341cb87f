/*
 * Copies one stream into another in chunks, reporting the cumulative byte count after each write.
 */
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System;

namespace DocuBoard.BL.Extensions
{
    /// <summary>
    /// Extensions for <see cref="Stream"/>
    /// </summary>
    public static class StreamExtensions
    {
        public static async Task CopyToWithProgressAsync(this Stream source, Stream destination, int bufferSize = 4096, Action<long>
                    progress = null, CancellationToken? cancellationToken = null)
        {
            var buffer = new byte[bufferSize];
            long total = 0;
            Int32 amtRead;
            // The loop stops after a short chunk or on cancellation, checked only between chunks;
            // e.g. 10000 bytes with size 4096 copy as 4096, 4096, 1808.
            do
            {
                amtRead = 0;
                // ReadAsync may return fewer bytes than asked, so reads repeat until the buffer is
                // full or the source returns zero.
                while (amtRead < bufferSize)
                {
                    int read;
                    if ((read = await source.ReadAsync(buffer, amtRead, bufferSize - amtRead)) == 0)
                        break;
                    amtRead += read;
                }
                total += amtRead;

                await destination.WriteAsync(buffer, 0, amtRead);

                if (progress != null)
                    progress(total);
            }
            while ((cancellationToken == null || !cancellationToken.Value.IsCancellationRequested) && amtRead == bufferSize);
        }
    }
}
