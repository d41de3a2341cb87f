/*
 * Starts, stops or pauses the Windows Update service (wuauserv) through ServiceController and
 * reports the resulting status. WUService handles only certain transitions and blocks until the
 * service reaches the target; ToggleWindowsUpdate stops a running service or starts a stopped one.
 */
using System;
using System.ServiceProcess;
using WUApiLib;
using WUApiWrapper.Data;

namespace WUApiWrapper.Utility;

public struct WUServiceStateResult
{
    public ServiceControllerStatus Status { get; internal set; }
}

public static class Force
{
    /// <summary>
    /// Builds a new controller on every read, so each caller gets its own cached status.
    /// </summary>
    public static ServiceController GetWUService => new ServiceController("wuauserv");

    /// <summary>
    ///     Set wuauserv to the desired status
    /// </summary>
    public static WUServiceStateResult WUService(ServiceControllerStatus desiredStatus)
    {
        ServiceController service = GetWUService;

        if (service.Status != desiredStatus)
        {
            switch (desiredStatus)
            {
                // Only Paused and Stopped are moved to Running; a pending state is left alone and
                // returned as it is.
                case ServiceControllerStatus.Running:
                    if (service.Status == ServiceControllerStatus.Paused)
                    {
                        service.Continue();
                        service.WaitForStatus(ServiceControllerStatus.Running);
                    }

                    if (service.Status == ServiceControllerStatus.Stopped)
                    {
                        service.Start();
                        service.WaitForStatus(ServiceControllerStatus.Running);
                    }

                    break;
                case ServiceControllerStatus.Stopped:
                    // Only a running service is stopped, and a paused one stays paused.
                    if (service.Status == ServiceControllerStatus.Running)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped);
                    }

                    break;
                case ServiceControllerStatus.Paused:
                    if (service != null)
                        if (service.Status == ServiceControllerStatus.Running)
                        {
                            service.Pause();
                            service.WaitForStatus(ServiceControllerStatus.Paused);
                        }

                    break;
                // Any other target, such as a pending state, throws unless the service is already
                // in that state.
                default:
                    throw new ArgumentOutOfRangeException(nameof(desiredStatus), desiredStatus, null);
            }
        }

        return new WUServiceStateResult
        {
            Status = service.Status
        };
    }

    public static WUServiceStateResult ToggleWindowsUpdate()
    {
        ServiceController service = new ServiceController("wuauserv");
        // ServiceController keeps the status it first read until Refresh is called, so the test
        // below still sees this value: a running service is stopped and not restarted, and Refresh
        // then reports the new state.
        if (service.Status == ServiceControllerStatus.Running)
        {
            WUService(ServiceControllerStatus.Stopped);
        }

        if (service.Status == ServiceControllerStatus.Stopped)
        {
            WUService(ServiceControllerStatus.Running);
        }

        service.Refresh();
        return new WUServiceStateResult
        {
            Status = service.Status
        };
    }
}
