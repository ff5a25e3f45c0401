// Stand-in for the Android device: not to be had here. It starts the activity marked MainLauncher as Android would,
// prints the current page of Application.Current as text, and runs the commands read from standard input:
// type N TEXT, pick N I, tap N, toolbar N; end of input or quit ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;

namespace Android.App
{
	public static class Phone
	{
		static readonly (Color Color, string Name)[] ColorNames =
		{
			(Color.Red, "Red"), (Color.Orange, "Orange"), (Color.Green, "Green"), (Color.White, "White"),
			(Color.Black, "Black"), (Color.Gray, "Gray"), (Color.Yellow, "Yellow"),
		};

		public static void Main()
		{
			Start();
			Console.Write(Screen());
			string line;
			while ((line = Console.ReadLine()) != null && line != "quit")
				Console.Write(Run(line));
		}

		// Creates the activity marked MainLauncher and calls OnCreate(null), as Android does on a cold start.
		public static Activity Start()
		{
			// Single throws unless exactly one activity type in this assembly is marked
			// MainLauncher, whereas Android can show an icon for each activity marked as a
			// launcher, so a second MainLauncher activity stops this device from starting at all.
			var type = typeof(Phone).Assembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			var activity = (Activity)Activator.CreateInstance(type);
			activity.PerformCreate(null);
			return activity;
		}

		public static string Screen()
		{
			var page = CurrentPage();
			var screen = new StringBuilder();
			screen.AppendLine(page?.Title);
			for (var i = 0; page != null && i < page.ToolbarItems.Count; i++)
				screen.AppendLine($"Toolbar[{i}]: {page.ToolbarItems[i].Text}");
			var counts = new Dictionary<string, int>();
			string Numbered(string kind)
			{
				counts.TryGetValue(kind, out var n);
				counts[kind] = n + 1;
				return $"{kind}[{n}]";
			}
			foreach (var (element, depth) in Elements())
			{
				var indent = new string(' ', 2 * depth);
				var text = element switch
				{
					Label l => l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text,
					Entry e => $"{Numbered("Entry")}: {e.Text} ({e.Placeholder})",
					Picker p => $"{Numbered("Picker")}: {p.Title}: {(p.SelectedIndex >= 0 ? p.Items[p.SelectedIndex] : "")}",
					Button b => $"{Numbered("Button")}: {b.Text}",
					Slider s => $"Slider: {Number(s.Value)} ({Number(s.Minimum)}..{Number(s.Maximum)})",
					_ => element.GetType().Name,
				};
				screen.Append(indent).Append(text?.Replace("\n", "\n" + indent));
				if (element is VisualElement v && !v.BackgroundColor.IsDefault)
					screen.Append($" [background {Name(v.BackgroundColor)}]");
				var textColor = element switch
				{
					Label l => l.TextColor,
					Entry e => e.TextColor,
					Picker p => p.TextColor,
					Button b => b.TextColor,
					_ => Color.Default,
				};
				if (!textColor.IsDefault)
					screen.Append($" [text {Name(textColor)}]");
				screen.AppendLine();
			}
			return screen.ToString();
		}

		// Runs one command and returns the screen after it, or one error line.
		public static string Run(string command)
		{
			var words = command.Split(' ', 3);
			var n = words.Length > 1 && int.TryParse(words[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : -1;
			switch (words[0])
			{
				case "type" when Nth<Entry>(n) is Entry entry:
					entry.Text = words.Length > 2 ? words[2] : "";
					break;
				case "pick" when Nth<Picker>(n) is Picker picker && words.Length > 2
					&& int.TryParse(words[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out var item)
					&& item >= -1 && item < picker.Items.Count:
					picker.SelectedIndex = item;
					break;
				case "tap" when Nth<Button>(n) is Button button:
					((IButtonController)button).SendClicked();
					break;
				case "toolbar" when CurrentPage()?.ToolbarItems.ElementAtOrDefault(n) is ToolbarItem toolbarItem:
					((IMenuItemController)toolbarItem).Activate();
					break;
				default:
					return $"cannot: {command}{Environment.NewLine}";
			}
			return Screen();
		}

		static Page CurrentPage()
		{
			var page = Application.Current?.MainPage;
			return page is NavigationPage navigation ? navigation.CurrentPage : page;
		}

		// The elements of the current page's content in tree order, with their depth.
		static IEnumerable<(Element Element, int Depth)> Elements() =>
			CurrentPage() is ContentPage { Content: View content } ? Walk(content, 0) : Enumerable.Empty<(Element, int)>();

		static IEnumerable<(Element, int)> Walk(Element element, int depth)
		{
			yield return (element, depth);
			var children = element switch
			{
				ScrollView s => new Element[] { s.Content },
				Layout l => ((IElementController)l).LogicalChildren,
				_ => Enumerable.Empty<Element>(),
			};
			foreach (var child in children.Where(c => c != null))
				foreach (var x in Walk(child, depth + 1))
					yield return x;
		}

		static T Nth<T>(int n) where T : Element => Elements().Select(x => x.Element).OfType<T>().ElementAtOrDefault(n);

		static string Number(double value) => value.ToString(CultureInfo.InvariantCulture);

		static string Name(Color color) => ColorNames.FirstOrDefault(c => c.Color == color).Name ?? color.ToHex();
	}
}
