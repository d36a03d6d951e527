// Stand-in for the Autodesk Vault SDK (VDF Forms): the host's colour theme as the project's files read it. The
// stand-in host keeps the light theme. Not part of the product.
using System;

namespace Autodesk.DataManagement.Client.Framework.Forms
{
	public static class Library
	{
		public enum UITheme { Light, Dark }

		public static UITheme CurrentTheme { get; private set; } = UITheme.Light;

		public static event EventHandler<UITheme> ThemeChanged;

		/// <summary>For the host: switches the theme and tells the subscribers.</summary>
		public static void SetTheme(UITheme theme)
		{
			CurrentTheme = theme;
			ThemeChanged?.Invoke(null, theme);
		}
	}
}
