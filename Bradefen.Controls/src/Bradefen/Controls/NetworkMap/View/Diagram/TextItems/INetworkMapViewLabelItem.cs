/*
 * Describes a diagram label with raw and display text, visibility, fading by opacity, unfading and
 * removal.
 */
using System.Windows;

namespace Bradefen.Controls.NetworkMap.View.Diagram.TextItems
{
	public interface INetworkMapViewLabelItem
	{
		string GetText();
		void SetText(string text);
		string GetDisplayText();

		Visibility Visibility { get; set; }

		void Fade(float opacity);
		void UnFade();

		void Remove();
	}
}
