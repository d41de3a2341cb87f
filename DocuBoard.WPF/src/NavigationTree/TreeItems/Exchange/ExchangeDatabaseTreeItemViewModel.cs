/*
 * Represents one Exchange mailbox database as a navigation-tree node and fills its children with
 * one mailbox node for each mailbox the asset service returns for it. Initialize must be called
 * with the database DTO before DisplayText, Data or LoadData is read, because each of them
 * dereferences Database. LoadData fetches the mailboxes by the database's I3D, sorts them by name,
 * creates each child through IoC and initializes it with its DTO. DetailsRequested lets a grid row
 * select the matching mailbox child.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange
{
	public class ExchangeDatabaseTreeItemViewModel : TreeItemViewModel
	{
		readonly IAssetManagementServerService _assetService;

		public ExchangeDatabaseTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetService) : base(eventAggregator)
		{
			_assetService = assetService;
			Image = new BitmapImage(ResourceLinks.ExchangeDB);
		}

		public override string DisplayText => Database.Name;
		public override IList<object> Data => new object[] { Database };
		/// <summary>
		/// Columns are bound by property name. The first and last columns have empty headers and
		/// read the Image and Monitored properties of this view model, and the rest read properties
		/// of the database DTO.
		/// </summary>
		public override DisplayColumn[] Columns => new DisplayColumn[]
			{
				new DisplayColumn("", nameof(Image), isMinWidth: false),
				new DisplayColumn(LocalizedStrings.BackupSystemInventoryView_Datenbank,nameof(AssetManagementExMailboxDatabaseDTO.Name)),
				new DisplayColumn(LocalizedStrings.KontingentFürSenden,nameof(AssetManagementExMailboxDatabaseDTO.ProhibitSendQuota)),
				new DisplayColumn(LocalizedStrings.ExchangeDatabaseTreeItemViewModel_KontingentFürSendenUndEmpfangen,nameof(AssetManagementExMailboxDatabaseDTO.ProhibitSendReceiveQuota)),
				new DisplayColumn(LocalizedStrings.ExchangeDatabaseTreeItemViewModel_KontingentFürWarnungen,nameof(AssetManagementExMailboxDatabaseDTO.IssueWarningQuota)),
				new DisplayColumn(LocalizedStrings.ExchangeDatabaseTreeItemViewModel_ÖffentlicherDatenbankordner,nameof(AssetManagementExMailboxDatabaseDTO.HasPublicFolderDatabase)),
				new DisplayColumn("", nameof(Monitored), isMinWidth: false),
			};

		public AssetManagementExMailboxDatabaseDTO Database { get; private set; }

		public bool Monitored { get; set; }

		public void Initialize(AssetManagementExMailboxDatabaseDTO database)
		{
			Database = database;
		}

		public override void DetailsRequested(object data)
		{
			// The == here compares object references, so data must be the same mailbox DTO
			// instance that a child received in Initialize. An equal copy finds no child, and then
			// nothing is selected.
			var mailbox = Children.OfType<ExchangeMailBoxTreeItemViewModel>().FirstOrDefault(f => f.Mailbox == data);
			if (mailbox == null)
				return;

			mailbox.IsSelected = true;
		}

		public override async System.Threading.Tasks.Task LoadData()
		{
			// A response whose Data is null ends the load without adding any children.
			var mailboxes = await _assetService.GetAllAssetManagementExMailboxByExMailboxDb(Database.I3D);
			if (mailboxes.Data == null)
				return;

			// Mailboxes are added in ascending Name order, so names B, A, C become children A, B,
			// C.
			foreach (var mailbox in mailboxes.Data.OrderBy(f => f.Name))
			{
				var child = IoC.Get<ExchangeMailBoxTreeItemViewModel>();
				child.Initialize(mailbox);
				Children.Add(child);
			}
		}
	}
}
