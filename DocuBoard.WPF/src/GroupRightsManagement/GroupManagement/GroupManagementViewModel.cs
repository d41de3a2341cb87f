/*
 * Backs a screen where a group is picked from a list and, for that group, a tree of rights and a
 * grid of users are ticked to set which rights the group holds and which users belong to it.
 * Initialize loads rights, groups, users, employees and both kinds of assignment, keeping each
 * assignment list twice: a working copy and a snapshot of the stored state. Changing SelectedGroup
 * first writes the checkbox state of the group being left into the working copies, then ticks the
 * tree and grid for the new group. Save compares working copies with snapshots, sends the
 * differences and reloads both. Creating, renaming and deleting a group go to the service at once.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Interfaces.Administration.Right;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.AddGroup;
using DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement
{
    public class GroupManagementViewModel : Screen
    {
        /// <summary>
        /// Working copy of group-to-right pairs, edited only through BeforeGroupSelectionChanged;
        /// entries added there carry no I3D of their own.
        /// </summary>
        private List<AppGroupRightAssignmentDTO> _groupRightAssignments;
        private ObservableCollection<AppGroupDTO> _groups;
        private bool _isLoading;
        private string _loadingText;
        /// <summary>
        /// Snapshot of the stored pairs as last loaded; Save sends additions for pairs missing here
        /// and deletes these entries by their I3D when the working copy no longer holds their group
        /// and right.
        /// </summary>
        private List<AppGroupRightAssignmentDTO> _oldGroupRightAssignments;
        private List<AppUserMemberDTO> _oldUserGroupAssignments;
        private ObservableCollection<RightTreeItemViewModel> _rights;
        private AppGroupDTO _selectedGroup;
        private List<AppUserMemberDTO> _userGroupAssignments;
        private ObservableCollection<UserGridItem> _users;

        public GroupManagementViewModel()
        {
            DisplayName = LocalizedStrings.GroupManagementViewModel_GroupManagementViewModel_GruppenUndRechteVerwaltung;
            InitCommands();
        }

        public ICommand AddGroupCommand { get; set; }

        public ICommand EditGroupCommand { get; set; }

        public ICommand RemoveGroupCommand { get; set; }

        public ICommand SaveCommand { get; set; }

        public bool IsGroupSelected => SelectedGroup != null;

        public ObservableCollection<RightTreeItemViewModel> Rights
        {
            get => _rights;
            set => Set(ref _rights, value);
        }

        public ObservableCollection<AppGroupDTO> Groups
        {
            get => _groups;
            set => Set(ref _groups, value);
        }

        public AppGroupDTO SelectedGroup
        {
            get => _selectedGroup;
            set
            {
                // Must run before the field changes, because it reads the tree and grid while they
                // still show the group being left; swapping the order would file those ticks under
                // the new group.
                BeforeGroupSelectionChanged(_selectedGroup);
                _selectedGroup = value;
                // Overwrites the ticks with the new group's assignments; a null value leaves the
                // previous ticks in place.
                SelectGroup(value);
                NotifyOfPropertyChange();
                NotifyOfPropertyChange(() => IsGroupSelected);
            }
        }

        public ObservableCollection<UserGridItem> Users
        {
            get => _users;
            set => Set(ref _users, value);
        }


        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public string LoadingText
        {
            get => _loadingText;
            set => Set(ref _loadingText, value);
        }

        /// <summary>
        /// EditGroupCommand alone has a CanExecute check; the other three commands always execute.
        /// </summary>
        private void InitCommands()
        {
            AddGroupCommand = new AsyncCommand(CreateGroup);
            EditGroupCommand = new AsyncCommand(EditGroup, CanEditGroup);
            SaveCommand = new AsyncCommand(Save);
            RemoveGroupCommand = new AsyncCommand(RemoveGroup);
        }

        /// <summary>
        /// Fills every collection and both list pairs that selection and Save read, so a group
        /// can't be selected safely before this has completed. Each failed load shows a message and
        /// returns, and the data of the steps after it stays unset.
        /// </summary>
        public async Task Initialize()
        {
            IsLoading = true;
            LoadingText = LocalizedStrings.Initialize_LadeDaten;

            var rights = await IoC.Get<UserRightsService>().GetRights();
            if (rights.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.Initialize_FolgenderFehlerIstBeimLadenDerRechteAufgetreten01, Environment.NewLine,
                            rights.Message));
                IsLoading = false;
                return;
            }

            // Roots are rights whose ParentI3D matches no I3D in the result: with A (I3D 1, parent
            // 0) and B (I3D 2, parent 1), only A becomes a root, since 0 matches nothing and 1
            // matches A. Each root receives the full list.
            Rights = new ObservableCollection<RightTreeItemViewModel>(rights.Data.Where(x => rights.Data.All(y => y.I3D != x.ParentI3D)).Select(x => new RightTreeItemViewModel(x, rights.Data)));

            var groups = await IoC.Get<IUserRightsService>().GetUserGroups();
            if (groups.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.Initialize_FolgenderFehlerIstBeimLadenDerGruppenAufgetreten01, Environment.NewLine,
                            groups.Message));
                IsLoading = false;
                return;
            }

            // The group whose name equals this CommonStrings constant never reaches the list, so
            // it can't be selected, edited or removed here.
            groups.Data.RemoveWhere(x => x.Name == CommonStrings.EcoCockpitBenutzer);

            Groups = new ObservableCollection<AppGroupDTO>(groups.Data);

            var users = await IoC.Get<IAppUserService>().GetAllAppUsers();
            if (users.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.Initialize_FolgenderFehlerIstBeimLadenDerBenutzerAufgetreten01, Environment.NewLine,
                            users.Message));
                IsLoading = false;
                return;
            }

            var employees = await IoC.Get<IEmployeeService>().GetAllActivesEmployees();
            if (employees.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.Initialize_FolgenderFehlerIstBeimLadenDerMitarbeiterAufgetreten01, Environment.NewLine,
                            employees.Message));
                IsLoading = false;
                return;
            }

            // Only users with Status 1 and an enabled account are shown; each is paired with the
            // active employee whose I3D equals its EmployeeI3D, or with null when none matches.
            // Memberships of users left out are untouched by BeforeGroupSelectionChanged.
            Users = new ObservableCollection<UserGridItem>(users.Data.Where(x => x.Status == 1 && !x.IsAccountDisabled).Select(x => new UserGridItem(x, employees.Data.FirstOrDefault(y => y.I3D == x.EmployeeI3D))));
            Users.RemoveWhere(x => x.User.Status == 2);

            var userGroupAssignments = await IoC.Get<UserRightsService>().GetUserGroupAssignments();
            if (userGroupAssignments.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.Initialize_FolgenderFehlerIstBeimLadenDerGruppenZuBenutzerVerknüpfungenAufgetreten01,
                            Environment.NewLine,
                            userGroupAssignments.Message));
                IsLoading = false;
                return;
            }

            // Two separate copies, so edits to the working list leave the snapshot unchanged until
            // Save reloads it.
            _userGroupAssignments = userGroupAssignments.Data.ToList();
            _oldUserGroupAssignments = userGroupAssignments.Data.ToList();

            var rightAssignments = await IoC.Get<UserRightsService>().GetGroupRightAssignments();
            if (rightAssignments.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(
                            LocalizedStrings.Initialize_FolgenderFehlerIstBeimLadenDerGruppenZuRechtVerknüpfungenAufgetreten01,
                            Environment.NewLine,
                            rightAssignments.Message));
                IsLoading = false;
                return;
            }

            // Assignments to rights that aren't in the loaded rights are left out of both lists,
            // so Save neither shows nor deletes them.
            _groupRightAssignments =
                rightAssignments.Data.Where(x => rights.Data.Select(y => y.I3D).Contains(x.RightI3D)).ToList();
            _oldGroupRightAssignments =
                rightAssignments.Data.Where(x => rights.Data.Select(y => y.I3D).Contains(x.RightI3D)).ToList();

            IsLoading = false;
        }

        /// <summary>
        /// Ticks the tree and grid from the working copies, not from the snapshot, so edits made to
        /// this group before switching away reappear on return.
        /// </summary>
        private void SelectGroup(AppGroupDTO value)
        {
            if (value == null)
            {
                return;
            }
            Rights.ForEach(y => y.CheckListItems(_groupRightAssignments.Where(x => x.GroupI3D == value.I3D).Select(x => x.RightI3D).ToList()));
            // Every grid user is set explicitly, so ticks left over from the previous group are
            // cleared.
            Users.ForEach(x => x.IsChecked = _userGroupAssignments.Where(y => y.GroupI3D == value.I3D).Select(y => y.AppUserI3D).Contains(x.User.I3D));

            // Members are listed first, then everyone by DisplayName; a new collection is
            // assigned, so the Users change notification fires.
            Users = new ObservableCollection<UserGridItem>(Users.OrderByDescending(x => x.IsChecked).ThenBy(x => x.DisplayName));
        }

        /// <summary>
        /// Replaces the stored assignments of the given group with the current checkbox state of
        /// the rights tree and the user grid; memberships of users not listed in the grid are kept.
        /// A null group means nothing was shown, so there is nothing to collect.
        /// </summary>
        private void BeforeGroupSelectionChanged(AppGroupDTO selectedGroup)
        {
            if (selectedGroup == null)
            {
                return;
            }

            // Removal and re-adding leave unchanged pairs as they were for Save: if the snapshot
            // holds (group 5, right 7, I3D 40) and right 7 stays ticked, the new (5, 7) entry
            // matches it, so nothing is sent; if it is unticked, entry 40 is deleted.
            _groupRightAssignments.RemoveAll(x => x.GroupI3D == selectedGroup.I3D);
            _userGroupAssignments.RemoveAll(x => x.GroupI3D == selectedGroup.I3D && Users.Any(y => y.User.I3D == x.AppUserI3D));

            var rightIds = new List<int>();
            // rightIds is handed to each root tree item; whatever ids they add become this group's
            // right assignments.
            Rights.ForEach(x => x.GetCheckedRights(rightIds));

            _groupRightAssignments.AddRange(
                rightIds.Select(x => new AppGroupRightAssignmentDTO {
                    GroupI3D = selectedGroup.I3D,
                    RightI3D = x
                }).ToList());

            _userGroupAssignments.AddRange(
                Users.Where(x => x.IsChecked).Select(x => new AppUserMemberDTO {
                    GroupI3D = selectedGroup.I3D,
                    AppUserI3D = x.User.I3D
                }));
        }

        /// <summary>
        /// Failures don't stop later steps; their messages are gathered and shown together once
        /// everything has run.
        /// </summary>
        private async Task Save()
        {
            var userservice = IoC.Get<IAppUserService>();
            var errors = new List<string>();

            LoadingText = LocalizedStrings.Save_SpeichereDaten;
            IsLoading = true;
            // Clearing the selection flushes the ticks of the shown group into the working copies,
            // so they take part in the comparison below; no group is selected afterwards.
            SelectedGroup = null;

            // Pairs in the working copy without a matching group and right in the snapshot, each
            // sent as its own request.
            var newRightAssignments =
                _groupRightAssignments.Where(
                    x => _oldGroupRightAssignments.Any(y => y.GroupI3D == x.GroupI3D && y.RightI3D == x.RightI3D) == false).ToList();

            foreach (var newRightAssignment in newRightAssignments)
            {
                var assignRightResult = await userservice.AssignGroupToRight(new AssignGroupToRightRequest {
                    AppGroupI3D = newRightAssignment.GroupI3D,
                    AppRightI3D = newRightAssignment.RightI3D
                });
                if (assignRightResult.IsError)
                {
                    errors.Add(assignRightResult.Message);
                }
            }

            var newUserAssignments =
                _userGroupAssignments.Where(
                    x => _oldUserGroupAssignments.Any(y => y.GroupI3D == x.GroupI3D && y.AppUserI3D == x.AppUserI3D) == false);

            foreach (var newUserAssignment in newUserAssignments)
            {
                var assignUserResult = await userservice.AssignAppUserToGroup(new AssignAppUserToGroupRequest {
                    GroupI3D = newUserAssignment.GroupI3D,
                    AppUserI3D = newUserAssignment.AppUserI3D,
                });
                if (assignUserResult.IsError)
                {
                    errors.Add(assignUserResult.Message);
                }
            }

            // Snapshot entries whose pair is gone from the working copy are deleted in one request
            // by their stored I3D, which is why the snapshot must come from the service.
            var toBeDeletedRights =
                _oldGroupRightAssignments.Where(
                    x => _groupRightAssignments.Any(y => y.GroupI3D == x.GroupI3D && y.RightI3D == x.RightI3D) == false).ToList();
            if (toBeDeletedRights.Count > 0)
            {
                var deleteRightsResult = await IoC.Get<IUserRightsService>().DeleteGroupToRightAssignment(new GroupRightAssignmentFilter {
                    I3Ds = toBeDeletedRights.Select(x => x.I3D).ToList()
                });
                if (deleteRightsResult.IsError)
                {
                    errors.Add(deleteRightsResult.Message);
                }
            }

            var toBeDeletedUsers =
                _oldUserGroupAssignments.Where(
                    x => _userGroupAssignments.Any(y => y.GroupI3D == x.GroupI3D && y.AppUserI3D == x.AppUserI3D) == false).ToList();
            if (toBeDeletedUsers.Count > 0)
            {
                var deleteUsersResult = await IoC.Get<IUserRightsService>().DeleteUserToGroupAssignments(new GroupUserAssignmentFilter {
                    I3Ds = toBeDeletedUsers.Select(x => x.I3D).ToList()
                });
                if (deleteUsersResult.IsError)
                {
                    errors.Add(deleteUsersResult.Message);
                }
            }

            // The lists are reloaded so the next save compares against the stored state, with I3Ds set.
            var loadedRightIds = _oldGroupRightAssignments.Select(x => x.RightI3D).Concat(_groupRightAssignments.Select(x => x.RightI3D)).ToList();
            // Right assignments are kept only when their RightI3D occurred in either list before
            // the reload, and the working copy becomes a fresh copy of the new snapshot, so the
            // next Save finds no differences.
            var refreshedRights = await IoC.Get<UserRightsService>().GetGroupRightAssignments();
            if (refreshedRights.IsError)
            {
                errors.Add(refreshedRights.Message);
            }
            else
            {
                _oldGroupRightAssignments = refreshedRights.Data.Where(x => loadedRightIds.Contains(x.RightI3D)).ToList();
                _groupRightAssignments = _oldGroupRightAssignments.ToList();
            }

            var refreshedUsers = await IoC.Get<UserRightsService>().GetUserGroupAssignments();
            if (refreshedUsers.IsError)
            {
                errors.Add(refreshedUsers.Message);
            }
            else
            {
                // User memberships are reloaded unfiltered; after this, both lists hold the stored
                // state.
                _oldUserGroupAssignments = refreshedUsers.Data.ToList();
                _userGroupAssignments = refreshedUsers.Data.ToList();
            }

            if (errors.Count > 0)
            {
                IoC.Get<IMessageManager>().ShowError(string.Join(Environment.NewLine, errors));
            }

            IsLoading = false;
        }

        /// <summary>
        /// Runs only when the dialog returns true. The returned group is appended and selected,
        /// which flushes the previous group's ticks; a new group has no pairs in the snapshot, so
        /// all its ticks count as additions at the next Save.
        /// </summary>
        private async Task CreateGroup()
        {
            var vm = IoC.Get<AddGroupViewModel>();
            if (await IoC.Get<IWindowManager>().ShowDialogAsync(vm) == true)
            {
                var group = new AppGroupDTO {
                    Name = vm.GroupName
                };

                var newGroup = await IoC.Get<IUserRightsService>().SaveOrUpdateGroups(new List<AppGroupDTO> { group });
                if (newGroup.IsError)
                {
                    IoC.Get<IMessageManager>()
                        .ShowError(
                            string.Format(LocalizedStrings.CreateGroup_FolgenderFehlerIstBeimSpeichernDerGruppeAufgetreten01, Environment.NewLine,
                                newGroup.Message));
                }
                else
                {
                    Groups.Add(newGroup.Data.FirstOrDefault());
                    SelectedGroup = newGroup.Data.FirstOrDefault();
                }
            }
        }

        private async Task EditGroup()
        {
            var vm = IoC.Get<AddGroupViewModel>();
            vm.SetAsEditGroupViewModel();
            if (await IoC.Get<IWindowManager>().ShowDialogAsync(vm) == true)
            {
                // The name is set on the selected object itself before the service call.
                SelectedGroup.Name = vm.GroupName;
                var newGroup = await IoC.Get<IUserRightsService>().SaveOrUpdateGroups(new List<AppGroupDTO> { SelectedGroup });
                if (newGroup.IsError)
                {
                    IoC.Get<IMessageManager>()
                        .ShowError(
                            string.Format(LocalizedStrings.CreateGroup_FolgenderFehlerIstBeimSpeichernDerGruppeAufgetreten01, Environment.NewLine,
                                newGroup.Message));
                }
                else
                {
                    // The returned group replaces the old object in Groups at its sorted position
                    // by Name.
                    Groups.Remove(SelectedGroup);
                    Groups.AddSorted(newGroup.Data.FirstOrDefault(), x => x.Name);
                    // Save flushes the ticks of the group still selected and writes pending
                    // changes of every group, not just this one, before the returned group is
                    // selected.
                    await Save();
                    SelectedGroup = newGroup.Data.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// CanExecute of EditGroupCommand.
        /// </summary>
        private bool CanEditGroup()
        {
            return SelectedGroup != null;
        }


        private async Task RemoveGroup()
        {
            var userRightService = IoC.Get<IUserRightsService>();
            // Only Yes proceeds; No, Cancel and closing the box all leave the group untouched.
            if (IoC.Get<IMessageManager>().Show(LocalizedStrings.RemoveGroup_WollenSieDieGruppeWirklichUnwiderruflichLöschen,
                    LocalizedStrings.Löschen,
                    MessageBoxButton.YesNoCancel) != MessageBoxResult.Yes)
            {
                return;
            }

            // Right assignments, then memberships, then the group are deleted in that order; a
            // failure returns at once, so deletions that already succeeded remain.
            var removeGroupRightAssignmentsResult = await userRightService.DeleteGroupToRightAssignment(new GroupRightAssignmentFilter {
                GroupI3Ds = new List<int> {
                    SelectedGroup.I3D
                }
            });
            if (removeGroupRightAssignmentsResult.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(string.Format(LocalizedStrings.FolgenderFehlerIstBeimLöschenDerGruppeZuRechtVerknüpfungenAufgetreten01, Environment.NewLine,
                        removeGroupRightAssignmentsResult.Message));
                return;
            }

            var removeGroupUserAssignmentsResult = await userRightService.DeleteUserToGroupAssignments(new GroupUserAssignmentFilter {
                GroupI3Ds = new List<int> {
                    SelectedGroup.I3D
                }
            });
            if (removeGroupUserAssignmentsResult.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.FolgenderFehlerIstBeimLöschenDerGruppeZuUserVerknüpfungenAufgetreten01, Environment.NewLine,
                            removeGroupUserAssignmentsResult.Message));
                return;
            }

            var removeGroupResult = await userRightService.DeleteUserGroups(new List<int> {
                SelectedGroup.I3D
            });
            if (removeGroupResult.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        string.Format(LocalizedStrings.FolgenderFehlerIstBeimLöschenDerGruppeAufgetreten01, Environment.NewLine,
                            removeGroupResult.Message));
                return;
            }

            // The working lists and snapshots still hold the deleted group's pairs.
            Groups.Remove(SelectedGroup);
        }
    }
}
