/*
 * Holds the small function objects the weight-and-balance screen hands to Fabulous to build and
 * update Xamarin.Forms controls and to send messages back. There are four kinds: factories that
 * construct a blank Picker, Label, Button or Span; updaters that pass the previous ViewElement,
 * the current ViewElement and the live control to the matching ViewBuilders.Update method; keyed
 * handlers that ignore their arguments; and dispatchers that turn a user action into a Msg. A
 * factory yields a default control, and its updater is what applies the attributes held in a
 * ViewElement. Dispatchers keep only the dispatch function captured at construction, so a message
 * goes out only when they are invoked.
 */
using System;
using Microsoft.FSharp.Core;
using Fabulous;
using Fabulous.XamarinForms;
using Xamarin.Forms;

namespace Melraro {
  public static partial class AppModule {
    internal sealed partial class BigBallastWeightDispatcher : FSharpFunc<Tuple<int, FSharpOption<string>>, Unit> {
      /// <summary>
      /// Keeps the dispatch function supplied by the view, so each later picker selection can be
      /// turned into a message without any other state.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode]
      internal BigBallastWeightDispatcher(FSharpFunc<Msg, Unit> dispatch) {
        this.dispatch = dispatch;
      }

      /// <summary>
      /// Receives the picker selection as a pair of index and optional text. Only the index is
      /// read; the text half is ignored, so two selections with the same index and different text
      /// give the same message.
      /// </summary>
      public override Unit Invoke(Tuple<int, FSharpOption<string>> tupledArg) {
        int selectedIndex;
        selectedIndex = tupledArg.Item1;
        // The index is passed on unchanged with no range check. For example, a selection of (3,
        // Some "x") becomes NewTailBallastBigWeight(3), and the unit from dispatch is returned.
        return dispatch.Invoke(Msg.NewTailBallastBigWeight(selectedIndex));
      }
    }

    /// <summary>
    /// Builds a Picker with default settings; items, selection and handlers come only from a picker
    /// updater applying a ViewElement.
    /// </summary>
    internal sealed class PickerFactory3 : FSharpFunc<Unit, Picker> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal PickerFactory3() {

      }

      /// <summary>
      /// The unit argument carries no data; each call returns a new Picker rather than a shared
      /// one.
      /// </summary>
      public override Picker Invoke(Unit unitVar) {
        return new Picker();
      }
    }

    /// <summary>
    /// Applies a Picker ViewElement to an existing control by passing all three arguments to
    /// ViewBuilders.UpdatePicker in the same order.
    /// </summary>
    internal sealed class PickerUpdater3 : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Picker, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal PickerUpdater3() {

      }

      /// <summary>
      /// prev is an optional value: it holds the element from the earlier render when one exists
      /// and is empty otherwise. Comparing the two and deciding what to change is left to
      /// UpdatePicker.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Picker target) {
        ViewBuilders.UpdatePicker(prev, curr, target);
        // F# represents the unit value as null in C#, so this return carries no result.
        return null;
      }
    }

    /// <summary>
    /// Accepts an int key, the previous and current element and an untyped target, and changes
    /// nothing; any step that calls it with a key has no effect.
    /// </summary>
    internal sealed class NoOpKeyedHandlerOne : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerOne() {

      }

      /// <summary>
      /// All four arguments are ignored, so null or empty inputs cannot fail here.
      /// </summary>
      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Works like the big-weight dispatcher except that the selected index goes into a
    /// TailBallastSmallWeight message.
    /// </summary>
    internal sealed class SmallBallastWeightDispatcher : FSharpFunc<Tuple<int, FSharpOption<string>>, Unit> {
      /// <summary>
      /// Hidden from debugger variable windows. It is public and writable, but the only assignment
      /// here is in the constructor.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Msg, Unit> dispatch;

      [System.Diagnostics.DebuggerNonUserCode]
      internal SmallBallastWeightDispatcher(FSharpFunc<Msg, Unit> dispatch) {
        this.dispatch = dispatch;
      }

      /// <summary>
      /// Same shape as the big-weight version: only Item1 of the tuple is read, and the optional
      /// string is never inspected.
      /// </summary>
      public override Unit Invoke(Tuple<int, FSharpOption<string>> tupledArg) {
        int selectedIndex;
        selectedIndex = tupledArg.Item1;
        // For example, index 0 yields NewTailBallastSmallWeight(0), sent through the stored
        // dispatch and returned as unit.
        return dispatch.Invoke(Msg.NewTailBallastSmallWeight(selectedIndex));
      }
    }

    /// <summary>
    /// Constructs a separate default Picker, configured later through BallastPickerUpdater.
    /// </summary>
    internal sealed class BallastPickerFactory : FSharpFunc<Unit, Picker> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal BallastPickerFactory() {

      }

      /// <summary>
      /// Each invocation creates its own instance, so two pickers on screen never share a control.
      /// </summary>
      public override Picker Invoke(Unit unitVar) {
        return new Picker();
      }
    }

    /// <summary>
    /// Same delegation as PickerUpdater3: the ViewElement pair and the Picker go straight to
    /// ViewBuilders.UpdatePicker.
    /// </summary>
    internal sealed class BallastPickerUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Picker, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal BallastPickerUpdater() {

      }

      /// <summary>
      /// Swapping prev and curr here would make the update run against the wrong element, so the
      /// argument order must match UpdatePicker's.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Picker target) {
        ViewBuilders.UpdatePicker(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// A do-nothing keyed handler for this picker, with the same signature and behaviour as the
    /// others in this file.
    /// </summary>
    internal sealed class NoOpKeyedHandlerTwo : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerTwo() {

      }

      /// <summary>
      /// Returns unit at once, whatever key or element it is given.
      /// </summary>
      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Builds an empty Label; its text and styling come later from LabelUpdater5.
    /// </summary>
    internal sealed class LabelFactory5 : FSharpFunc<Unit, Label> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal LabelFactory5() {

      }

      /// <summary>
      /// The unit argument is ignored and a new Label is returned on every call.
      /// </summary>
      public override Label Invoke(Unit unitVar) {
        return new Label();
      }
    }

    /// <summary>
    /// Brings a Label in line with a ViewElement through ViewBuilders.UpdateLabel.
    /// </summary>
    internal sealed class LabelUpdater5 : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal LabelUpdater5() {

      }

      /// <summary>
      /// When prev is empty there is no earlier element to compare with; handling that case is up
      /// to UpdateLabel.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target) {
        ViewBuilders.UpdateLabel(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Keyed handler that performs no work for this label.
    /// </summary>
    internal sealed class NoOpKeyedHandlerThree : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerThree() {

      }

      /// <summary>
      /// Nothing is read from the arguments, so a null target is harmless here.
      /// </summary>
      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Takes no input and always requests the WeightAndBalance root page, so it suits a handler
    /// with no arguments.
    /// </summary>
    internal sealed class WeightAndBalanceRootDispatcher : FSharpFunc<Unit, Unit> {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Msg, Unit> dispatch;

      /// <summary>
      /// Stores the dispatch function; the message it will send is fixed and does not depend on
      /// anything passed in later.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCode]
      internal WeightAndBalanceRootDispatcher(FSharpFunc<Msg, Unit> dispatch) {
        this.dispatch = dispatch;
      }

      /// <summary>
      /// unitVar0 is ignored. Every call builds a new SetRootPageKind message with
      /// RootPageKind.WeightAndBalance and dispatches it, so repeated calls send repeated identical
      /// messages.
      /// </summary>
      public override Unit Invoke(Unit unitVar0) {
        return dispatch.Invoke(Msg.NewSetRootPageKind(RootPageKind.WeightAndBalance));
      }
    }

    /// <summary>
    /// Creates a default Button; its text and command are applied afterwards by ButtonUpdater3.
    /// </summary>
    internal sealed class ButtonFactory3 : FSharpFunc<Unit, Button> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal ButtonFactory3() {

      }

      public override Button Invoke(Unit unitVar) {
        return new Button();
      }
    }

    /// <summary>
    /// Passes the Button and its ViewElement pair to ViewBuilders.UpdateButton.
    /// </summary>
    internal sealed class ButtonUpdater3 : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Button, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal ButtonUpdater3() {

      }

      /// <summary>
      /// Argument order is previous element, current element, then the control, matching the other
      /// updaters in this file.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Button target) {
        ViewBuilders.UpdateButton(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Keyed handler with no effect, for the button.
    /// </summary>
    internal sealed class NoOpKeyedHandlerFour : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerFour() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Another Label factory, separate from LabelFactory5, so each label gets its own creation
    /// function.
    /// </summary>
    internal sealed class SecondLabelFactory2 : FSharpFunc<Unit, Label> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SecondLabelFactory2() {

      }

      public override Label Invoke(Unit unitVar) {
        return new Label();
      }
    }

    /// <summary>
    /// Applies Label ViewElements through ViewBuilders.UpdateLabel, exactly like LabelUpdater5.
    /// </summary>
    internal sealed class SecondLabelUpdater2 : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SecondLabelUpdater2() {

      }

      /// <summary>
      /// The updater returns no result, so any change must be made on the target control itself.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target) {
        ViewBuilders.UpdateLabel(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Keyed handler that ignores its key, elements and target.
    /// </summary>
    internal sealed class NoOpKeyedHandlerFive : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerFive() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// First of nine Span factories. Each builds a blank Span, the text run Xamarin.Forms places
    /// inside a FormattedString, and comes with its own updater and no-op keyed handler.
    /// </summary>
    internal sealed class SpanFactoryOne : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryOne() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Updates one Span through ViewBuilders.UpdateSpan; all nine Span updaters share this body.
    /// </summary>
    internal sealed class SpanUpdaterOne : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterOne() {

      }

      /// <summary>
      /// When prev is empty, the span has no earlier element to compare against, and UpdateSpan
      /// decides what to apply.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// No-op keyed handler for the first Span.
    /// </summary>
    internal sealed class NoOpKeyedHandlerSix : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerSix() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Second Span factory; it returns a new default Span on each call.
    /// </summary>
    internal sealed class SpanFactoryTwo : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryTwo() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Forwards to UpdateSpan with previous element, current element and target in that order.
    /// </summary>
    internal sealed class SpanUpdaterTwo : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterTwo() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Ignores all arguments and returns unit.
    /// </summary>
    internal sealed class NoOpKeyedHandlerSeven : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerSeven() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Third Span factory.
    /// </summary>
    internal sealed class SpanFactoryThree : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryThree() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Same delegation as the other Span updaters.
    /// </summary>
    internal sealed class SpanUpdaterThree : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterThree() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// No-op keyed handler for the third Span.
    /// </summary>
    internal sealed class NoOpKeyedHandlerEight : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerEight() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Fourth Span factory.
    /// </summary>
    internal sealed class SpanFactoryFour : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryFour() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// The Span is changed in place by UpdateSpan, and null is returned as unit.
    /// </summary>
    internal sealed class SpanUpdaterFour : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterFour() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// No-op keyed handler paired with the fourth Span.
    /// </summary>
    internal sealed class NoOpKeyedHandlerNine : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerNine() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Fifth Span factory.
    /// </summary>
    internal sealed class SpanFactoryFive : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryFive() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Delegates the fifth Span's update to ViewBuilders.UpdateSpan.
    /// </summary>
    internal sealed class SpanUpdaterFive : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterFive() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Keyed handler that does nothing for the fifth Span.
    /// </summary>
    internal sealed class NoOpKeyedHandlerTen : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerTen() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Sixth Span factory.
    /// </summary>
    internal sealed class SpanFactorySix : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactorySix() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Applies the sixth Span's ViewElement through UpdateSpan.
    /// </summary>
    internal sealed class SpanUpdaterSix : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterSix() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// No-op keyed handler for the sixth Span.
    /// </summary>
    internal sealed class NoOpKeyedHandlerEleven : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerEleven() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Seventh Span factory.
    /// </summary>
    internal sealed class SpanFactorySeven : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactorySeven() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Same UpdateSpan delegation, for the seventh Span.
    /// </summary>
    internal sealed class SpanUpdaterSeven : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterSeven() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Ignores its arguments, like every keyed handler here.
    /// </summary>
    internal sealed class NoOpKeyedHandlerTwelve : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerTwelve() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Eighth Span factory.
    /// </summary>
    internal sealed class SpanFactoryEight : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryEight() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Passes the eighth Span's element pair and control to UpdateSpan.
    /// </summary>
    internal sealed class SpanUpdaterEight : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterEight() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// No-op keyed handler for the eighth Span.
    /// </summary>
    internal sealed class NoOpKeyedHandlerThirteen : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerThirteen() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }

    /// <summary>
    /// Ninth and last Span factory, again returning a new Span each time.
    /// </summary>
    internal sealed class SpanFactoryNine : FSharpFunc<Unit, Span> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanFactoryNine() {

      }

      public override Span Invoke(Unit unitVar) {
        return new Span();
      }
    }

    /// <summary>
    /// Updates the ninth Span through ViewBuilders.UpdateSpan.
    /// </summary>
    internal sealed class SpanUpdaterNine : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal SpanUpdaterNine() {

      }

      public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Span target) {
        ViewBuilders.UpdateSpan(prev, curr, target);
        return null;
      }
    }

    /// <summary>
    /// Final no-op keyed handler; it returns unit without touching its target.
    /// </summary>
    internal sealed class NoOpKeyedHandlerFourteen : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit> {
      [System.Diagnostics.DebuggerNonUserCode]
      internal NoOpKeyedHandlerFourteen() {

      }

      public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) {
        return null;
      }
    }
  }
}
