/*
 * Supplies the small function objects that a Fabulous view tree uses to create and refresh
 * Xamarin.Forms controls. Each control type here gets three classes. A factory takes Unit and
 * returns a new control with default settings. An updater passes the optional previous
 * ViewElement, the current one and the live control to the matching ViewBuilders.Update method. An
 * attached-property updater takes an int key and either forwards to ViewBuilders or does nothing.
 * Two further classes capture the app's dispatch function and turn user actions into Msg values;
 * apart from that captured field, none of the classes holds state.
 */
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Sets nothing on the page it creates, so any title, content or styling has to come from
        /// an updater such as ContentPageUpdater1 applying the current ViewElement afterwards.
        /// </summary>
        internal sealed class ContentPageFactory1 : FSharpFunc<Unit, CustomContentPage>
        {
            public override CustomContentPage Invoke(Unit unitVar)
            {
                return new CustomContentPage();
            }
        }

        /// <summary>
        /// prev is a value option, absent when there is no earlier element; passing both prev and
        /// curr lets ViewBuilders.UpdateContentPage compare old and new attributes and write the
        /// result onto the existing target instead of building a new page.
        /// </summary>
        internal sealed class ContentPageUpdater1 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, CustomContentPage, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, CustomContentPage target)
            {
                ViewBuilders.UpdateContentPage(prev, curr, target);
                // Null is how F#'s unit value is represented in .NET, so this is the ordinary "no
                // result" return rather than a failure signal.
                return null;
            }
        }

        /// <summary>
        /// Matches the shape of an attached-property updater but ignores all four arguments and
        /// returns unit, leaving target untouched whatever key arrives.
        /// </summary>
        internal sealed class ContentPageAttachedNoOp1 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a bare NavigationPage with no pages pushed; its page stack and properties are
        /// left for the updater to fill in.
        /// </summary>
        internal sealed class NavigationPageFactory1 : FSharpFunc<Unit, NavigationPage>
        {
            public override NavigationPage Invoke(Unit unitVar)
            {
                return new NavigationPage();
            }
        }

        /// <summary>
        /// Delegates to ViewBuilders.UpdateNavigationPage with the same prev/curr/target contract
        /// as the content page updater, so diffing logic lives in one shared place.
        /// </summary>
        internal sealed class NavigationPageUpdater1 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, NavigationPage, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, NavigationPage target)
            {
                ViewBuilders.UpdateNavigationPage(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Unlike the no-op variants, this one forwards its arguments to the ViewBuilders helper
        /// for navigation-page attached properties.
        /// </summary>
        internal sealed class NavigationPageAttachedUpdater1 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                // key and target are passed through unchanged; target is typed object here, so any
                // cast to a concrete control happens inside
                // UpdateNavigationPageAttachedProperties, and the meaning of key is set there too.
                ViewBuilders.UpdateNavigationPageAttachedProperties(key, prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty StackLayout with default orientation and spacing until
        /// StackLayoutUpdater1 applies the element's attributes.
        /// </summary>
        internal sealed class StackLayoutFactory1 : FSharpFunc<Unit, StackLayout>
        {
            public override StackLayout Invoke(Unit unitVar)
            {
                return new StackLayout();
            }
        }

        internal sealed class StackLayoutUpdater1 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                // Children and layout options reach the live StackLayout only through this call,
                // since the factory sets none of them.
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores every argument, so no attached properties are applied to this layout.
        /// </summary>
        internal sealed class StackLayoutAttachedNoOp1 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Behaves exactly like ContentPageFactory1; it is a separate class, but it creates the
        /// same kind of default page.
        /// </summary>
        internal sealed class ContentPageFactory2 : FSharpFunc<Unit, CustomContentPage>
        {
            public override CustomContentPage Invoke(Unit unitVar)
            {
                return new CustomContentPage();
            }
        }

        /// <summary>
        /// Same delegation as ContentPageUpdater1: prev, curr and target go unchanged to
        /// ViewBuilders.UpdateContentPage.
        /// </summary>
        internal sealed class ContentPageUpdater22 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, CustomContentPage, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, CustomContentPage target)
            {
                ViewBuilders.UpdateContentPage(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Same no-op as ContentPageAttachedNoOp1; it returns unit without reading key, prev, curr
        /// or target.
        /// </summary>
        internal sealed class ContentPageAttachedNoOp2 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Produces a ToolbarItem with no text, icon or command; those come from
        /// ToolbarItemUpdater1.
        /// </summary>
        internal sealed class ToolbarItemFactory1 : FSharpFunc<Unit, ToolbarItem>
        {
            public override ToolbarItem Invoke(Unit unitVar)
            {
                return new ToolbarItem();
            }
        }

        internal sealed class ToolbarItemUpdater1 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, ToolbarItem, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, ToolbarItem target)
            {
                // Any command or text change on the toolbar item reaches the live control only
                // through this call.
                ViewBuilders.UpdateToolbarItem(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores its arguments, so toolbar items get no attached-property handling.
        /// </summary>
        internal sealed class ToolbarItemAttachedNoOp1 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Same behaviour as NavigationPageFactory1: a new NavigationPage with an empty stack.
        /// </summary>
        internal sealed class NavigationPageFactory22 : FSharpFunc<Unit, NavigationPage>
        {
            public override NavigationPage Invoke(Unit unitVar)
            {
                return new NavigationPage();
            }
        }

        internal sealed class NavigationPageUpdater22 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, NavigationPage, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, NavigationPage target)
            {
                // Identical to NavigationPageUpdater1 apart from the class name.
                ViewBuilders.UpdateNavigationPage(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Forwards to the same ViewBuilders attached-property helper as
        /// NavigationPageAttachedUpdater1, with key and target unchanged.
        /// </summary>
        internal sealed class NavigationPageAttachedUpdater22 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateNavigationPageAttachedProperties(key, prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Wraps a captured dispatch function as a Unit-to-Unit callback; each invocation sends one
        /// fixed message, which makes it fit a parameterless command such as a button press.
        /// </summary>
        internal sealed class DispatchCommand : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Public and writable, so reassigning it after construction redirects every later
            /// message; Invoke reads it at call time.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            internal DispatchCommand(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                // Ignores its Unit argument and builds a new SetRootPageKind message with
                // WeightAndBalance on every call; the result is whatever dispatch returns.
                return dispatch.Invoke(Msg.NewSetRootPageKind(RootPageKind.WeightAndBalance));
            }
        }

        /// <summary>
        /// Returns a Button with no text or command; a command built from DispatchCommand would
        /// only take effect once ButtonUpdater applies the element.
        /// </summary>
        internal sealed class ButtonFactory : FSharpFunc<Unit, Button>
        {
            public override Button Invoke(Unit unitVar)
            {
                return new Button();
            }
        }

        internal sealed class ButtonUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Button, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Button target)
            {
                // Diffs the previous and current button elements onto target through
                // ViewBuilders.UpdateButton.
                ViewBuilders.UpdateButton(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Despite its name, this updater does nothing: all arguments are ignored and unit is
        /// returned.
        /// </summary>
        internal sealed class ButtonAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates an empty Label; its text or formatted spans are assigned later by LabelUpdater.
        /// </summary>
        internal sealed class LabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        internal sealed class LabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                // Delegates to ViewBuilders.UpdateLabel, which receives prev as an optional value
                // so it can handle both the first render and later ones.
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// No-op attached updater for labels; it returns unit without reading its inputs.
        /// </summary>
        internal sealed class LabelAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns a picker selection, delivered as a pair of an index and an optional string, into a
        /// GliderInfoSelected message sent through the captured dispatch.
        /// </summary>
        internal sealed class PickerSelectionHandler : FSharpFunc<System.Tuple<int, FSharpOption<string>>, Unit>
        {
            /// <summary>
            /// Public and writable like DispatchCommand.dispatch; Invoke uses whatever value the
            /// field holds when a selection arrives.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            internal PickerSelectionHandler(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(System.Tuple<int, FSharpOption<string>> tupledArg)
            {
                // Only Item1 is read; the optional string in Item2 is ignored, so the message
                // depends on the position alone. For example, index 2 becomes (IxbevoGlider)2.
                int index = tupledArg.Item1;
                // The int-to-enum cast never checks the range. Picker items must therefore stay in
                // the same order as the IxbevoGlider members, or a selection will map to the
                // wrong glider or to an undefined value.
                return dispatch.Invoke(Msg.NewGliderInfoSelected((IxbevoGlider)index));
            }
        }

        /// <summary>
        /// Returns an empty Picker; its item list and selection come from PickerUpdater.
        /// </summary>
        internal sealed class PickerFactory : FSharpFunc<Unit, Picker>
        {
            public override Picker Invoke(Unit unitVar)
            {
                return new Picker();
            }
        }

        internal sealed class PickerUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Picker, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Picker target)
            {
                // Passes the previous and current picker elements to ViewBuilders.UpdatePicker,
                // which writes the changes onto the live control.
                ViewBuilders.UpdatePicker(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores all arguments, so pickers get no attached-property handling.
        /// </summary>
        internal sealed class PickerAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a default Span; this factory is identical to the other four Span factories
        /// below, which differ only in class name.
        /// </summary>
        internal sealed class LimitsHeadingSpanFactory : FSharpFunc<Unit, Span>
        {
            public override Span Invoke(Unit unitVar)
            {
                return new Span();
            }
        }

        internal sealed class LimitsHeadingSpanUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target)
            {
                // All five Span updaters make this same ViewBuilders.UpdateSpan call, so text and
                // formatting differences come from curr, not from the class used.
                ViewBuilders.UpdateSpan(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Returns unit without reading any argument.
        /// </summary>
        internal sealed class LimitsHeadingSpanAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Same as LimitsHeadingSpanFactory: a new default Span.
        /// </summary>
        internal sealed class LimitsDetailSpanFactory : FSharpFunc<Unit, Span>
        {
            public override Span Invoke(Unit unitVar)
            {
                return new Span();
            }
        }

        internal sealed class LimitsDetailSpanUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target)
            {
                // Applies the current span element to target through the shared UpdateSpan helper.
                ViewBuilders.UpdateSpan(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores its arguments, so no attached properties are applied to this span.
        /// </summary>
        internal sealed class LimitsDetailSpanAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a default Span, identical in behaviour to the other Span factories.
        /// </summary>
        internal sealed class PerformanceHeadingSpanFactory : FSharpFunc<Unit, Span>
        {
            public override Span Invoke(Unit unitVar)
            {
                return new Span();
            }
        }

        internal sealed class PerformanceHeadingSpanUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target)
            {
                // Same UpdateSpan delegation as the other span updaters.
                ViewBuilders.UpdateSpan(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Does nothing and returns unit.
        /// </summary>
        internal sealed class PerformanceHeadingSpanAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new Span with default text and formatting.
        /// </summary>
        internal sealed class PerformanceDetailSpanFactory : FSharpFunc<Unit, Span>
        {
            public override Span Invoke(Unit unitVar)
            {
                return new Span();
            }
        }

        internal sealed class PerformanceDetailSpanUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target)
            {
                // The span's text and style reach target only through this UpdateSpan call.
                ViewBuilders.UpdateSpan(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores key, prev, curr and target.
        /// </summary>
        internal sealed class PerformanceDetailSpanAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a default Span; the heading label it shows depends entirely on the element later
        /// applied.
        /// </summary>
        internal sealed class OtherHeadingSpanFactory : FSharpFunc<Unit, Span>
        {
            public override Span Invoke(Unit unitVar)
            {
                return new Span();
            }
        }

        internal sealed class OtherHeadingSpanUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target)
            {
                // Same shared UpdateSpan call used by every span updater in this file.
                ViewBuilders.UpdateSpan(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores all four arguments and returns unit without changing target.
        /// </summary>
        internal sealed class OtherHeadingSpanAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }
    }
}
