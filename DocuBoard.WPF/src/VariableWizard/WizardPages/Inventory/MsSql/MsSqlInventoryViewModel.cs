/*
 * Wizard page that collects SQL Server instances and lets the user test their connections.
 * Instances are either found by a network search through ISqlServerinstance or added by hand. Each
 * ServerViewModel is wired to OnServerPropertyChanged while it is in Servers, so any field change
 * rebuilds the SQL inventory payload from the checked servers and pushes it to other pages. Domain
 * credentials pushed by another page are kept and passed to each connection test. Search and the
 * connection check run through WorkingState, whose busy flag drives CanSearch and CanCancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.SqlServerInstance.Contracts;
using DocuBoard.Contracts.SqlServerInstance.DataObjects;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MsSql
{
  public class MsSqlInventoryViewModel : VariableWizardPage
  {
    private readonly ISqlServerinstance _sqlServerinstance;
    private BindableCollection<ServerViewModel> _servers;
    private ServerViewModel _selectedServer;
    /// <summary>
    /// Null until another page pushes domain login data; until then the connection check passes
    /// null for domain, user and password.
    /// </summary>
    private InventoryWizardPageDomainLoginSelected _adDomainCredentials;

    public MsSqlInventoryViewModel(ISqlServerinstance sqlServerinstance) :
      base(new BitmapImage(ResourceLinks.SQL_Server), LocalizedStrings.InventoryAnalyserViewModel_LoadSqlServer_SQLServer)
    {
      _sqlServerinstance = sqlServerinstance;
      Servers = new BindableCollection<ServerViewModel>();
       // Subscribing on add and unsubscribing on remove means a removed server no longer triggers
       // pushes.
       Servers.CollectionChanged += (s, e) => 
       {
         switch (e.Action)
         {
            case NotifyCollectionChangedAction.Add:
              foreach (var server in e.NewItems.OfType<ServerViewModel>())
                server.PropertyChanged += OnServerPropertyChanged;
              break;
            case NotifyCollectionChangedAction.Remove:
              foreach (var server in e.OldItems.OfType<ServerViewModel>())
                server.PropertyChanged -= OnServerPropertyChanged;
              break;
          }
       };
    }

    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
      if (wizardData is InventoryWizardPageDomainLoginSelected)
      {
        _adDomainCredentials = wizardData as InventoryWizardPageDomainLoginSelected;
      }
      base.OnOtherPagePushData(sender, wizardData);
    }

    public BindableCollection<ServerViewModel> Servers
    {
      get { return _servers; }
      set { Set(ref _servers, value); }
    }

    public ServerViewModel SelectedServer
    {
      get { return _selectedServer; }
      set { Set(ref _selectedServer, value); }
    }

    private void OnServerPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only checked servers go into the payload. GetUpdatedEntity first copies the row's edited
      // fields into its entity, and the result is then copied into a new data object.
      this.PushData(new DocuBoard.BL.VariableWizard.WizardData.Inventory.MsSql.MsSqlInventoryWizardData(
        Servers.Where(x => x.IsChecked).Select(x => x.GetUpdatedEntity()).Select(x => new SqlInstanceDataObject
        {
          Version = x.Version,
          Password = x.Password,
          Username = x.Username,
          UseSqlServerAuthentification = x.UseSqlServerAuthentification,
          InstanceName = x.InstanceName,
          IsClustred = x.IsClustred,
          ServerName = x.ServerName,
        }).ToList()));
    }

    public bool CanSearch => !WorkingState.IsWorking;
    public void Search()
    {
      WorkingState.DoWork(async (token, progress) =>
        {
          var servers = await _sqlServerinstance.GetSqlInstancesAsync(WorkingState.UpdateWorkingMessageFromIResult());
          // An empty search result keeps the current list instead of clearing it.
          if (servers.Any())
          {
            foreach (var server in Servers.ToList())
              Servers.Remove(server);
          }

          foreach (var server in servers)
          {
            // Initialize runs before Add, and the change handler is only attached on Add, so
            // loading a found server does not push on its own.
            var newServerViewModel = IoC.Get<ServerViewModel>();
            newServerViewModel.Initialize(server);
            Servers.Add(newServerViewModel);
          }
        })
        .ContinueWith((task) => { NotifyOfPropertyChange(() => CanCancel); });

      // Raised right after starting so Cancel becomes enabled; the continuation raises it again
      // when the work ends.
      NotifyOfPropertyChange(()=> CanCancel);
    }

    public bool CanCancel => WorkingState.IsWorking;

    public void Cancel()
    {
      WorkingState.CancelWork();
    }

    public void New()
    {
      // The row is created and checked before Add, so adding it pushes nothing; its first edit
      // does.
      var serverViewModel = new ServerViewModel();
      serverViewModel.Initialize(new SqlInstanceDataObject());
      serverViewModel.IsChecked = true;
      Servers.Add(serverViewModel);
    }

    public void Delete()
    {
      Servers.Remove(SelectedServer);
      // Removing a row raises no property change, so the push is triggered here by hand to drop
      // the deleted server from the payload.
      OnServerPropertyChanged(this, new PropertyChangedEventArgs(nameof(Servers)));
    }

    public void CheckConnectionsAsync()
    {
      this.WorkingState.DoWork(async (token, progress) =>
        {
          // The checked servers are captured once at the start; a failed test later unchecks its
          // server.
          var serverToCheck = Servers.Where(f => f.IsChecked).ToList();
          var runningTasks = new List<Task>();
          var faultedTasks = new List<Task>();
          var finished = 0;

          for (var i = 0; i < serverToCheck.Count; i++)
          {
            var server = serverToCheck[i];
            // Cancellation only stops new tests from starting; tests already started still run
            // until the final wait.
            if (token.IsCancellationRequested)
              break;

            runningTasks.Add(Task.Run(async () =>
            {
              // Each Status and IsChecked assignment on the server raises PropertyChanged, which
              // re-pushes the payload, so a server whose test fails drops out of the pushed list.
              server.Status = string.Empty;

              var connection = await _sqlServerinstance.CheckConnectionAsync(
                server.GetUpdatedEntity(),
                _adDomainCredentials?.Domain,
                _adDomainCredentials?.Username,
                _adDomainCredentials?.Password);

              server.Status = connection.IsSuccess ? LocalizedStrings.MsSqlInventoryViewModel_CheckConnectionsAsync_ErfolgreichVerbunden : connection.Message;
              server.IsChecked = connection.IsSuccess;
            }));

            // finished only grows when the throttle below removes tasks. For example, with 50
            // servers 100 / 50 is 2 in integer division, so once 20 tasks have been cleared the
            // report shows 40.
            progress.Report(new Tuple<string, int>(LocalizedStrings.MsSqlInventoryViewModel_CheckConnectionsAsync_ÜberprüfeSQLVerbindungZu + server.GetUpdatedEntity().GetFullServerName(), (100 / serverToCheck.Count) * finished));
            // Throttle: waits for one more to end, then removes finished tasks (faulted ones are
            // kept aside for the final wait) until fewer than 20 remain.
            while (runningTasks.Count() >= 20)
            {
              await Task.WhenAny(runningTasks);

              var toDelete = runningTasks.Where(
                x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled ||
                     x.Status == TaskStatus.Faulted).ToList();
              finished += toDelete.Count;
              faultedTasks.AddRange(toDelete.Where(x => x.Status == TaskStatus.Faulted));
              runningTasks.RemoveWhere(x => toDelete.Contains(x));
            }
          }

          // The faulted tasks are awaited as well, so their exceptions surface from this work
          // item.
          await Task.WhenAll(runningTasks.Concat(faultedTasks));
        })
        .ConfigureAwait(false);
    }
  }
}
