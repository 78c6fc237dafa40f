/*
 * Starts, pauses, resumes, stops or queries a Windows service on a local or remote machine through
 * ServiceController, and reports the outcome as a ServiceResult instead of throwing. Each method
 * follows the same pattern: translate "localhost" to ".", open a controller, and compare the
 * current status with the states that make the request pointless. It then issues the command and
 * blocks until the target status or the timeout is reached. Any exception, such as a timeout or an
 * unknown service name, becomes ServiceResult.Error, and the finally block closes the controller
 * on every path.
 */
using System;
using System.ServiceProcess;

namespace Velnovo.TAS.Utils
{
    public static class ServiceHelper
    {
        public static ServiceResult StartService(string serviceName, string machineName, string[] arguments, TimeSpan timeout)
        {
            ServiceController service = null;
            if (machineName == "localhost")
                machineName = ".";
            try
            {
                service = new ServiceController(serviceName, machineName);
                // A service that is running, or already on its way to running, counts as
                // AlreadyRunning, so calling StartService twice does not send a second start
                // command.
                if (service.Status != ServiceControllerStatus.Running && 
                    service.Status != ServiceControllerStatus.StartPending && 
                    service.Status != ServiceControllerStatus.ContinuePending)
                {
                    // A null array starts the service without arguments, while any non-null array,
                    // even an empty one, goes to the overload that passes arguments.
                    if (arguments != null)
                        service.Start(arguments);
                    else
                        service.Start();

                    // If Running is not reached within the timeout, WaitForStatus throws and the
                    // catch returns Error, even though the start command was sent and the service
                    // may still come up later.
                    service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    return ServiceResult.Ok;
                }
                else
                    return ServiceResult.AlreadyRunning;
            }
            catch
            {
                return ServiceResult.Error;
            }
            finally
            {
                // The controller stays null when its constructor throws, and this check avoids
                // dereferencing null inside finally.
                if (service != null)
                    service.Close();
            }
        }

        public static ServiceResult PauseService(string serviceName, string machineName, TimeSpan timeout)
        {
            ServiceController service = null;
            if (machineName == "localhost")
                machineName = ".";
            try
            {
                service = new ServiceController(serviceName, machineName);
                // A service that does not accept pause and continue gets CanNotPause before its
                // status is checked at all.
                if (service.CanPauseAndContinue)
                {
                    // StopPending is grouped with the paused states, so a service that is stopping
                    // is reported as AlreadyPaused.
                    if (service.Status != ServiceControllerStatus.Paused && 
                        service.Status != ServiceControllerStatus.PausePending &&
                        service.Status != ServiceControllerStatus.StopPending)
                    {
                        service.Pause();
                        service.WaitForStatus(ServiceControllerStatus.Paused, timeout);
                        return ServiceResult.Ok;
                    }
                    else
                        return ServiceResult.AlreadyPaused;
                }
                else
                    return ServiceResult.CanNotPause;
            }
            catch
            {
                return ServiceResult.Error;
            }
            finally
            {
                if (service != null)
                    service.Close();
            }
        }

        public static ServiceResult ContinueService(string serviceName, string machineName, TimeSpan timeout)
        {
            ServiceController service = null;
            if (machineName == "localhost")
                machineName = ".";
            try
            {
                service = new ServiceController(serviceName, machineName);
                // Mirrors PauseService: a service that is running, starting or resuming returns
                // AlreadyRunning without any Continue call.
                if (service.CanPauseAndContinue)
                {
                    if (service.Status != ServiceControllerStatus.Running &&
                        service.Status != ServiceControllerStatus.StartPending &&
                        service.Status != ServiceControllerStatus.ContinuePending)
                    {
                        service.Continue();
                        service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                        return ServiceResult.Ok;
                    }
                    else
                        return ServiceResult.AlreadyRunning;
                }
                else
                    return ServiceResult.CanNotContinue;
            }
            catch
            {
                return ServiceResult.Error;
            }
            finally
            {
                if (service != null)
                    service.Close();
            }
        }

        public static ServiceResult StopService(string serviceName,  string machineName, TimeSpan timeout)
        {
            ServiceController service = null;
            if (machineName == "localhost")
                machineName = ".";
            try
            {
                service = new ServiceController(serviceName, machineName);
                if (service.CanStop)
                {
                    if (service.Status != ServiceControllerStatus.Stopped &&
                        service.Status != ServiceControllerStatus.StopPending)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                        return ServiceResult.Ok;
                    }
                    else
                        return ServiceResult.AlredyStopped;
                }
                else
                {
                    // A service that refuses stop requests but is already stopped is still
                    // reported as AlredyStopped, so CanNotStop means it is in some other state.
                    if (service.Status == ServiceControllerStatus.Stopped)
                        return ServiceResult.AlredyStopped;
                    else
                        return ServiceResult.CanNotStop;
                }
            }
            catch
            {
                return ServiceResult.Error;
            }
            finally
            {
                if (service != null)
                    service.Close();
            }
        }

        /// <summary>
        /// Reads the status without changing it and reuses the stop result codes. Running gives
        /// AlreadyRunning. A stoppable service that is paused or pending (other than StopPending)
        /// gives Ok. Stopped or stopping gives AlredyStopped. A non-stoppable service that is not
        /// stopped gives CanNotStop.
        /// </summary>
        public static ServiceResult getServiceStatus(string serviceName, string machineName, TimeSpan timeout)
        {
            ServiceController service = null;
            if (machineName == "localhost")
                machineName = ".";
            try
            {
                service = new ServiceController(serviceName, machineName);
                if (service.Status == ServiceControllerStatus.Running)
                    return ServiceResult.AlreadyRunning;

                if (service.CanStop)
                {
                    if (service.Status != ServiceControllerStatus.Stopped &&
                        service.Status != ServiceControllerStatus.StopPending)
                    {
                        return ServiceResult.Ok;
                    }
                    else
                        return ServiceResult.AlredyStopped;
                }
                else
                {
                    if (service.Status == ServiceControllerStatus.Stopped)
                        return ServiceResult.AlredyStopped;
                    else
                        return ServiceResult.CanNotStop;
                }
            }
            catch
            {
                return ServiceResult.Error;
            }
            finally
            {
                if (service != null)
                    service.Close();
            }
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 of an uninitialised ServiceResult matches
        /// no named member.
        /// </summary>
        public enum ServiceResult
        {
            Ok = 1,
            Error = 2,
            CanNotPause = 3,
            CanNotContinue = 4,
            CanNotStop = 5,
            AlreadyRunning = 6,
            AlreadyPaused = 7,
            AlredyStopped = 8
        }
    }
}
