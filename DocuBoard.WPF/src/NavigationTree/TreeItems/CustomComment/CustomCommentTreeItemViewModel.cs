/*
 * Loads one object's comment, lets Comment be edited, then saves it back or deletes it through the
 * asset management server service. The object is addressed by a nonzero I3D or, when that is 0, by
 * a special key, and DoLoad and DoSave make the same choice, adding the customer and the object
 * kind. Both constructors start DoLoad without awaiting it, so Comment stays null until a load
 * succeeds and both commands return early until then. Only the first constructor can set
 * separate-window mode, in which a successful save or delete closes the screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment
{
    public class CustomCommentTreeItemViewModel : Screen
    {
        private readonly IAssetManagementServerService _assetManagementServerService;

        private AssetManagementCommentViewModel _comment;
        /// <summary>
        /// A null customer is sent as 0, both in the filter and in the saved DTO.
        /// </summary>
        private readonly int? _customerI3D;

        private readonly int _objectI3D;

        private readonly IMessageManager _messageManager;

        private readonly int _objectKind;
        private string _objectSpecialKey;
        private readonly bool _isSeparateWindow;
        public AssetManagementCommentViewModel Comment
        {
            get => _comment;
            set => Set(ref _comment, value);
        }

        public ICommand SaveCommand { get; set; }
        public ICommand DeleteCommand { get; set; }

        /// <param name="assetManagementServerService"></param>
        /// <param name="customerI3D"></param>
        /// <param name="objectI3D"></param>
        /// <param name="objectKind"></param>
        /// <param name="isSeparateWindow"></param>
        public CustomCommentTreeItemViewModel(IAssetManagementServerService assetManagementServerService, int? customerI3D, int objectI3D, BradefenObjectKindNumeric objectKind, bool isSeparateWindow = false)
        {
            DisplayName = LocalizedStrings.Notiz;
            _assetManagementServerService = assetManagementServerService;
            _customerI3D = customerI3D;
            _objectI3D = objectI3D;
            _messageManager = IoC.Get<IMessageManager>();
            _objectKind = (int)objectKind;
            // Comment is checked for null inside both commands, because the load started below may
            // not have finished yet.
            SaveCommand = new AsyncCommand(DoSave);
            DeleteCommand = new AsyncCommand(DoDelete);
            _isSeparateWindow = isSeparateWindow;
            // A load whose result is not a success leaves Comment unchanged and shows nothing.
            DoLoad().Forget();
        }


        /// <param name="assetManagementServerService"></param>
        /// <param name="customerI3D"></param>
        /// <param name="objectSpecialKey"></param>
        /// <param name="objectKind"></param>
        public CustomCommentTreeItemViewModel(IAssetManagementServerService assetManagementServerService, int? customerI3D, string objectSpecialKey, BradefenObjectKindNumeric objectKind)
        {
            _assetManagementServerService = assetManagementServerService;
            _customerI3D = customerI3D;
            _objectSpecialKey = objectSpecialKey; 
            _messageManager = IoC.Get<IMessageManager>();
            _objectKind = (int)objectKind;
            SaveCommand = new AsyncCommand(DoSave);
            DeleteCommand = new AsyncCommand(DoDelete);
            DoLoad().Forget();
        }

        private async Task DoSave()
        {
           
            if (Comment == null)
            {
                return;
            }

            // I3D 0 comes from a comment that was not found in storage; when CreatedDate is unset,
            // the current local time is used, so a first save stamps the moment of saving.
            var dto = new AssetManagementCommentDTO()
            {
                I3D = Comment.I3D,
                CustomerI3D = _customerI3D.GetValueOrDefault(),
                ObjectKind = _objectKind,
                ShortDescription = Comment.ShortDescription,
                Description = Comment.Description,
                CreatedDate = Comment.CreatedDate.GetValueOrDefault(DateTime.Now)
            };

            // Only one of ObjectI3D and ObjectSpecialKey is filled, matching the filter DoLoad
            // builds.
            if(_objectI3D != 0)
            {
                dto.ObjectI3D = _objectI3D;
            }
            else
            {
                dto.ObjectSpecialKey = _objectSpecialKey;
            }



            var result = await _assetManagementServerService.SaveAssetManagementComment(dto);
            if(result.IsError)
            {
                // A failed save is reported and a separate window stays open, so the typed text is kept.
                _messageManager.Show(result.Message, LocalizedStrings.Speichern, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Reloading replaces Comment with a new wrapper around the first stored match, so the
            // view shows the stored values.
            await DoLoad();


            // Closing happens only after a successful save and reload; true is passed as the
            // dialog result.
            if(_isSeparateWindow)
            {
                TryCloseAsync(true).Forget();
            }
        }

        private async Task DoLoad()
        {
            var customCommentFilter = new AssetManagementCommentFilter()
            {
                CustomerI3D = _customerI3D.GetValueOrDefault(),
                ObjectKind = _objectKind,
            };
            if (_objectI3D != 0)
            {
                customCommentFilter.ObjectI3D = _objectI3D;
            }
            else
            {
                customCommentFilter.ObjectSpecialKey = _objectSpecialKey;
            }

            var result = await _assetManagementServerService.GetAssetManagementCommentByFilter(customCommentFilter);
            if (result.IsSuccess)
            {
                // FirstOrDefault takes the first match; with no match the wrapper gets null and
                // becomes an empty comment with I3D 0, which DoSave and DoDelete read as unsaved.
                Comment = new AssetManagementCommentViewModel(result.Data.Result.FirstOrDefault());
            }
        }

        private async Task DoDelete()
        {
            if (Comment == null)
            {
                return;
            }

            // I3D 0 means nothing is stored, so there is no server call: a separate window just
            // closes, and an embedded editor clears its two text fields.
            if(Comment.I3D == 0)
            {
                if(_isSeparateWindow)
                {
                    TryCloseAsync(true).Forget();
                }
                else
                {
                    Comment.ShortDescription = string.Empty;
                    Comment.Description = string.Empty;
                }
                
            }
            else
            {
                // The delete filter carries only the comment's I3D.
                var result = await _assetManagementServerService.DeleteAssetManagementCommentByFilter(new AssetManagementCommentFilter
                {
                    I3D = Comment.I3D
                });

                // If the delete fails, nothing changes and no message is shown.
                if (result.IsSuccess)
                {
                    if(_isSeparateWindow)
                    {
                        TryCloseAsync(true).Forget();
                    }
                    else
                    {
                        Comment.ShortDescription = string.Empty;
                        Comment.Description = string.Empty;
                    }
                    
                }
            }
        }
    }
}
