/*
 * Collects BitLocker recovery keys for one customer as dynamic rows with DeviceName, MountPoint
 * and RecoveryKey. BitLocker volume records and the customer's devices are fetched through
 * services resolved from IoC, and an error in either call ends the method early with that call's
 * message. Each volume record is then matched to its device by I3D.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Bitlocker;
using DocuBoard.Common;
using DocuBoard.Contracts.Bitlocker;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Setup;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Volumes with no matching device or a blank recovery key are left out, so the result can
        /// be empty even when both lookups succeed.
        /// </summary>
        private async Task<Result<List<object>>> GetBitlockerDriveRecoveryKey(int customerI3D)
        {
            var authHandler = IoC.Get<IAuthenticationHandler>();
            var bitlockerResult =
                await IoC.Get<IBitlockerInformationService>().GetBitlockerInformationsByFilter(
                    new AssetManagementBitlockerInformationFilter
                    {
                        CustomerI3Ds = customerI3D.ObjectToList()
                    });
            if (bitlockerResult.IsError)
            {
                // Returning here means the device lookup is never made.
                return Result<List<object>>.AsError(bitlockerResult.Message);
            }

            // The device lookup's error state is checked, like the bitlocker result above.
            var devicesResult = await IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
                {
                    CustomerI3D = customerI3D
                });
            if (devicesResult.IsError)
            {
                return Result<List<object>>.AsError(devicesResult.Message);
            }

            var data = new List<ExpandoObject>();
            foreach (var info in bitlockerResult.Data)
            {
                // A linear search for each volume; if several devices share an I3D, the first one
                // is used.
                var device = devicesResult.Data.Result.FirstOrDefault(x => x.I3D == info.DeviceI3D);
                if (device == null)
                {
                    continue;
                }

                var deviceName = device.ShortName;
                dynamic node = new ExpandoObject();
                node.DeviceName = deviceName;
                node.MountPoint = info.MountPoint;
                // Passwords are joined with semicolons: protectors "A" and "B" give "A;B". A
                // volume with no protectors, or one protector without a password, gives an empty
                // string.
                var recoveryKey = string.Join(";",
                    info.KeyProtectors.Select(x => x.RecoveryPassword).ToList());
                if (string.IsNullOrWhiteSpace(recoveryKey))
                {
                    continue;
                }

                node.RecoveryKey = recoveryKey;
                data.Add(node);
            }

            // Rows are cast to object to match the result type.
            return Result<List<object>>.AsSuccess(data.Cast<object>().ToList());
        }
    }
}
