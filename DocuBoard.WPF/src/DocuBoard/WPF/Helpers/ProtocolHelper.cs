using System;
using System.Diagnostics;
using DocuBoard.Logging;
using Microsoft.Win32;
using Newtonsoft.Json;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// The program's own link protocol: links of the form "protocol:data" start the program with
    /// the link as an argument. The data is the URL-encoded JSON of a remote-support record.
    /// </summary>
    public class ProtocolHelper
    {
        private static string Protocol => beltetra.iid.CCC();

        /// <summary>
        /// Registers the protocol for this program, or points it at this program again when it
        /// names another file. Writing the classes root needs administrator rights.
        /// </summary>
        public void CheckZenviRixProtocol()
        {
            try
            {
                var executable = Process.GetCurrentProcess().MainModule?.FileName;
                if (string.IsNullOrWhiteSpace(executable))
                {
                    return;
                }

                var command = $"\"{executable}\" \"%1\"";
                using var protocolKey = Registry.ClassesRoot.CreateSubKey(Protocol);
                using var commandKey = protocolKey.CreateSubKey(@"shell\open\command");
                if (Equals(commandKey.GetValue(string.Empty), command))
                {
                    return;
                }

                protocolKey.SetValue(string.Empty, "URL:" + Protocol);
                protocolKey.SetValue("URL Protocol", string.Empty);
                commandKey.SetValue(string.Empty, command);
            }
            catch (System.Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The record that a link carries, or null when the argument holds none.
        /// </summary>
        public object GetParameter(string argument)
        {
            if (string.IsNullOrWhiteSpace(argument))
            {
                return null;
            }

            var start = argument.IndexOf(Protocol, StringComparison.OrdinalIgnoreCase);
            if (start < 0)
            {
                return null;
            }

            var data = argument.Substring(start + Protocol.Length).TrimStart(':', '/').TrimEnd('/');
            try
            {
                return JsonConvert.DeserializeObject<SupRemoInformationDTO>(Uri.UnescapeDataString(data));
            }
            catch (JsonException ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(ex.Message, ex);
                return null;
            }
        }
    }
}
