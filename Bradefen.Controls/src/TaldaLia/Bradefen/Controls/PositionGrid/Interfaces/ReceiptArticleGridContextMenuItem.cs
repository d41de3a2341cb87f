/*
 * Holds the data for one menu entry: header text, tooltip, the action delegate and its optional
 * enabled predicate, visibility, a tag, gesture text, flags and an optional list of child entries.
 * Each property with a backing field raises PropertyChanged only when the new value differs from
 * the stored one. Setting Children or Action also raises a change for IsSeparator, because
 * IsSeparator is computed from those two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
	public class ReceiptArticleGridContextMenuItem : INotifyPropertyChanged
	{
		/// <summary>
		/// Defaults to false as a field, but the constructor's isVisible parameter defaults to
		/// true.
		/// </summary>
		private bool _isVisible;
		public ReceiptArticleGridContextMenuItem(string header, Action<ReceiptArticleContextMenuItemEventArgs> action,
			Func<ReceiptArticleContextMenuItemEventArgs, bool> actionIsEnabled = null, bool isVisible = true,
			object tag = null, string inputGestureText = null,
			string tooltip = null, bool isTopLevelInputGesture = false, bool isExecutableWhenEditorIsOpen = false,
			bool isExecutableWhenHidden = false)
		{
			// These assignments go through the property setters and raise PropertyChanged, but no
			// handler can be subscribed yet, so only an override of OnPropertyChanged sees them.
			Header = header;
			ToolTip = tooltip;
			Action = action;
			ActionIsEnabled = actionIsEnabled;
			IsVisible = isVisible;
			Tag = tag;
			InputGestureText = inputGestureText;
			IsTopLevelInputGesture = isTopLevelInputGesture;
			IsExecutableWhenEditorIsOpen = isExecutableWhenEditorIsOpen;
			IsExecutableWhenHidden = isExecutableWhenHidden;
		}

		private string _header;
		public string Header
		{
			get => _header;
			set
			{
				if (value == _header) return;
				_header = value;
				OnPropertyChanged();
			}
		}

		private string _toolTip;
		public string ToolTip
		{
			get => _toolTip;
			set
			{
				if (value == _toolTip)
					return;
				_toolTip = value;
				OnPropertyChanged();
			}
		}

		private IList<ReceiptArticleGridContextMenuItem> _children = null;

		public IList<ReceiptArticleGridContextMenuItem> Children
		{
			get => _children;
			set
			{
				// This compares list references, so changing the items inside the same list raises
				// nothing, and IsSeparator is not re-announced.
				if (Equals(value, _children))
					return;
				_children = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(IsSeparator));
			}
		}

		private Action<ReceiptArticleContextMenuItemEventArgs> _action = null;

		public Action<ReceiptArticleContextMenuItemEventArgs> Action
		{
			get => _action;
			set
			{
				if (Equals(value, _action))
					return;
				_action = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(IsSeparator));
			}
		}

		private Func<ReceiptArticleContextMenuItemEventArgs, bool> _actionIsEnabled = null;

		public Func<ReceiptArticleContextMenuItemEventArgs, bool> ActionIsEnabled
		{
			get => _actionIsEnabled;
			set
			{
				if (Equals(value, _actionIsEnabled))
					return;
				_actionIsEnabled = value;
				OnPropertyChanged();
			}
		}

		public bool IsVisible
		{
			get => _isVisible;
			set
			{
				if (value == _isVisible) return;
				_isVisible = value;
				OnPropertyChanged();
			}
		}

		private string _inputGestureText = null;

		public string InputGestureText
		{
			get => _inputGestureText;
			set
			{
				if (value == _inputGestureText)
					return;
				_inputGestureText = value;
				OnPropertyChanged();
			}
		}

		public bool IsSeparator
		{
			// A null Children and an empty Children count the same: with no children and no Action
			// the item is a separator, while an item with an Action and no children is not.
			get =>
				((Children == null) ||
				 !Children.Any())
				&& (Action == null);
		}

		private object _tag = null;
		public object Tag
		{
			get => _tag;
			set
			{
				if (Equals(value, _tag))
					return;
				_tag = value;
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// The auto-properties below raise no PropertyChanged when they are set.
		/// </summary>
		public bool IsTopLevelInputGesture { get; set; }

		/// <summary>
		/// <para>Whether shortcut will work when editor is opened</para>
		/// </summary>
		public bool IsExecutableWhenEditorIsOpen { get; set; } = false;

		/// <summary>
		/// <para>Whether shortcut will work when editor is hidden</para>
		/// </summary>
		public bool IsExecutableWhenHidden { get; set; } = false;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// CallerMemberName fills in the calling setter's property name, and the null check
			// skips raising when there are no subscribers.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
