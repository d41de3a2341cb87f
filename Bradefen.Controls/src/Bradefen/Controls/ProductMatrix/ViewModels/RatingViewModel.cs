/*
 * One selectable rating option of a product, behaving like a member of a radio group. CheckRating
 * makes this option, or the product's Nothing option when this one is unchecked, the single
 * selected rating. It then records a change-log entry, saves the customer rating through the
 * parent product, refreshes the category summaries, optionally opens CRM with the reason, and
 * finally clears the reason.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;

#nullable enable

namespace Bradefen.Controls.ProductMatrix.ViewModels
{
    public class RatingViewModel : BindableBase
    {
        private RatingEnumViewModel? _ratingEnumViewModel;
        private bool _isChecked;
        private ProductViewModel? _productParent;
        private EmployeePreviewDTO _employee;
        private DateTime? _timeStamp;
        private string _reason;
        private bool _isOpenCRM;

        public RatingViewModel(ProductViewModel product, RatingEnumViewModel ratingEnumViewModel,
            EmployeePreviewDTO currentUserresultData)
        {
            ProductParent = product;
            RatingEnumViewModel = ratingEnumViewModel;
            Employee = currentUserresultData;
            CheckRatingCommand = new AsyncCommand(CheckRating);
        }


        public RatingEnumViewModel? RatingEnumViewModel
        {
            get => _ratingEnumViewModel;
            set => SetProperty(ref _ratingEnumViewModel, value);
        }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }

        public ProductViewModel? ProductParent
        {
            get => _productParent;
            set => SetProperty(ref _productParent, value);
        }

        public EmployeePreviewDTO? Employee
        {
            get => _employee;
            set => SetProperty(ref _employee, value);
        }

        public DateTime? TimeStamp
        {
            get => _timeStamp;
            set => SetProperty(ref _timeStamp, value);
        }

        public string? Reason
        {
            get => _reason;
            set => SetProperty(ref _reason, value);
        }

        public bool IsOpenCRM
        {
            get => _isOpenCRM;
            set => SetProperty(ref _isOpenCRM, value);
        }

        public ICommand CheckRatingCommand { get; set; }

        public async Task CheckRating()
        {
            // When checked, this option becomes the selected rating, and every option with a
            // different rating value is unchecked.
            if (IsChecked)
            {
                ProductParent.SelectedRating = this;
                ProductParent?.AllRatings.Where(x =>
                        x.RatingEnumViewModel.RatingEnumValue != RatingEnumViewModel.RatingEnumValue)
                    .ForEach(f =>
                    {
                        f.IsChecked = false;
                    });
            }
            else
            {
                // With nothing chosen, the product falls back to its Nothing option, which is
                // checked again. For example, unchecking Good checks Nothing, and unchecking
                // Nothing itself rechecks it, so one option always stays checked.
                ProductParent?.AllRatings.Where(x =>
                        x.RatingEnumViewModel.RatingEnumValue != RatingEnumViewModel.RatingEnumValue)
                    .ForEach(f =>
                    {
                        f.IsChecked = false;
                    });
                ProductParent.SelectedRating = ProductParent.NothingObject;
                ProductParent.SelectedRating.IsChecked = true;
            }

            // The log entry is written before the save, using the reason entered for this change,
            // which is cleared only at the end.
            AddChangeLog();
            await ProductParent.SaveCustomerRating();
            // Summaries are refreshed after the save so they count the new selection.
            ProductParent?.CategoryParent?.CategoryRatingSummerys?.ForEach(x => x.RefreshProductRatingShort());
            if (IsOpenCRM)
                await ProductParent.OpenCRM(Reason);

            ResetChangeLogData();
        }

        public void AddChangeLog()
        {
            // Records the current time, the current user and this option's rating value.
            ProductParent?.AllChangeLogs?.Add(new ChangeLogItemViewModel(Employee, DateTime.Now,
                RatingEnumViewModel.RatingEnumValue, Reason));
        }

        public void ResetChangeLogData()
        {
            // Clears the reason so the next change starts blank; IsOpenCRM keeps its value.
            TimeStamp = null;
            Reason = string.Empty;
        }
    }
}
