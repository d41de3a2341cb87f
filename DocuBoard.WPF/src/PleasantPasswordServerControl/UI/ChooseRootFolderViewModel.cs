/*
 * Builds a folder tree for picking a root folder and chooses which node starts selected.
 * Initialize creates one root UiCredentialGroup from the client's root guid, loads and expands it,
 * then walks its children in one of two ways. Given a path of folder ids, it expands only the
 * groups along that path and selects the last one. Without a path, it expands every group and
 * selects the one whose id matches the current root guid. Both walks fall back to selecting the
 * root group when nothing was selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI
{
	public class ChooseRootFolderViewModel : Screen
	{
		private bool _isLoading;
		private string _loadingText;
		private List<UiCredentialGroup> _mainGroup;
		private UiCredentialGroup _selectedItem;

		private Guid _currentSelectedRootGuid;

		public List<UiCredentialGroup> MainGroup
		{
			get => _mainGroup;
			set => Set( ref _mainGroup, value );
		}

		public UiCredentialGroup SelectedItem
		{
			get => _selectedItem;
			set => Set( ref _selectedItem, value );
		}

		public string LoadingText
		{
			get => _loadingText;
			set => Set( ref _loadingText, value );
		}

		public bool IsLoading
		{
			get => _isLoading;
			set => Set( ref _isLoading, value );
		}

		public Guid CurrentSelectedRootGuid
		{
			get => _currentSelectedRootGuid;
			set => Set( ref _currentSelectedRootGuid, value );
		}

		public async Task Initialize(ClientManaging settings, Guid currentSelectedRootGuid, List<Guid>? ListofFolder)
		{
			// The helper receives a setter for IsLoading and is disposed when Initialize returns.
			using var loading = IsLoadingHelper.Set(x => IsLoading = x);
			LoadingText = DocuBoard.WPF.Resources.LocalizedStrings.ChooseRootFolderViewModel_Loading_;
			var client = settings;
			var rootGuid = client.GetRootGuid();
			var rootGroup = new UiCredentialGroup(client.Client, rootGuid);
			MainGroup = new List<UiCredentialGroup>() {rootGroup};
			await rootGroup.LoadData();
			await rootGroup.SetIsExpandAndLoad(true);
			// A null list means no path is known, so the whole tree is expanded and searched by id
			// instead.
			if (ListofFolder == null)
			{
				await FindSelectedRecursiveAndInitializeAll(currentSelectedRootGuid, rootGroup.Childs.ToList());
			}
			else
			{
				// The walk starts at layer 1 because the root's children are compared with
				// ListofFolder[1]. For a path [root, A, B], A is expanded at layer 1 and B is
				// selected at layer 2.
				await FindSelectedRecursiveAndInitializePickedRoot(currentSelectedRootGuid, rootGroup.Childs.ToList(), ListofFolder, 1);
			}
			CurrentSelectedRootGuid = currentSelectedRootGuid;
		}

		/// <summary>
		/// Compares each group at this depth with ListofFolder[Layer]. A matching group is expanded
		/// and loaded. The walk then continues into its children at Layer + 1, or, when Layer is
		/// the last path index, that group becomes the selection.
		/// </summary>
		public async Task FindSelectedRecursiveAndInitializePickedRoot(Guid currentSelectedRootGuid, List<UiCredentialGroup> group, List<Guid> ListofFolder, int Layer)
		{
			foreach (var uiCredentialGroup in group)
			{
				if (Layer < ListofFolder.Count && uiCredentialGroup.Id == ListofFolder[Layer])
				{
					await uiCredentialGroup.SetIsExpandAndLoad(true);

					if (Layer < ListofFolder.Count - 1)
					{
						FindSelectedRecursiveAndInitializePickedRoot(currentSelectedRootGuid, uiCredentialGroup.Childs.ToList(), ListofFolder, Layer + 1).Forget();
					}
					else
					{
						SelectedItem = uiCredentialGroup;
					}
				}
			}
			// If no group has been selected by this point, the root group is selected.
			if (SelectedItem == null)
			{
				SelectedItem = MainGroup.FirstOrDefault();
			}
		}

		/// <summary>
		/// Marks each group in the list expanded, selects the one whose id equals
		/// currentSelectedRootGuid, and descends into any group that has children.
		/// </summary>
		public async Task FindSelectedRecursiveAndInitializeAll(Guid currentSelectedRootGuid, List<UiCredentialGroup> group)
		{
			await Task.Run(() =>
			{
				foreach (var uiCredentialGroup in group)
				{
					uiCredentialGroup.IsExpanded = true;
					if (uiCredentialGroup.Id == currentSelectedRootGuid)
					{
						SelectedItem = uiCredentialGroup;
					}

					if (uiCredentialGroup.Childs.Count > 0)
					{
						FindSelectedRecursiveAndInitializeAll(currentSelectedRootGuid, uiCredentialGroup.Childs.ToList()).Forget();
					}
				}
			});
			if (SelectedItem == null)
			{
				SelectedItem = MainGroup.FirstOrDefault();
			}
		}
	}
}
