/*
 * Starts external programs with no window. FireProcess starts one and returns at once without
 * waiting. RunProcess captures standard output, waits for the process to exit through its Exited
 * event, and returns the exit code together with the output. Both check cancellation before
 * starting, and in RunProcess cancellation during the wait also kills the process and ends the
 * wait.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace RMM.Checks.Shared
{
    public static class ProcessHelper
    {
        public static void FireProcess(string path, string arguments, CancellationToken token, string workingDirectory = "")
        {
            token.ThrowIfCancellationRequested();

            var taskCompletionSource = new TaskCompletionSource<object>();

            using (var process = new Process
            {
                StartInfo = new ProcessStartInfo(path, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = false,
                    CreateNoWindow = true
                },
                EnableRaisingEvents = true
            })
            {
                // A blank or whitespace-only value leaves WorkingDirectory empty, so the process
                // starts in the current directory.
                if (!string.IsNullOrWhiteSpace(workingDirectory))
                {
                    process.StartInfo.WorkingDirectory = workingDirectory;
                }

                process.Exited += (s, e) => taskCompletionSource.TrySetResult(null);

                if (!process.Start())
                {
                    throw new Exception("Process \"" + path + "\" could not be started.");
                }
            }
        }

        public static async Task<Tuple<int, string>> RunProcess(string path, string arguments, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();

            var taskCompletionSource = new TaskCompletionSource<object>();

            using (var process = new Process
            {
                StartInfo = new ProcessStartInfo(path, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                },
                EnableRaisingEvents = true
            })
            {
                // The handler is attached before Start so that a process that exits quickly still
                // completes the wait. EnableRaisingEvents above is what makes Exited fire at all.
                process.Exited += (s, e) => taskCompletionSource.TrySetResult(null);

                if (!process.Start())
                {
                    throw new Exception("Process \"" + path + "\" could not be started.");
                }

                // Reading starts before the wait, so a process that fills the output pipe is not
                // blocked on a full buffer while this method waits for it to exit.
                Task<string> outputTask = process.StandardOutput.ReadToEndAsync();

                // The registration lasts only for the wait. A failing Kill, for example on a
                // process that has already exited, is ignored. TrySetCanceled makes the await
                // below throw TaskCanceledException.
                using (token.Register(() =>
                {
                    try { process.Kill(); } catch (Exception) { }
                    taskCompletionSource.TrySetCanceled();
                }))
                {
                    await taskCompletionSource.Task;
                }

                // After the exit, this waits for the reader to reach the end of the stream, so
                // output written just before exit is included.
                string output = await outputTask;

                // ExitCode is read while still inside the using block, before the process is
                // disposed.
                return Tuple.Create(process.ExitCode, output);
            }
        }
    }
}
