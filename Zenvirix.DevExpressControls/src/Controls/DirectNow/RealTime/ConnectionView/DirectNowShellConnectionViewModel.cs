using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DirectNow;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm;
using Microsoft.VisualStudio.Threading;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Events;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Models;
using Zenvirix.Controls.Resources;
using Application = System.Windows.Application;
using Screen = Caliburn.Micro.Screen;
using SynchronizationContext = System.Threading.SynchronizationContext;
using UserControl = System.Windows.Forms.UserControl;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;

public class DirectNowShellConnectionViewModel : Screen, IHandle<NewDirectNowRealTimeInformationEvent>, IDisposable
{
    #region Properties
    private readonly IDirectNowConnectorService _directNowService;
    private readonly IDirectNowRealTimeManager _directNowManager;
    private readonly IEventAggregator _eventAggregator;
    private AssetManagementDeviceTreeInformationDTO _device;
    private string _consoleValue;
    private string _consoleInput;
    private List<DirectNowServiceInformationDTO> _services;
    private List<DirectNowProcessInformationDTO> _processes;
    private DirectNowProcessInformationDTO _selectedProcess;
    private DirectNowServiceInformationDTO _selectedService;
    private ObservableCollection<DirectNowRealTimeProcessHistoryModel> _processHistory;
    private UserControl _userControl;
    private bool _isConnecting;
    private int _nextSequenceNumber;
    private Dictionary<int, string> _queuedEntries;
    private SemaphoreSlim _semaphore = new(1, 1);
    private List<string> _commandHistory;
    private int _commandHistoryIndex;
    private bool _isWindows;

    /// <summary>
    /// Raised when new console output is available
    /// </summary>
    public EventHandler<string> OnConsoleOutputReceived;

    /// <inheritdoc />
    public UserControl UserControl
    {
        get
        {
            return _userControl;
        }
        set
        {
            Set(ref _userControl, value);
        }
    }

    /// <inheritdoc />
    public string ConsoleValue
    {
        get
        {
            return _consoleValue;
        }
        set
        {
            Set(ref _consoleValue, value);
        }
    }

    /// <inheritdoc />
    public string ConsoleInput
    {
        get
        {
            return _consoleInput;
        }
        set
        {
            Set(ref _consoleInput, value);
        }
    }

    /// <inheritdoc />
    public List<DirectNowServiceInformationDTO> Services
    {
        get
        {
            return _services;
        }
        set
        {
            Set(ref _services, value);
        }
    }

    /// <inheritdoc />
    public List<DirectNowProcessInformationDTO> Processes
    {
        get
        {
            return _processes;
        }
        set
        {
            Set(ref _processes, value);
        }
    }

    /// <inheritdoc />
    public DirectNowProcessInformationDTO SelectedProcess
    {
        get
        {
            return _selectedProcess;
        }
        set
        {
            Set(ref _selectedProcess, value);
        }
    }

    /// <inheritdoc />
    public DirectNowServiceInformationDTO SelectedService
    {
        get
        {
            return _selectedService;
        }
        set
        {
            Set(ref _selectedService, value);
        }
    }

    /// <inheritdoc />
    public ObservableCollection<DirectNowRealTimeProcessHistoryModel> ProcessHistory
    {
        get
        {
            return _processHistory;
        }
        set
        {
            Set(ref _processHistory, value);
        }
    }

    /// <inheritdoc />
    public bool IsConnecting
    {
        get
        {
            return _isConnecting;
        }
        set
        {
            Set(ref _isConnecting, value);
        }
    }

    /// <inheritdoc />
    public bool IsWindows
    {
        get
        {
            return _isWindows;
        }
        set
        {
            Set(ref _isWindows, value);
        }
    }

    #region Commands
    /// <inheritdoc />
    public ICommand RestartSelectedServiceCommand { get; set; }

    /// <inheritdoc />
    public ICommand StopSelectedServiceCommand { get; set; }

    /// <inheritdoc />
    public ICommand KillSelectedProcessCommand { get; set; }
    #endregion
    #endregion
    #region Constructor & Destructor
    public DirectNowShellConnectionViewModel(IDirectNowConnectorService directNowService,
        IDirectNowRealTimeManager directNowManager, IEventAggregator eventAggregator)
    {
        _directNowService = directNowService;
        _directNowManager = directNowManager;
        _eventAggregator = eventAggregator;
        eventAggregator.SubscribeOnPublishedThread(this);
        ProcessHistory = new ObservableCollection<DirectNowRealTimeProcessHistoryModel>();
        _commandHistory = new List<string>();
        InitializeCommands();
        IsConnecting = true;
    }
    #endregion

    /// <summary>
    /// Initialize the commands
    /// </summary>
    private void InitializeCommands()
    {
        RestartSelectedServiceCommand = new AsyncCommand(RestartSelectedService);
        StopSelectedServiceCommand = new AsyncCommand(StopSelectedService);
        KillSelectedProcessCommand = new AsyncCommand(KillSelectedProcess);
    }

    /// <summary>
    /// Sends a new console command
    /// </summary>
    /// <param name="input">The input</param>
    public async Task SendConsole(string input)
    {
        if (!string.IsNullOrWhiteSpace(input))
        {
            _commandHistory.Add(input);
        }
        
        _commandHistoryIndex = 0;
        await _directNowService.SendNewDirectNowCommand(new DirectNowCommandDTO()
        {
            Command = input,
            DeviceGuid = _device.DeviceGuid.ToString(),
            DirectNowCommandType = DirectNowCommandType.CONSOLE_EXECUTE
        });
    }

    public string StepThroughCommandHistory(bool downwards = false)
    {
        if (downwards)
        {
            _commandHistoryIndex--;
        }
        else
        {
            _commandHistoryIndex++;
        }
        
        if (_commandHistoryIndex <= 0)
        {
            _commandHistoryIndex = 1;
        }
        else if (_commandHistoryIndex > _commandHistory.Count)
        {
            _commandHistoryIndex = _commandHistory.Count;
        }

        return _commandHistory[_commandHistory.Count - _commandHistoryIndex];
    }

    /// <summary>
    /// Sends an interrupt signal
    /// </summary>
    public async Task SendInterrupt()
    {
        await _directNowService.SendNewDirectNowCommand(new DirectNowCommandDTO()
        {
            DeviceGuid = _device.DeviceGuid.ToString(),
            DirectNowCommandType = DirectNowCommandType.CONSOLE_INTERRUPT
        });
        
        _nextSequenceNumber = 0;
        _queuedEntries.Clear();
    }

    /// <summary>
    /// Restarts the currently selected service
    /// </summary>
    private async Task RestartSelectedService()
    {
        await _directNowService.SendNewDirectNowCommand(new DirectNowCommandDTO()
        {
            Command = SelectedService.Name,
            DeviceGuid = _device.DeviceGuid.ToString(),
            DirectNowCommandType = DirectNowCommandType.SERVICE_RESTART
        });
    }

    /// <summary>
    /// Stopss the currently selected service
    /// </summary>
    private async Task StopSelectedService()
    {
        await _directNowService.SendNewDirectNowCommand(new DirectNowCommandDTO()
        {
            Command = SelectedService.Name,
            DeviceGuid = _device.DeviceGuid.ToString(),
            DirectNowCommandType = DirectNowCommandType.SERVICE_STOP
        });
    }

    /// <summary>
    /// Kills the currently selected process
    /// </summary>
    private async Task KillSelectedProcess()
    {
        await _directNowService.SendNewDirectNowCommand(new DirectNowCommandDTO()
        {
            Command = SelectedProcess.Name,
            DeviceGuid = _device.DeviceGuid.ToString(),
            DirectNowCommandType = DirectNowCommandType.PROCESS_KILL
        });
    }

    /// <summary>
    /// Initialize this view
    /// </summary>
    /// <param name="device">The device object</param>
    /// <param name="realTimeBaseUrl">The real time base url</param>
    /// <param name="ticket">The desired ticket</param>
    public async Task Initialize(AssetManagementDeviceTreeInformationDTO device, string realTimeBaseUrl, string ticket)
    {
        DisplayName = LocalizedStrings.DirectNowShellConnectionViewModel_Initialize_Real_Time_Verbindung_zu_ + device.ShortName;
        _device = device;
        IsWindows = device.DeviceClass == "Server" || device.DeviceClass == "Workstation";
        
        _nextSequenceNumber = 0;
        _queuedEntries = new Dictionary<int, string>();
        await _directNowManager.Initialize(realTimeBaseUrl, ticket);
        await _directNowService.CreateNewDirectNowConnection(device.DeviceGuid.ToString());
    }

    /// <inheritdoc />
    public Task HandleAsync(NewDirectNowRealTimeInformationEvent message, CancellationToken token)
    {
        IsConnecting = false;
        if (message.DirectNowInformationDto.DeviceGuid != _device.DeviceGuid.ToString())
        {
            return Task.CompletedTask;
        }

        if (message.DirectNowInformationDto.Services != null)
        {
            if (UserControl == null)
            {
                Services = message.DirectNowInformationDto.Services;
                Processes = message.DirectNowInformationDto.Processes;

                Application.Current.Dispatcher.Invoke(() =>
                {
                    ProcessHistory.Add(new DirectNowRealTimeProcessHistoryModel()
                    {
                        CpuPercent = (int)(message.DirectNowInformationDto.Processes
                            .Where(x => x.Name != "Idle").Sum(x => x.CPUUsage)),
                        MemoryPercent =
                            (int)(message.DirectNowInformationDto.Processes.Sum(x => x.MemoryUsage)),
                        TimeStamp = DateTime.Now
                    });
                });
            }
            else
            {
                UserControl.Invoke(new MethodInvoker((() =>
                {
                    Services = message.DirectNowInformationDto.Services;
                    Processes = message.DirectNowInformationDto.Processes;
                    
                    ProcessHistory.Add(new DirectNowRealTimeProcessHistoryModel()
                    {
                        CpuPercent = (int)(message.DirectNowInformationDto.Processes
                            .Where(x => x.Name != "Idle").Sum(x => x.CPUUsage)),
                        MemoryPercent =
                            (int)(message.DirectNowInformationDto.Processes.Sum(x => x.MemoryUsage)),
                        TimeStamp = DateTime.Now
                    });
                })));
            }

            return Task.CompletedTask;
        }

        if (_queuedEntries.ContainsKey(message.DirectNowInformationDto.ConsoleOutputSequenceNumber.GetValueOrDefault()))
        {
            _queuedEntries.Clear();
        }

        _queuedEntries.Add(message.DirectNowInformationDto.ConsoleOutputSequenceNumber.GetValueOrDefault(),
            message.DirectNowInformationDto.ConsoleOutput);
        while (_queuedEntries.ContainsKey(_nextSequenceNumber))
        {
            OnConsoleOutputReceived?.Invoke(null, _queuedEntries[_nextSequenceNumber]);
            _queuedEntries.Remove(_nextSequenceNumber);
            _nextSequenceNumber++;
        }

        return Task.CompletedTask;
    }

    /// <inheritdoc />
    public override Task<bool> CanCloseAsync(CancellationToken token)
    {
        Dispose();
        return base.CanCloseAsync(token);
    }

    /// <summary>
    /// Dispose this class
    /// </summary>
    public void Dispose()
    {
        Task.Run(() => _directNowService.SendNewDirectNowCommand(new DirectNowCommandDTO()
        {
            DeviceGuid = _device.DeviceGuid.ToString(),
            DirectNowCommandType = DirectNowCommandType.CONSOLE_DISPOSE
        })).Forget();
        
        _eventAggregator.Unsubscribe(this);
        _queuedEntries.Clear();
        _nextSequenceNumber = 0;
    }
}
