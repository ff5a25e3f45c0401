/*
 * Closure objects for a Fabulous view of the seat and ballast page. Factory classes create blank
 * Xamarin.Forms controls. Updater classes pass the previous and current view elements to
 * ViewBuilders, which applies the element's attributes to the control. Keyed no-op classes ignore
 * their inputs. Two sequence closures build the ballast summary part of the view lazily from a
 * Glider model and a load-status Color passed to their constructors. The text-changed handlers and
 * the select action turn user input into Msg values and send them through a dispatch function they
 * hold.
 */
using System.Collections.Generic;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xamarin.Forms;
using Glider = Melraro.Models.Model.Glider;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Unit-to-Unit callback that ignores its argument and dispatches a request to show the
        /// DG1000BallastBox root page kind. Whatever dispatch returns is passed straight back.
        /// </summary>
        internal sealed class SelectBallastBoxAction : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Set by the constructor. The field is public and mutable, so reassigning it changes
            /// where later invocations send their message.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            internal SelectBallastBoxAction(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                return dispatch.Invoke(Msg.NewSetRootPageKind(RootPageKind.DG1000BallastBox));
            }
        }

        /// <summary>
        /// Creates a new, unconfigured Button on every call. Its attributes are applied afterwards
        /// by ButtonUpdater4.
        /// </summary>
        internal sealed class ButtonFactory4 : FSharpFunc<Unit, Button>
        {
            public override Button Invoke(Unit unitVar) => new Button();
        }

        /// <summary>
        /// prev is a value option: ValueNone when there is no earlier element to compare with,
        /// otherwise the element last applied to this Button.
        /// </summary>
        internal sealed class ButtonUpdater4 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Button, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Button target)
            {
                ViewBuilders.UpdateButton(prev, curr, target);
                // F# Unit is represented as null at runtime, so returning null is returning Unit.
                return null;
            }
        }

        /// <summary>
        /// Four-argument callback that ignores the key, both elements and the target, and returns
        /// Unit with no side effects.
        /// </summary>
        internal sealed class ButtonKeyedNoOp2 : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Blank StackLayout for the outermost layout. Children and attributes come through
        /// MainStackLayoutUpdater.
        /// </summary>
        internal sealed class MainStackLayoutFactory : FSharpFunc<Unit, StackLayout>
        {
            public override StackLayout Invoke(Unit unitVar) => new StackLayout();
        }

        /// <summary>
        /// Same pattern as ButtonUpdater4, applied to the main StackLayout through
        /// ViewBuilders.UpdateStackLayout.
        /// </summary>
        internal sealed class MainStackLayoutUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores every argument and returns Unit.
        /// </summary>
        internal sealed class MainStackLayoutKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Deferred producer of the part after the front summary. SeqModule.Delay in
        /// GliderElementsSequence runs it only when enumeration reaches that part, and again on
        /// each new enumeration.
        /// </summary>
        internal sealed class FrontBallastElementsSequence : FSharpFunc<Unit, IEnumerable<ViewElement>>
        {
            /// <summary>
            /// Both fields are read when Invoke runs, not when the object is built. Changes made to
            /// them before enumeration therefore show up in the output.
            /// </summary>
            public Glider currentGliderModel;
            public Color frontBallastLoadStatus;

            internal FrontBallastElementsSequence(Glider currentGliderModel, Color frontBallastLoadStatus)
            {
                this.currentGliderModel = currentGliderModel;
                this.frontBallastLoadStatus = frontBallastLoadStatus;
            }

            public override IEnumerable<ViewElement> Invoke(Unit unitVar)
            {
                // This checks the rear ballast counts, not the front ones, and uses
                // TailBallastSummaryView rather than FrontBallastSummaryView. If both rear counts
                // are zero, nothing is added after the front part.
                if (currentGliderModel.TailBallastBigWeights > 0 || currentGliderModel.TailBallastSmallWeights > 0)
                {
                    // The trailing null fills the last parameter of TailBallastSummaryView. Keep the
                    // argument order in step with its signature.
                    return TailBallastSummaryView(currentGliderModel, frontBallastLoadStatus, null);
                }
                // Returning an empty sequence rather than null keeps SeqModule.Append in
                // GliderElementsSequence valid, so enumeration simply ends after the front part.
                return SeqModule.Empty<ViewElement>();
            }
        }

        /// <summary>
        /// Produces the ballast summary elements. When the box weights are invalid, it yields only
        /// the invalid-box view. Otherwise it yields the front summary, if any front weights are
        /// present, followed by the deferred part from FrontBallastElementsSequence.
        /// </summary>
        internal sealed class GliderElementsSequence : FSharpFunc<Unit, IEnumerable<ViewElement>>
        {
            public Glider currentGliderModel;
            public Color frontBallastLoadStatus;

            internal GliderElementsSequence(Glider currentGliderModel, Color frontBallastLoadStatus)
            {
                this.currentGliderModel = currentGliderModel;
                this.frontBallastLoadStatus = frontBallastLoadStatus;
            }

            public override IEnumerable<ViewElement> Invoke(Unit unitVar)
            {
                // Invalid weights short-circuit the method: no summary view is built, even when
                // weight counts are positive.
                if (!currentGliderModel.BallastBoxWeightsValid)
                {
                    return InvalidBallastBoxView(null);
                }

                // Counts are only compared with zero, so zero or negative values in both counts
                // mean no front summary. For example, big 0 and small 2 gives true.
                bool hasFrontBallast = currentGliderModel.FrontBallastBigWeights > 0 || currentGliderModel.FrontBallastSmallWeights > 0;
                // SeqModule.Empty stands in when there is nothing to show, so the Append below
                // always gets two sequences.
                IEnumerable<ViewElement> frontElements = hasFrontBallast
                    ? FrontBallastSummaryView(currentGliderModel, frontBallastLoadStatus, null)
                    : SeqModule.Empty<ViewElement>();

                // Delay keeps the second check lazy: FrontBallastElementsSequence.Invoke runs only
                // after every front element has been enumerated. Example: with front counts 0 and
                // 2 and the other two counts both 0, the result is the front summary elements and
                // then nothing more.
                return SeqModule.Append(frontElements,
                    SeqModule.Delay(new FrontBallastElementsSequence(currentGliderModel, frontBallastLoadStatus)));
            }
        }

        /// <summary>
        /// Blank StackLayout for the inner content. Its children are set through
        /// ContentStackLayoutUpdater.
        /// </summary>
        internal sealed class ContentStackLayoutFactory : FSharpFunc<Unit, StackLayout>
        {
            public override StackLayout Invoke(Unit unitVar) => new StackLayout();
        }

        /// <summary>
        /// Same diff-and-apply pattern as MainStackLayoutUpdater, on a separate StackLayout
        /// instance.
        /// </summary>
        internal sealed class ContentStackLayoutUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores every argument and returns Unit.
        /// </summary>
        internal sealed class ContentStackLayoutKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Blank Label. Text and styling come from HeaderLabelUpdater.
        /// </summary>
        internal sealed class HeaderLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Applies the current Label element to the control through ViewBuilders.UpdateLabel,
        /// comparing with prev when prev holds a value.
        /// </summary>
        internal sealed class HeaderLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        internal sealed class HeaderLabelKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Plain handler object, not an FSharpFunc. Its Invoke has the (object,
        /// TextChangedEventArgs) shape of a Xamarin.Forms text-changed event.
        /// </summary>
        internal sealed class FrontSeatMassChangedHandler
        {
            public FSharpFunc<Msg, Unit> dispatch;

            public FrontSeatMassChangedHandler(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            internal void Invoke(object sender, TextChangedEventArgs args)
            {
                // Sends the new text raw and unparsed, so empty or non-numeric input reaches the
                // message exactly as typed. The sender is ignored.
                dispatch.Invoke(Msg.NewUpdateFrontSeatMass(args.NewTextValue));
            }
        }

        /// <summary>
        /// Blank Entry for the front seat mass. Its attributes come from FrontSeatEntryUpdater.
        /// </summary>
        internal sealed class FrontSeatEntryFactory : FSharpFunc<Unit, Entry>
        {
            public override Entry Invoke(Unit unitVar) => new Entry();
        }

        /// <summary>
        /// Same update pattern as the label updaters, through ViewBuilders.UpdateEntry for an
        /// Entry.
        /// </summary>
        internal sealed class FrontSeatEntryUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Entry, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Entry target)
            {
                ViewBuilders.UpdateEntry(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores every argument and returns Unit.
        /// </summary>
        internal sealed class FrontSeatEntryKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Blank Label for the front mass value.
        /// </summary>
        internal sealed class FrontMassLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Applies the current element to the front mass Label through ViewBuilders.UpdateLabel.
        /// </summary>
        internal sealed class FrontMassLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        internal sealed class FrontMassLabelKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Blank Label for the rear mass value.
        /// </summary>
        internal sealed class RearMassLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Applies the current element to the rear mass Label through ViewBuilders.UpdateLabel.
        /// </summary>
        internal sealed class RearMassLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        internal sealed class RearMassLabelKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Blank Label for the ballast line.
        /// </summary>
        internal sealed class BallastLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Applies the current element to the ballast Label through ViewBuilders.UpdateLabel.
        /// </summary>
        internal sealed class BallastLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        internal sealed class BallastLabelKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Blank Label for the status line.
        /// </summary>
        internal sealed class StatusLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Applies the current element to the status Label through ViewBuilders.UpdateLabel.
        /// </summary>
        internal sealed class StatusLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        internal sealed class StatusLabelKeyedNoOp : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        internal sealed class FrontSeatErrorLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Does the same work as HeaderLabelUpdater: ViewBuilders.UpdateLabel with prev, curr and
        /// the target Label.
        /// </summary>
        internal sealed class FrontSeatErrorLabelDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Takes no action: all four arguments are ignored and Unit is returned, like the keyed
        /// no-op classes above.
        /// </summary>
        internal sealed class FrontSeatErrorLabelApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        internal sealed class RearSeatLabelFactory : FSharpFunc<Unit, Label>
        {
            public override Label Invoke(Unit unitVar) => new Label();
        }

        /// <summary>
        /// Applies the current element to the rear seat Label through ViewBuilders.UpdateLabel.
        /// </summary>
        internal sealed class RearSeatLabelDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Ignores every argument and returns Unit.
        /// </summary>
        internal sealed class RearSeatLabelApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target) => null;
        }

        /// <summary>
        /// Counterpart of FrontSeatMassChangedHandler for the rear seat. The only difference is the
        /// message case it builds.
        /// </summary>
        internal sealed class RearMassEntryTextChangedHandler
        {
            public FSharpFunc<Msg, Unit> dispatch;

            public RearMassEntryTextChangedHandler(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            internal void Invoke(object sender, TextChangedEventArgs args)
            {
                // The raw text is sent without parsing, so blank or invalid input still produces
                // an UpdateRearSeatMass message.
                dispatch.Invoke(Msg.NewUpdateRearSeatMass(args.NewTextValue));
            }
        }

        /// <summary>
        /// Blank Entry for the rear seat mass. Its attributes come from RearMassEntryDiff.
        /// </summary>
        internal sealed class RearMassEntryFactory : FSharpFunc<Unit, Entry>
        {
            public override Entry Invoke(Unit unitVar) => new Entry();
        }

        /// <summary>
        /// Applies the current element to the rear mass Entry through ViewBuilders.UpdateEntry.
        /// </summary>
        internal sealed class RearMassEntryDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Entry, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Entry target)
            {
                ViewBuilders.UpdateEntry(prev, curr, target);
                return null;
            }
        }

        internal sealed partial class EmptyKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            /// <summary>
            /// Parameterless constructor: this closure holds no state.
            /// </summary>
            internal EmptyKeyedUpdater()
            {
            }
        }
    }
}
