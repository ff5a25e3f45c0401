/*
 * Defines the function objects from which AppModule's view tree is built. Each control kind gets
 * up to three of them: a factory that makes a new Xamarin.Forms control, an updater that passes
 * the previous and current ViewElement with that control to the matching ViewBuilders.Update
 * method, and a keyed updater that takes an extra int key. Most keyed updaters here ignore every
 * argument; the navigation page's forwards to ViewBuilders.UpdateNavigationPageAttachedProperties.
 * Three classes capture a dispatch function and turn a call or a picker selection into a Msg. No
 * class keeps state beyond its captured dispatch, so none depends on any call order.
 */
using System;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Updater for a ScrollView. prev is a value option holding the element last applied, or
        /// nothing when there is none to compare with, and curr is the description to apply now.
        /// Any comparison between them happens inside ViewBuilders.UpdateScrollView, not in this
        /// class.
        /// </summary>
        [Serializable]
        internal sealed class ScrollViewUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, ScrollView, Unit>
        {
            /// <summary>
            /// Has no fields, so all instances behave the same and one instance can serve any
            /// number of updates.
            /// </summary>
            internal ScrollViewUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, ScrollView target)
            {
                ViewBuilders.UpdateScrollView(prev, curr, target);
                // F# represents its single Unit value as null, so null here is the normal unit
                // result, not a missing value or an error.
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the scroll view. It reads none of its four arguments and changes
        /// nothing on target.
        /// </summary>
        [Serializable]
        internal sealed class ScrollViewKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal ScrollViewKeyedNoOp()
            {
            }

            /// <summary>
            /// The key, prev, curr and target values are all ignored, so any key, including one out
            /// of range, gives the same empty result.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Unit carries no data, so every call is alike and builds a new CustomContentPage; two
        /// calls never return the same instance.
        /// </summary>
        [Serializable]
        internal sealed class CustomContentPageFactory : FSharpFunc<Unit, CustomContentPage>
        {
            internal CustomContentPageFactory()
            {
            }

            public override CustomContentPage Invoke(Unit unitVar)
            {
                return new CustomContentPage();
            }
        }

        /// <summary>
        /// The target is typed as CustomContentPage while the work goes to
        /// ViewBuilders.UpdateContentPage, so the page that reaches this updater must be of the
        /// type CustomContentPageFactory builds.
        /// </summary>
        [Serializable]
        internal sealed class ContentPageUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, CustomContentPage, Unit>
        {
            internal ContentPageUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, CustomContentPage target)
            {
                ViewBuilders.UpdateContentPage(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the content page; it returns at once and leaves the page untouched.
        /// </summary>
        [Serializable]
        internal sealed class ContentPageKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal ContentPageKeyedNoOp()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a ToolbarItem whose properties stay at their defaults until ToolbarItemUpdater
        /// applies a ViewElement to it.
        /// </summary>
        [Serializable]
        internal sealed class ToolbarItemFactory : FSharpFunc<Unit, ToolbarItem>
        {
            internal ToolbarItemFactory()
            {
            }

            public override ToolbarItem Invoke(Unit unitVar)
            {
                return new ToolbarItem();
            }
        }

        /// <summary>
        /// Updater for a ToolbarItem; the toolbar item's settings come only from curr, as applied
        /// by ViewBuilders.UpdateToolbarItem.
        /// </summary>
        [Serializable]
        internal sealed class ToolbarItemUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, ToolbarItem, Unit>
        {
            internal ToolbarItemUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, ToolbarItem target)
            {
                ViewBuilders.UpdateToolbarItem(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the toolbar item; all arguments are unused and nothing happens.
        /// </summary>
        [Serializable]
        internal sealed class ToolbarItemKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal ToolbarItemKeyedNoOp()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Parameterless action that asks for the About root page. It changes nothing itself: the
        /// switch happens only when the Msg it sends is handled elsewhere.
        /// </summary>
        [Serializable]
        internal sealed class AboutPageNavigator : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Dispatch function captured at construction. The field is public and writable, so
            /// assigning it later redirects every message this action sends afterwards.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            internal AboutPageNavigator(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                // The value dispatch returns is passed straight back, so the caller gets exactly
                // the Unit result dispatch produced.
                return dispatch.Invoke(Msg.NewSetRootPageKind(RootPageKind.About));
            }
        }

        /// <summary>
        /// Behaves the same as ToolbarItemFactory: each call returns a new, unconfigured
        /// ToolbarItem.
        /// </summary>
        [Serializable]
        internal sealed class ToolbarItemFactory2 : FSharpFunc<Unit, ToolbarItem>
        {
            internal ToolbarItemFactory2()
            {
            }

            public override ToolbarItem Invoke(Unit unitVar)
            {
                return new ToolbarItem();
            }
        }

        /// <summary>
        /// Same body as ToolbarItemUpdater; both forward to ViewBuilders.UpdateToolbarItem with
        /// unchanged arguments.
        /// </summary>
        [Serializable]
        internal sealed class ToolbarItemUpdater2 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, ToolbarItem, Unit>
        {
            internal ToolbarItemUpdater2()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, ToolbarItem target)
            {
                ViewBuilders.UpdateToolbarItem(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the second toolbar item; it does nothing with its arguments.
        /// </summary>
        [Serializable]
        internal sealed class ToolbarItemKeyedNoOp2 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal ToolbarItemKeyedNoOp2()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Each call returns a new NavigationPage with no pages pushed; what it shows comes only
        /// from NavigationPageUpdater.
        /// </summary>
        [Serializable]
        internal sealed class NavigationPageFactory : FSharpFunc<Unit, NavigationPage>
        {
            internal NavigationPageFactory()
            {
            }

            public override NavigationPage Invoke(Unit unitVar)
            {
                return new NavigationPage();
            }
        }

        /// <summary>
        /// Updater for a NavigationPage, forwarding prev, curr and target unchanged to
        /// ViewBuilders.UpdateNavigationPage.
        /// </summary>
        [Serializable]
        internal sealed class NavigationPageUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, NavigationPage, Unit>
        {
            internal NavigationPageUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, NavigationPage target)
            {
                ViewBuilders.UpdateNavigationPage(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// The only keyed updater here that does work. It passes key together with prev, curr and
        /// target to ViewBuilders.UpdateNavigationPageAttachedProperties, and target is typed as
        /// object so the signature matches every other keyed updater.
        /// </summary>
        [Serializable]
        internal sealed class NavigationPageAttachedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal NavigationPageAttachedUpdater()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                ViewBuilders.UpdateNavigationPageAttachedProperties(key, prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Parameterless action that sends Msg.NewSetRootPageKind(RootPageKind.Info) through its
        /// captured dispatch. It mirrors AboutPageNavigator and differs only in the RootPageKind it
        /// sends.
        /// </summary>
        [Serializable]
        internal sealed class InfoPageNavigator : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Set once by the constructor; being public and writable, it can be replaced, and
            /// later calls then use the new function.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            internal InfoPageNavigator(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                return dispatch.Invoke(Msg.NewSetRootPageKind(RootPageKind.Info));
            }
        }

        /// <summary>
        /// Returns a new Button on every call; nothing about it is set until ButtonUpdater2 runs.
        /// </summary>
        [Serializable]
        internal sealed class ButtonFactory2 : FSharpFunc<Unit, Button>
        {
            internal ButtonFactory2()
            {
            }

            public override Button Invoke(Unit unitVar)
            {
                return new Button();
            }
        }

        /// <summary>
        /// Updater for a Button, forwarding to ViewBuilders.UpdateButton. Any click handling the
        /// Button gets comes from curr through that call, not from this class.
        /// </summary>
        [Serializable]
        internal sealed class ButtonUpdater2 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Button, Unit>
        {
            internal ButtonUpdater2()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Button target)
            {
                ViewBuilders.UpdateButton(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the button; it ignores its arguments and returns the unit result.
        /// </summary>
        [Serializable]
        internal sealed class ButtonKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal ButtonKeyedNoOp()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new Label with default text and style on every call.
        /// </summary>
        [Serializable]
        internal sealed class LabelFactory2 : FSharpFunc<Unit, Label>
        {
            internal LabelFactory2()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        /// <summary>
        /// Updater for a Label; the label's text and look are whatever curr describes when
        /// ViewBuilders.UpdateLabel applies it.
        /// </summary>
        [Serializable]
        internal sealed class LabelUpdater2 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal LabelUpdater2()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the label; nothing is done with key, prev, curr or target.
        /// </summary>
        [Serializable]
        internal sealed class LabelKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal LabelKeyedNoOp()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Handles picker selection: the tuple arrives as the selected index and an optional text,
        /// and a GliderSelected message is sent through dispatch. Example: the tuple (2, Some text)
        /// dispatches GliderSelected with the IxbevoGlider member whose numeric value is 2,
        /// whatever the text says.
        /// </summary>
        [Serializable]
        internal sealed class GliderSelectedHandler : FSharpFunc<Tuple<int, FSharpOption<string>>, Unit>
        {
            /// <summary>
            /// Captured dispatch for selection messages; public and writable like the navigators'
            /// fields.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            internal GliderSelectedHandler(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(Tuple<int, FSharpOption<string>> tupledArg)
            {
                int selectedIndex = tupledArg.Item1;
                // The picker index is cast straight to IxbevoGlider, so the picker's item order must
                // match the enum's numeric order; reordering either list selects the wrong glider
                // type. Only Item1 is used, and an index outside the enum range still casts
                // without error.
                return dispatch.Invoke(Msg.NewGliderSelected((IxbevoGlider)selectedIndex));
            }
        }

        /// <summary>
        /// Builds an empty Picker with no items and no selection; both come only from what
        /// GliderPickerUpdater applies.
        /// </summary>
        [Serializable]
        internal sealed class GliderPickerFactory : FSharpFunc<Unit, Picker>
        {
            internal GliderPickerFactory()
            {
            }

            public override Picker Invoke(Unit unitVar)
            {
                return new Picker();
            }
        }

        /// <summary>
        /// Updater for the glider picker, forwarding to ViewBuilders.UpdatePicker. The index
        /// GliderSelectedHandler receives is a position in the picker's items as set through this
        /// call.
        /// </summary>
        [Serializable]
        internal sealed class GliderPickerUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Picker, Unit>
        {
            internal GliderPickerUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Picker target)
            {
                ViewBuilders.UpdatePicker(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Whatever its name suggests, this keyed updater wires nothing: it returns at once.
        /// Selection is reported through GliderSelectedHandler, a separate object.
        /// </summary>
        [Serializable]
        internal sealed class GliderPickerEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal GliderPickerEvents()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new default Label on every call, like the other label factories here.
        /// </summary>
        [Serializable]
        internal sealed class EmptyMassLabelFactory : FSharpFunc<Unit, Label>
        {
            internal EmptyMassLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        /// <summary>
        /// Forwards to ViewBuilders.UpdateLabel; the text shown comes only from curr.
        /// </summary>
        [Serializable]
        internal sealed class EmptyMassLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal EmptyMassLabelUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for this label; despite the name it attaches no handlers and changes
        /// nothing.
        /// </summary>
        [Serializable]
        internal sealed class EmptyMassLabelEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal EmptyMassLabelEvents()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a new default Label per call; its content is set later by
        /// CockpitLoadLabelUpdater.
        /// </summary>
        [Serializable]
        internal sealed class CockpitLoadLabelFactory : FSharpFunc<Unit, Label>
        {
            internal CockpitLoadLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        /// <summary>
        /// Updater for this label, forwarding prev, curr and target unchanged to
        /// ViewBuilders.UpdateLabel.
        /// </summary>
        [Serializable]
        internal sealed class CockpitLoadLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal CockpitLoadLabelUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater that reads no argument and does nothing.
        /// </summary>
        [Serializable]
        internal sealed class CockpitLoadLabelEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal CockpitLoadLabelEvents()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Another Label factory with the same behavior: a new default Label per call.
        /// </summary>
        [Serializable]
        internal sealed class LabelFactory4 : FSharpFunc<Unit, Label>
        {
            internal LabelFactory4()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        /// <summary>
        /// Forwards to ViewBuilders.UpdateLabel exactly as the other label updaters do.
        /// </summary>
        [Serializable]
        internal sealed class LabelUpdater4 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal LabelUpdater4()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for this label; it has no effect.
        /// </summary>
        [Serializable]
        internal sealed class LabelKeyedNoOp4 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal LabelKeyedNoOp4()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds an empty StackLayout with no children; its children and layout come only from
        /// CockpitRowUpdater.
        /// </summary>
        [Serializable]
        internal sealed class CockpitRowFactory : FSharpFunc<Unit, StackLayout>
        {
            internal CockpitRowFactory()
            {
            }

            public override StackLayout Invoke(Unit unitVar)
            {
                return new StackLayout();
            }
        }

        /// <summary>
        /// Updater for this row, forwarding to ViewBuilders.UpdateStackLayout; the layout's
        /// children are taken from curr in that call.
        /// </summary>
        [Serializable]
        internal sealed class CockpitRowUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            internal CockpitRowUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the row; no child of the StackLayout gets any keyed update from here.
        /// </summary>
        [Serializable]
        internal sealed class CockpitRowEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal CockpitRowEvents()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new, empty StackLayout per call, like CockpitRowFactory.
        /// </summary>
        [Serializable]
        internal sealed class FrontSeatRowFactory : FSharpFunc<Unit, StackLayout>
        {
            internal FrontSeatRowFactory()
            {
            }

            public override StackLayout Invoke(Unit unitVar)
            {
                return new StackLayout();
            }
        }

        /// <summary>
        /// Updater for this row; same forwarding to ViewBuilders.UpdateStackLayout as the cockpit
        /// row's.
        /// </summary>
        [Serializable]
        internal sealed class FrontSeatRowUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            internal FrontSeatRowUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the row; it ignores key and target and returns the unit result.
        /// </summary>
        [Serializable]
        internal sealed class FrontSeatRowEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal FrontSeatRowEvents()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates the layout that holds the rear seat entry row.
        /// </summary>
        [Serializable]
        internal sealed class RearSeatRowFactory : FSharpFunc<Unit, StackLayout>
        {
            internal RearSeatRowFactory()
            {
            }

            /// <summary>
            /// A new StackLayout per call, starting empty until RearSeatRowUpdater fills it.
            /// </summary>
            public override StackLayout Invoke(Unit unitVar)
            {
                return new StackLayout();
            }
        }

        /// <summary>
        /// Updater for the rear seat row, with the same body as the cockpit and front seat row
        /// updaters: all three call ViewBuilders.UpdateStackLayout with unchanged arguments.
        /// </summary>
        [Serializable]
        internal sealed class RearSeatRowUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            internal RearSeatRowUpdater()
            {
            }

            /// <summary>
            /// Diffs the children of the rear seat row, so adding or removing a child element is
            /// reflected in the existing layout instead of rebuilding it.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }
    }
}
