// Stand-in for Fabulous.XamarinForms (0.5x), which NuGet does not serve: the attribute keys, the
// builders that create Xamarin.Forms controls and update them from a previous element, the
// converters and font size type that this program calls, and nothing else.
using System;
using System.Collections.Generic;
using static Fabulous.XamarinForms.InputTypes;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Fabulous.XamarinForms
{
    public static class ViewAttributes
    {
        public static readonly AttributeKey<Color> BackgroundColorAttribKey = new AttributeKey<Color>();
        public static readonly AttributeKey<bool> IsEnabledAttribKey = new AttributeKey<bool>();
        public static readonly AttributeKey<LayoutOptions> HorizontalOptionsAttribKey = new AttributeKey<LayoutOptions>();
        public static readonly AttributeKey<LayoutOptions> VerticalOptionsAttribKey = new AttributeKey<LayoutOptions>();
        public static readonly AttributeKey<string> TextAttribKey = new AttributeKey<string>();
        public static readonly AttributeKey<Color> TextColorAttribKey = new AttributeKey<Color>();
        public static readonly AttributeKey<FontSize.Value> FontSizeAttribKey = new AttributeKey<FontSize.Value>();
        public static readonly AttributeKey<FontAttributes> FontAttributesAttribKey = new AttributeKey<FontAttributes>();
        public static readonly AttributeKey<ViewElement> FormattedTextAttribKey = new AttributeKey<ViewElement>();
        public static readonly AttributeKey<ViewElement[]> SpansAttribKey = new AttributeKey<ViewElement[]>();
        public static readonly AttributeKey<FSharpFunc<Unit, Unit>> CommandAttribKey = new AttributeKey<FSharpFunc<Unit, Unit>>();
        public static readonly AttributeKey<int> ButtonCornerRadiusAttribKey = new AttributeKey<int>();
        public static readonly AttributeKey<string> PlaceholderAttribKey = new AttributeKey<string>();
        public static readonly AttributeKey<Keyboard> KeyboardAttribKey = new AttributeKey<Keyboard>();
        public static readonly AttributeKey<int> MaxLengthAttribKey = new AttributeKey<int>();
        public static readonly AttributeKey<EventHandler<TextChangedEventArgs>> TextChangedAttribKey = new AttributeKey<EventHandler<TextChangedEventArgs>>();
        public static readonly AttributeKey<string[]> PickerItemsSourceAttribKey = new AttributeKey<string[]>();
        public static readonly AttributeKey<int> SelectedIndexAttribKey = new AttributeKey<int>();
        public static readonly AttributeKey<string> TitleAttribKey = new AttributeKey<string>();
        public static readonly AttributeKey<EventHandler> SelectedIndexChangedAttribKey = new AttributeKey<EventHandler>();
        public static readonly AttributeKey<Tuple<double, double>> MinimumMaximumAttribKey = new AttributeKey<Tuple<double, double>>();
        public static readonly AttributeKey<double> SliderValueAttribKey = new AttributeKey<double>();
        public static readonly AttributeKey<Color> MinimumTrackColorAttribKey = new AttributeKey<Color>();
        public static readonly AttributeKey<Color> MaximumTrackColorAttribKey = new AttributeKey<Color>();
        public static readonly AttributeKey<Color> ThumbColorAttribKey = new AttributeKey<Color>();
        public static readonly AttributeKey<StackOrientation> StackLayoutOrientationAttribKey = new AttributeKey<StackOrientation>();
        public static readonly AttributeKey<ViewElement[]> ChildrenAttribKey = new AttributeKey<ViewElement[]>();
        public static readonly AttributeKey<ViewElement> ContentAttribKey = new AttributeKey<ViewElement>();
        public static readonly AttributeKey<ViewElement[]> ToolbarItemsAttribKey = new AttributeKey<ViewElement[]>();
        public static readonly AttributeKey<ViewElement[]> PagesAttribKey = new AttributeKey<ViewElement[]>();
    }

    public static class ViewBuilders
    {
        private static FSharpValueOption<T> Get<T>(FSharpValueOption<ViewElement> element, AttributeKey<T> key)
        {
            return element.IsSome ? element.Value.TryGetAttribute(key) : FSharpValueOption<T>.None;
        }

        private static T Or<T>(FSharpValueOption<T> value, T absent)
        {
            return value.IsSome ? value.Value : absent;
        }

        private static Command ToCommand(FSharpFunc<Unit, Unit> f)
        {
            return f == null ? null : new Command(() => f.Invoke(null));
        }

        /// <summary>Sets the attribute when curr's value differs from prev's; resets it when curr drops it.</summary>
        private static void Set<T>(FSharpValueOption<ViewElement> prev, ViewElement curr, AttributeKey<T> key, Action<T> set, T reset = default)
        {
            FSharpValueOption<T> p = Get(prev, key);
            FSharpValueOption<T> c = curr.TryGetAttribute(key);
            if (c.IsSome && (p.IsNone || !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(p.Value, c.Value)))
                set(c.Value);
            else if (c.IsNone && p.IsSome)
                set(reset);
        }

        /// <summary>Creates the control of curr, or updates target in place when prev made it with the same type.</summary>
        private static object Child(ViewElement prev, ViewElement curr, object target)
        {
            if (curr == null)
                return null;
            if (prev != null && target != null && prev.TargetType == curr.TargetType)
                curr.UpdateIncremental(prev, target);
            else
                target = curr.Create();
            curr.UpdateAttachedProperties(prev == null ? FSharpValueOption<ViewElement>.None : FSharpValueOption<ViewElement>.Some(prev), target);
            return target;
        }

        private static void Children<T>(FSharpValueOption<ViewElement> prev, ViewElement curr, AttributeKey<ViewElement[]> key, IList<T> target)
        {
            ViewElement[] p = Or(Get(prev, key), Array.Empty<ViewElement>());
            ViewElement[] c = Or(curr.TryGetAttribute(key), Array.Empty<ViewElement>());
            for (int i = 0; i < c.Length; i++)
            {
                bool exists = i < target.Count && i < p.Length;
                T child = (T)Child(exists ? p[i] : null, c[i], exists ? (object)target[i] : null);
                if (i >= target.Count)
                    target.Add(child);
                else if (!ReferenceEquals(target[i], child))
                    target[i] = child;
            }
            while (target.Count > c.Length)
                target.RemoveAt(target.Count - 1);
        }

        private static void Content(FSharpValueOption<ViewElement> prev, ViewElement curr, AttributeKey<ViewElement> key, object target, Action<object> set)
        {
            object content = Child(Or(Get(prev, key), null), Or(curr.TryGetAttribute(key), null), target);
            if (!ReferenceEquals(content, target))
                set(content);
        }

        private static void Handler<T>(FSharpValueOption<ViewElement> element, AttributeKey<T> key, Action<T> change)
        {
            FSharpValueOption<T> handler = Get(element, key);
            if (handler.IsSome)
                change(handler.Value);
        }

        private static void UpdateVisualElement(FSharpValueOption<ViewElement> prev, ViewElement curr, VisualElement target)
        {
            Set(prev, curr, ViewAttributes.BackgroundColorAttribKey, v => target.BackgroundColor = v, Color.Default);
            Set(prev, curr, ViewAttributes.IsEnabledAttribKey, v => target.IsEnabled = v, true);
        }

        private static void UpdateView(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.View target)
        {
            UpdateVisualElement(prev, curr, target);
            Set(prev, curr, ViewAttributes.HorizontalOptionsAttribKey, v => target.HorizontalOptions = v, LayoutOptions.Fill);
            Set(prev, curr, ViewAttributes.VerticalOptionsAttribKey, v => target.VerticalOptions = v, LayoutOptions.Fill);
        }

        private static void UpdateFont(FSharpValueOption<ViewElement> prev, ViewElement curr, Action<double> size, Action<FontAttributes> attributes)
        {
            Set(prev, curr, ViewAttributes.FontSizeAttribKey, v => { if (v != null) size(v.item); });
            Set(prev, curr, ViewAttributes.FontAttributesAttribKey, attributes, FontAttributes.None);
        }

        public static BoxView CreateBoxView() => new BoxView();

        public static Button CreateButton() => new Button();

        public static CheckBox CreateCheckBox() => new CheckBox();

        public static DatePicker CreateDatePicker() => new DatePicker();

        public static Image CreateImage() => new Image();

        public static void UpdateBoxView(FSharpValueOption<ViewElement> prev, ViewElement curr, BoxView target) => UpdateView(prev, curr, target);

        public static void UpdateCheckBox(FSharpValueOption<ViewElement> prev, ViewElement curr, CheckBox target) => UpdateView(prev, curr, target);

        public static void UpdateDatePicker(FSharpValueOption<ViewElement> prev, ViewElement curr, DatePicker target) => UpdateView(prev, curr, target);

        public static void UpdateImage(FSharpValueOption<ViewElement> prev, ViewElement curr, Image target) => UpdateView(prev, curr, target);

        public static void UpdateActivityIndicator(FSharpValueOption<ViewElement> prev, ViewElement curr, ActivityIndicator target) => UpdateView(prev, curr, target);

        public static void UpdateLabel(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
        {
            UpdateView(prev, curr, target);
            Set(prev, curr, ViewAttributes.TextAttribKey, v => target.Text = v);
            Set(prev, curr, ViewAttributes.TextColorAttribKey, v => target.TextColor = v, Color.Default);
            UpdateFont(prev, curr, v => target.FontSize = v, v => target.FontAttributes = v);
            Content(prev, curr, ViewAttributes.FormattedTextAttribKey, target.FormattedText, v => target.FormattedText = (FormattedString)v);
        }

        public static void UpdateFormattedString(FSharpValueOption<ViewElement> prev, ViewElement curr, FormattedString target)
        {
            Children(prev, curr, ViewAttributes.SpansAttribKey, target.Spans);
        }

        public static void UpdateSpan(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target)
        {
            Set(prev, curr, ViewAttributes.TextAttribKey, v => target.Text = v);
            Set(prev, curr, ViewAttributes.TextColorAttribKey, v => target.TextColor = v, Color.Default);
            Set(prev, curr, ViewAttributes.BackgroundColorAttribKey, v => target.BackgroundColor = v, Color.Default);
            UpdateFont(prev, curr, v => target.FontSize = v, v => target.FontAttributes = v);
        }

        public static void UpdateButton(FSharpValueOption<ViewElement> prev, ViewElement curr, Button target)
        {
            UpdateView(prev, curr, target);
            Set(prev, curr, ViewAttributes.TextAttribKey, v => target.Text = v);
            Set(prev, curr, ViewAttributes.TextColorAttribKey, v => target.TextColor = v, Color.Default);
            Set(prev, curr, ViewAttributes.ButtonCornerRadiusAttribKey, v => target.CornerRadius = v, -1);
            Set(prev, curr, ViewAttributes.CommandAttribKey, v => target.Command = ToCommand(v));
        }

        public static void UpdateEntry(FSharpValueOption<ViewElement> prev, ViewElement curr, Entry target)
        {
            Handler(prev, ViewAttributes.TextChangedAttribKey, h => target.TextChanged -= h);
            UpdateView(prev, curr, target);
            Set(prev, curr, ViewAttributes.TextAttribKey, v => target.Text = v);
            Set(prev, curr, ViewAttributes.PlaceholderAttribKey, v => target.Placeholder = v);
            Set(prev, curr, ViewAttributes.KeyboardAttribKey, v => target.Keyboard = v, Keyboard.Default);
            Set(prev, curr, ViewAttributes.MaxLengthAttribKey, v => target.MaxLength = v, int.MaxValue);
            Handler(FSharpValueOption<ViewElement>.Some(curr), ViewAttributes.TextChangedAttribKey, h => target.TextChanged += h);
        }

        public static void UpdatePicker(FSharpValueOption<ViewElement> prev, ViewElement curr, Picker target)
        {
            Handler(prev, ViewAttributes.SelectedIndexChangedAttribKey, h => target.SelectedIndexChanged -= h);
            UpdateView(prev, curr, target);
            Set(prev, curr, ViewAttributes.TitleAttribKey, v => target.Title = v);
            Set(prev, curr, ViewAttributes.FontAttributesAttribKey, v => target.FontAttributes = v, FontAttributes.None);
            // Setting the items clears the selection, so the index is then set again whatever prev held.
            bool itemsSet = false;
            Set(prev, curr, ViewAttributes.PickerItemsSourceAttribKey, v => { target.ItemsSource = v; itemsSet = true; });
            Set(itemsSet ? FSharpValueOption<ViewElement>.None : prev, curr, ViewAttributes.SelectedIndexAttribKey, v => target.SelectedIndex = v, -1);
            Handler(FSharpValueOption<ViewElement>.Some(curr), ViewAttributes.SelectedIndexChangedAttribKey, h => target.SelectedIndexChanged += h);
        }

        public static void UpdateSlider(FSharpValueOption<ViewElement> prev, ViewElement curr, Slider target)
        {
            UpdateView(prev, curr, target);
            // Xamarin.Forms refuses a minimum at or above the maximum, so the bound that would cross
            // the other is set second.
            Set(prev, curr, ViewAttributes.MinimumMaximumAttribKey, v =>
            {
                if (v.Item1 >= target.Maximum) { target.Maximum = v.Item2; target.Minimum = v.Item1; }
                else { target.Minimum = v.Item1; target.Maximum = v.Item2; }
            });
            Set(prev, curr, ViewAttributes.SliderValueAttribKey, v => target.Value = v);
            Set(prev, curr, ViewAttributes.MinimumTrackColorAttribKey, v => target.MinimumTrackColor = v, Color.Default);
            Set(prev, curr, ViewAttributes.MaximumTrackColorAttribKey, v => target.MaximumTrackColor = v, Color.Default);
            Set(prev, curr, ViewAttributes.ThumbColorAttribKey, v => target.ThumbColor = v, Color.Default);
        }

        public static void UpdateStackLayout(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
        {
            UpdateView(prev, curr, target);
            Set(prev, curr, ViewAttributes.StackLayoutOrientationAttribKey, v => target.Orientation = v, StackOrientation.Vertical);
            Children(prev, curr, ViewAttributes.ChildrenAttribKey, target.Children);
        }

        public static void UpdateScrollView(FSharpValueOption<ViewElement> prev, ViewElement curr, ScrollView target)
        {
            UpdateView(prev, curr, target);
            Content(prev, curr, ViewAttributes.ContentAttribKey, target.Content, v => target.Content = (Xamarin.Forms.View)v);
        }

        public static void UpdateContentPage(FSharpValueOption<ViewElement> prev, ViewElement curr, ContentPage target)
        {
            UpdateVisualElement(prev, curr, target);
            Set(prev, curr, ViewAttributes.TitleAttribKey, v => target.Title = v);
            Children(prev, curr, ViewAttributes.ToolbarItemsAttribKey, target.ToolbarItems);
            Content(prev, curr, ViewAttributes.ContentAttribKey, target.Content, v => target.Content = (Xamarin.Forms.View)v);
        }

        public static void UpdateToolbarItem(FSharpValueOption<ViewElement> prev, ViewElement curr, ToolbarItem target)
        {
            Set(prev, curr, ViewAttributes.TextAttribKey, v => target.Text = v);
            Set(prev, curr, ViewAttributes.CommandAttribKey, v => target.Command = ToCommand(v));
        }

        /// <summary>Keeps the pages of the navigation stack in line with the Pages attribute.</summary>
        public static void UpdateNavigationPage(FSharpValueOption<ViewElement> prev, ViewElement curr, NavigationPage target)
        {
            ViewElement[] p = Or(Get(prev, ViewAttributes.PagesAttribKey), Array.Empty<ViewElement>());
            ViewElement[] c = Or(curr.TryGetAttribute(ViewAttributes.PagesAttribKey), Array.Empty<ViewElement>());
            for (int i = 0; i < c.Length; i++)
            {
                IReadOnlyList<Page> stack = target.Navigation.NavigationStack;
                bool exists = i < stack.Count && i < p.Length;
                Page page = (Page)Child(exists ? p[i] : null, c[i], exists ? stack[i] : null);
                if (i >= stack.Count)
                    target.PushAsync(page, false);
                else if (!ReferenceEquals(stack[i], page))
                {
                    Page old = stack[i];
                    target.Navigation.InsertPageBefore(page, old);
                    target.Navigation.RemovePage(old);
                }
            }
            while (target.Navigation.NavigationStack.Count > Math.Max(c.Length, 1))
                target.PopAsync(false);
        }

        /// <summary>
        /// This and the six updaters below it have empty bodies, so no attached property that a
        /// parent sets on a button, box view, check box, date picker, image, activity indicator or
        /// navigation page (a Grid row, for one) reaches the control. In Fabulous these updaters
        /// apply such properties.
        /// </summary>
        public static void UpdateButtonAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }

        public static void UpdateBoxViewAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }

        public static void UpdateCheckBoxAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }

        public static void UpdateDatePickerAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }

        public static void UpdateImageAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }

        public static void UpdateActivityIndicatorAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }

        public static void UpdateNavigationPageAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) { }
    }

    public static class ViewConverters
    {
        /// <summary>Reports the picker's selected index with its item, None when nothing is selected.</summary>
        public static EventHandler makePickerSelectedIndexChangedEventHandler(FSharpFunc<Tuple<int, FSharpOption<string>>, Unit> f)
        {
            return (sender, args) =>
            {
                Picker picker = (Picker)sender;
                int index = picker.SelectedIndex;
                f.Invoke(Tuple.Create(index, index < 0 ? FSharpOption<string>.None : FSharpOption<string>.Some(picker.Items[index])));
            };
        }
    }

    public class CustomContentPage : ContentPage
    {
    }

    /// <summary>The module of view helpers; this program builds its elements directly.</summary>
    public static class View
    {
    }
}

namespace Fabulous.XamarinForms
{
    public static class InputTypes
    {
        public static class FontSize
        {
            public sealed class Value
            {
                internal readonly double item;

                private Value(double item)
                {
                    this.item = item;
                }

                public static Value NewSize(double item) => new Value(item);
            }
        }
    }
}
