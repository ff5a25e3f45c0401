/*
 * Adapts Xamarin.Forms controls to the F# function and option types that Fabulous uses. Each
 * nested static class groups helpers for one control. Created turns a callback typed to the
 * concrete control into one that takes object and casts its argument. The handler factories turn
 * F# functions into .NET EventHandler delegates that drop the sender and pass on only the event
 * args. CreateView, UpdateTarget and UpdateAttachedProperties hand their arguments unchanged to
 * ViewBuilders, so building and updating a control from a ViewElement happens there, and the
 * nested classes only pick the matching ViewBuilders method.
 */
using System;
using Fabulous;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Fabulous.XamarinForms
{
    internal static partial class Core
    {
        /// <summary>
        /// The members here set the pattern that the later control classes repeat with their own
        /// control type and ViewBuilders method.
        /// </summary>
        internal static class BoxView
        {
            /// <summary>
            /// The returned F# function casts its object argument to BoxView on each call, so a
            /// target of another type throws InvalidCastException when the function runs, not when
            /// Created is called; FuncConvert.FromAction makes the result return unit.
            /// </summary>
            internal static FSharpFunc<object, Unit> Created(FSharpFunc<Xamarin.Forms.BoxView, Unit> createdFunc)
            {
                return FuncConvert.FromAction<object>(target => createdFunc.Invoke((Xamarin.Forms.BoxView)target));
            }

            /// <summary>
            /// The sender is discarded and only the FocusEventArgs reach the F# function. Each call
            /// builds a new delegate around a new closure, so removing a handler with -= needs the
            /// very instance that was added, not the result of a second call.
            /// </summary>
            internal static EventHandler<FocusEventArgs> FocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            /// <summary>
            /// Same shape as FocusedHandler, used for the focus-lost event; the same rule about
            /// keeping the delegate instance for removal applies.
            /// </summary>
            internal static EventHandler<FocusEventArgs> UnfocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            /// <summary>
            /// No settings are applied here; the control comes back as ViewBuilders creates it.
            /// </summary>
            internal static Xamarin.Forms.BoxView CreateView()
            {
                return ViewBuilders.CreateBoxView();
            }

            /// <summary>
            /// prev is an F# value option, so a caller can pass ValueNone when there is no earlier
            /// element to compare against; curr and target are passed through as given.
            /// </summary>
            internal static void UpdateTarget(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.BoxView target)
            {
                ViewBuilders.UpdateBoxView(prev, curr, target);
            }

            /// <summary>
            /// target is typed object and is not cast here; key, prev, curr and target go to
            /// ViewBuilders unchanged.
            /// </summary>
            internal static void UpdateAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateBoxViewAttachedProperties(key, prev, curr, target);
            }
        }

        /// <summary>
        /// Repeats the BoxView members with Button as the cast and return type and the Button
        /// methods of ViewBuilders.
        /// </summary>
        internal static class Button
        {
            internal static FSharpFunc<object, Unit> Created(FSharpFunc<Xamarin.Forms.Button, Unit> createdFunc)
            {
                return FuncConvert.FromAction<object>(target => createdFunc.Invoke((Xamarin.Forms.Button)target));
            }

            internal static EventHandler<FocusEventArgs> FocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static EventHandler<FocusEventArgs> UnfocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static Xamarin.Forms.Button CreateView()
            {
                return ViewBuilders.CreateButton();
            }

            internal static void UpdateTarget(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.Button target)
            {
                ViewBuilders.UpdateButton(prev, curr, target);
            }

            internal static void UpdateAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateButtonAttachedProperties(key, prev, curr, target);
            }
        }

        /// <summary>
        /// Like Button, plus a factory for the checked-state event.
        /// </summary>
        internal static class CheckBox
        {
            internal static FSharpFunc<object, Unit> Created(FSharpFunc<Xamarin.Forms.CheckBox, Unit> createdFunc)
            {
                return FuncConvert.FromAction<object>(target => createdFunc.Invoke((Xamarin.Forms.CheckBox)target));
            }

            internal static EventHandler<FocusEventArgs> FocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static EventHandler<FocusEventArgs> UnfocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            /// <summary>
            /// Wraps CheckedChangedEventArgs the same way as the focus handlers, dropping the
            /// sender.
            /// </summary>
            internal static EventHandler<CheckedChangedEventArgs> CheckedChangedHandler(FSharpFunc<CheckedChangedEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static Xamarin.Forms.CheckBox CreateView()
            {
                return ViewBuilders.CreateCheckBox();
            }

            internal static void UpdateTarget(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.CheckBox target)
            {
                ViewBuilders.UpdateCheckBox(prev, curr, target);
            }

            internal static void UpdateAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateCheckBoxAttachedProperties(key, prev, curr, target);
            }
        }

        /// <summary>
        /// Like CheckBox, with a date event factory in place of the checked-state one.
        /// </summary>
        internal static class DatePicker
        {
            internal static FSharpFunc<object, Unit> Created(FSharpFunc<Xamarin.Forms.DatePicker, Unit> createdFunc)
            {
                return FuncConvert.FromAction<object>(target => createdFunc.Invoke((Xamarin.Forms.DatePicker)target));
            }

            internal static EventHandler<FocusEventArgs> FocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static EventHandler<FocusEventArgs> UnfocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            /// <summary>
            /// The event args type is DateChangedEventArgs, forwarded to the F# function without
            /// the sender.
            /// </summary>
            internal static EventHandler<DateChangedEventArgs> DateSelectedHandler(FSharpFunc<DateChangedEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static Xamarin.Forms.DatePicker CreateView()
            {
                return ViewBuilders.CreateDatePicker();
            }

            internal static void UpdateTarget(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.DatePicker target)
            {
                ViewBuilders.UpdateDatePicker(prev, curr, target);
            }

            internal static void UpdateAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateDatePickerAttachedProperties(key, prev, curr, target);
            }
        }

        /// <summary>
        /// Same members as BoxView, typed to Image and its ViewBuilders methods.
        /// </summary>
        internal static class Image
        {
            internal static FSharpFunc<object, Unit> Created(FSharpFunc<Xamarin.Forms.Image, Unit> createdFunc)
            {
                return FuncConvert.FromAction<object>(target => createdFunc.Invoke((Xamarin.Forms.Image)target));
            }

            internal static EventHandler<FocusEventArgs> FocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static EventHandler<FocusEventArgs> UnfocusedHandler(FSharpFunc<FocusEventArgs, Unit> v)
            {
                return (_sender, _args) => v.Invoke(_args);
            }

            internal static Xamarin.Forms.Image CreateView()
            {
                return ViewBuilders.CreateImage();
            }

            internal static void UpdateTarget(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.Image target)
            {
                ViewBuilders.UpdateImage(prev, curr, target);
            }

            internal static void UpdateAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateImageAttachedProperties(key, prev, curr, target);
            }
        }

        /// <summary>
        /// This class defines only the Created adapter for ImageButton, with the same cast-on-call
        /// rule as the others.
        /// </summary>
        internal static class ImageButton
        {
            internal static FSharpFunc<object, Unit> Created(FSharpFunc<Xamarin.Forms.ImageButton, Unit> createdFunc)
            {
                return FuncConvert.FromAction<object>(target => createdFunc.Invoke((Xamarin.Forms.ImageButton)target));
            }
        }

        /// <summary>
        /// This class defines only the two update forwarders for ActivityIndicator, with no Created
        /// adapter or event handler factories.
        /// </summary>
        internal static class ActivityIndicator
        {
            internal static void UpdateTarget(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.ActivityIndicator target)
            {
                ViewBuilders.UpdateActivityIndicator(prev, curr, target);
            }

            /// <summary>
            /// As with the other controls, the object target and the key go to ViewBuilders without
            /// any check or cast in this method.
            /// </summary>
            internal static void UpdateAttachedProperties(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateActivityIndicatorAttachedProperties(key, prev, curr, target);
            }
        }
    }
}
