using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using DocuBoard.WPF.Views.Antivirus.Converters;

using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Controls
{
    /// <summary>
    /// Toggle for one antivirus policy. It hides itself when the selected product does not support
    /// the policy type.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AVPolicyToggleOption : Control
    {
        /// <summary>
        /// Defines the dependency property for the antivirus product.
        /// </summary>
        public static readonly DependencyProperty AntivirusProductProperty;

        /// <summary>
        /// Defines the dependency property for the policy type.
        /// </summary>
        public static readonly DependencyProperty PolicyTypeProperty;

        /// <summary>
        /// Defines the dependency property for the policy description.
        /// </summary>
        public static readonly DependencyProperty PolicyDescriptionProperty;

        /// <summary>
        /// Defines the dependency property for the checked state of the policy.
        /// </summary>
        public static readonly DependencyProperty IsPolicyCheckedProperty;

        /// <summary>
        /// Defines the dependency property for the visibility state of the option.
        /// </summary>
        public static readonly DependencyProperty VisibilityStateProperty;

        static AVPolicyToggleOption()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AVPolicyToggleOption),
                new FrameworkPropertyMetadata(typeof(AVPolicyToggleOption)));

            AntivirusProductProperty = DependencyProperty.Register(
                nameof(AntivirusProduct),
                typeof(AntivirusProduct),
                typeof(AVPolicyToggleOption),
                new FrameworkPropertyMetadata(default(AntivirusProduct), FrameworkPropertyMetadataOptions.AffectsRender, OnVisibilityDependencyChanged));

            PolicyTypeProperty = DependencyProperty.Register(
                nameof(PolicyType),
                typeof(AvPolicyProperty),
                typeof(AVPolicyToggleOption),
                new FrameworkPropertyMetadata(AvPolicyProperty.RealTimeProtection, FrameworkPropertyMetadataOptions.AffectsRender, OnVisibilityDependencyChanged));

            PolicyDescriptionProperty = DependencyProperty.Register(
                nameof(PolicyDescription),
                typeof(string),
                typeof(AVPolicyToggleOption),
                new FrameworkPropertyMetadata(string.Empty));

            IsPolicyCheckedProperty = DependencyProperty.Register(
                nameof(IsPolicyChecked),
                typeof(bool),
                typeof(AVPolicyToggleOption),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            VisibilityStateProperty = DependencyProperty.Register(
                nameof(VisibilityState),
                typeof(Visibility),
                typeof(AVPolicyToggleOption),
                new FrameworkPropertyMetadata(Visibility.Visible));
        }

        public AVPolicyToggleOption()
        {
            // Computes visibility from the defaults, because the change callback does not run for
            // values that were never set.
            UpdateVisibility();
        }

        /// <summary>
        /// Gets or sets the antivirus product the policy belongs to.
        /// </summary>
        public AntivirusProduct AntivirusProduct
        {
            get
            {
                return (AntivirusProduct)this.GetValue(AntivirusProductProperty);
            }

            set
            {
                this.SetValue(AntivirusProductProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the type of the policy.
        /// </summary>
        public AvPolicyProperty PolicyType
        {
            get
            {
                return (AvPolicyProperty)this.GetValue(PolicyTypeProperty);
            }

            set
            {
                this.SetValue(PolicyTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the description of the policy.
        /// </summary>
        public string PolicyDescription
        {
            get
            {
                return (string)this.GetValue(PolicyDescriptionProperty);
            }

            set
            {
                this.SetValue(PolicyDescriptionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the policy is checked.
        /// </summary>
        public bool IsPolicyChecked
        {
            get
            {
                return (bool)this.GetValue(IsPolicyCheckedProperty);
            }

            set
            {
                this.SetValue(IsPolicyCheckedProperty, value);
            }
        }

        /// <summary>
        /// Gets the visibility of the option for the current product and policy type.
        /// </summary>
        public System.Windows.Visibility VisibilityState
        {
            get
            {
                return (System.Windows.Visibility)this.GetValue(VisibilityStateProperty);
            }

            // Private setter: VisibilityState is derived only from product and policy type, and
            // other code should not set it.
            private set
            {
                this.SetValue(VisibilityStateProperty, value);
            }
        }

        private static void OnVisibilityDependencyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is AVPolicyToggleOption avPolicyOption)
            {
                avPolicyOption.UpdateVisibility();
            }
        }

        /// <summary>
        /// Delegates to the same converter the views use, so control and XAML agree. The policy
        /// type is passed as the converter parameter.
        /// </summary>
        private void UpdateVisibility()
        {
            var avPolicyPropertyVisibilityConverter = new AVPolicyPropertyVisibilityConverter();

            VisibilityState = (Visibility)avPolicyPropertyVisibilityConverter.Convert(AntivirusProduct, typeof(Visibility), PolicyType, CultureInfo.CurrentCulture);
        }
    }
}
