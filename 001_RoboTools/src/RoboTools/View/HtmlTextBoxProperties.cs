/*
 * Adds an attached string property that shows HTML in a TextBlock as formatted inlines. On each
 * change, the callback converts the HTML to XAML, parses it and moves the first paragraph's
 * inlines into the TextBlock. If the conversion or parse fails, the current content stays as it
 * is.
 */
using RoboTools.Converters;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace RoboTools.View
{
	public static class HtmlTextBoxProperties
	{
		public static readonly DependencyProperty HtmlTextProperty = DependencyProperty.RegisterAttached("HtmlText", typeof(string), typeof(HtmlTextBoxProperties), new UIPropertyMetadata("", OnHtmlTextChanged));

		public static string GetHtmlText(TextBlock textBlock)
		{
			return textBlock.GetValue(HtmlTextProperty) as string;
		}

		public static void SetHtmlText(TextBlock textBlock, string html)
		{
			textBlock.SetValue(HtmlTextProperty, html);
		}

		private static void OnHtmlTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBlock textBlock = d as TextBlock;
			if (textBlock == null)
			{
				return;
			}
			if (!(e.NewValue is string))
			{
				return;
			}
			string html = e.NewValue as string;
			InlineCollection inlineCollection;
			try
			{
				string value = HtmlToXamlConverter.ConvertHtmlToXaml(html, false);
				// This expects the parsed root to be a Section whose first block is a Paragraph;
				// any other shape makes a cast throw, and the catch returns.
				inlineCollection = ((Paragraph)((Section)XamlReader.Parse(value)).Blocks.FirstBlock).Inlines;
			}
			catch
			{
				return;
			}
			// The items are copied to an array first, so the source collection is not enumerated
			// while its items are moved into the TextBlock.
			Inline[] inlines = new Inline[inlineCollection.Count];
			inlineCollection.CopyTo(inlines, 0);
			textBlock.Inlines.Clear();
			for (int i = 0; i < inlines.Length; i++)
			{
				Inline item = inlines[i];
				textBlock.Inlines.Add(item);
			}
		}
	}
}
