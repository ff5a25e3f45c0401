/*
 * Holds the Fabulous closure objects behind part of the Melraro view. For each control there is a
 * factory that makes a fresh Xamarin.Forms Label, Entry, Slider or StackLayout. A diff updater
 * hands the previous and current ViewElement to the matching ViewBuilders.UpdateX call so the live
 * control is patched. A keyed updater takes an int key, does nothing and returns null.
 * ViewElement.Create receives one such triple plus an attribute set, as CgSummaryViewFactory shows
 * when it assembles a vertical stack holding a CG reading label and a warning label.
 * BaggageMassChangedHandler turns Entry text changes into an UpdateBaggageMass message through a
 * captured dispatch function.
 */
using System;
using System.Collections.Generic;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Melraro
{
    public static partial class AppModule
    {
        internal sealed partial class EmptyKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            /// <summary>
            /// Ignores the key, both view elements and the target, and returns null, which is how
            /// F# represents unit; every keyed updater in this file has this same body.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creation step for a label element: each call yields a brand-new Label with nothing set
        /// on it, and the element's attributes are applied afterwards by an updater.
        /// </summary>
        [Serializable]
        internal sealed class LabelFactory6 : FSharpFunc<Unit, Label>
        {
            internal LabelFactory6()
            {
            }

            /// <summary>
            /// Takes unit so it can be held as an F# function value and called again each time a
            /// new control is needed.
            /// </summary>
            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        /// <summary>
        /// Update step for a Label; it has no fields, so one instance can serve any number of
        /// elements.
        /// </summary>
        [Serializable]
        internal sealed class LabelUpdater6 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal LabelUpdater6()
            {
            }

            /// <summary>
            /// prev holds the element last applied to target, or ValueNone when there is nothing to
            /// compare against; UpdateLabel works out from the two what to change on target.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                // Returns null as the unit result; all work has already been done in place on
                // target.
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the rear unit label, with the same do-nothing body as
        /// EmptyKeyedUpdater.
        /// </summary>
        [Serializable]
        internal sealed class RearUnitLabelApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal RearUnitLabelApply()
            {
            }

            /// <summary>
            /// The int key and the untyped object target are never read; the method only fills the
            /// four-argument closure shape that ViewElement.Create takes.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Factory for the rear weight information label; like every label factory here it sets
        /// nothing on the Label it returns.
        /// </summary>
        [Serializable]
        internal sealed class RearWeightInfoLabelFactory : FSharpFunc<Unit, Label>
        {
            internal RearWeightInfoLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class RearWeightInfoLabelDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal RearWeightInfoLabelDiff()
            {
            }

            /// <summary>
            /// All comparison is left to ViewBuilders.UpdateLabel, so this class never needs to
            /// know which label attributes are set.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the rear weight information label; ignores its arguments and returns
        /// null.
        /// </summary>
        [Serializable]
        internal sealed class RearWeightInfoLabelApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal RearWeightInfoLabelApply()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Factory for the pilot and passenger error label, returning a blank Label each call.
        /// </summary>
        [Serializable]
        internal sealed class PilotPassengerErrorLabelFactory : FSharpFunc<Unit, Label>
        {
            internal PilotPassengerErrorLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class PilotPassengerErrorLabelDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal PilotPassengerErrorLabelDiff()
            {
            }

            /// <summary>
            /// Forwards to UpdateLabel exactly as the other label updaters do.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Another keyed updater with the same no-op body.
        /// </summary>
        [Serializable]
        internal sealed class BoxedKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal BoxedKeyedUpdater()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Factory for the baggage label; returns a new blank Label.
        /// </summary>
        [Serializable]
        internal sealed class BaggageLabelFactory : FSharpFunc<Unit, Label>
        {
            internal BaggageLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class BaggageLabelDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal BaggageLabelDiff()
            {
            }

            /// <summary>
            /// Applies the differences between prev and curr to the baggage label through
            /// UpdateLabel.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Keyed updater for the baggage label; returns null without touching any argument.
        /// </summary>
        [Serializable]
        internal sealed class BaggageLabelApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal BaggageLabelApply()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Bridges the Xamarin.Forms TextChanged event to the app's message loop: each text change
        /// sends one UpdateBaggageMass message through the captured dispatch function.
        /// </summary>
        [Serializable]
        internal sealed class BaggageMassChangedHandler
        {
            /// <summary>
            /// Public and mutable; whatever function is stored here when the event fires is the one
            /// called, so replacing it redirects later messages.
            /// </summary>
            public FSharpFunc<Msg, Unit> dispatch;

            public BaggageMassChangedHandler(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            /// <summary>
            /// Matches the EventHandler&lt;TextChangedEventArgs&gt; signature; the sender is
            /// ignored.
            /// </summary>
            internal void Invoke(object _sender, TextChangedEventArgs _args)
            {
                // Passes NewTextValue unparsed, so raw text, including partial input such as a
                // lone minus sign, reaches the message; any conversion to a number happens where
                // UpdateBaggageMass is handled.
                dispatch.Invoke(Msg.NewUpdateBaggageMass(_args.NewTextValue));
            }
        }

        /// <summary>
        /// Factory for a blank Entry; text and event wiring come from the element's attributes, not
        /// from here.
        /// </summary>
        [Serializable]
        internal sealed class EntryFactory : FSharpFunc<Unit, Entry>
        {
            internal EntryFactory()
            {
            }

            public override Entry Invoke(Unit unitVar)
            {
                return new Entry();
            }
        }

        [Serializable]
        internal sealed class EntryUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Entry, Unit>
        {
            internal EntryUpdater()
            {
            }

            /// <summary>
            /// UpdateEntry compares prev with curr and changes only the Entry behind target.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Entry target)
            {
                ViewBuilders.UpdateEntry(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class EntryKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal EntryKeyedUpdater()
            {
            }

            /// <summary>
            /// Keyed updater for the entry; ignores its arguments and returns null.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Factory for the pounds unit label.
        /// </summary>
        [Serializable]
        internal sealed class PoundsUnitLabelFactory : FSharpFunc<Unit, Label>
        {
            internal PoundsUnitLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class PoundsUnitLabelDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal PoundsUnitLabelDiff()
            {
            }

            /// <summary>
            /// Same UpdateLabel forwarding as the other label updaters.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class PoundsUnitLabelApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal PoundsUnitLabelApply()
            {
            }

            /// <summary>
            /// No-op keyed updater returning unit.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Factory for another label, built blank like the rest.
        /// </summary>
        [Serializable]
        internal sealed class ExtraLabelFactory : FSharpFunc<Unit, Label>
        {
            internal ExtraLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class ExtraLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal ExtraLabelUpdater()
            {
            }

            /// <summary>
            /// Forwards to UpdateLabel with prev, curr and the target Label.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class ExtraKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal ExtraKeyedUpdater()
            {
            }

            /// <summary>
            /// Keyed updater returning null without reading its arguments.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Factory for a Slider; the control keeps its default range until an updater applies the
        /// element's attributes.
        /// </summary>
        [Serializable]
        internal sealed class SliderFactory : FSharpFunc<Unit, Slider>
        {
            internal SliderFactory()
            {
            }

            public override Slider Invoke(Unit unitVar)
            {
                return new Slider();
            }
        }

        [Serializable]
        internal sealed class SliderDiff : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Slider, Unit>
        {
            internal SliderDiff()
            {
            }

            /// <summary>
            /// UpdateSlider carries attribute changes such as value or range from curr onto the
            /// live Slider.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Slider target)
            {
                ViewBuilders.UpdateSlider(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class SliderApply : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal SliderApply()
            {
            }

            /// <summary>
            /// No-op keyed updater for the slider.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        [Serializable]
        internal sealed class CgTextLabelFactory : FSharpFunc<Unit, Label>
        {
            internal CgTextLabelFactory()
            {
            }

            /// <summary>
            /// Builds the Label that CgSummaryViewFactory uses for the CG reading line.
            /// </summary>
            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class CgTextLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal CgTextLabelUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                // Applies the CG line's centring, bold font and text through UpdateLabel.
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class CgTextKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal CgTextKeyedUpdater()
            {
            }

            /// <summary>
            /// Keyed updater passed with the CG label; does nothing.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        [Serializable]
        internal sealed class WarningLabelFactory : FSharpFunc<Unit, Label>
        {
            internal WarningLabelFactory()
            {
            }

            /// <summary>
            /// Builds the Label that CgSummaryViewFactory uses for the manual warning line.
            /// </summary>
            public override Label Invoke(Unit unitVar)
            {
                return new Label();
            }
        }

        [Serializable]
        internal sealed class WarningLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal WarningLabelUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                // Applies the warning text to the label through UpdateLabel.
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class WarningKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal WarningKeyedUpdater()
            {
            }

            /// <summary>
            /// Keyed updater passed with the warning label; does nothing.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        [Serializable]
        internal sealed class StackLayoutFactory3 : FSharpFunc<Unit, StackLayout>
        {
            internal StackLayoutFactory3()
            {
            }

            /// <summary>
            /// Builds the StackLayout that wraps the two CG summary labels.
            /// </summary>
            public override StackLayout Invoke(Unit unitVar)
            {
                return new StackLayout();
            }
        }

        [Serializable]
        internal sealed class StackLayoutUpdater3 : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            internal StackLayoutUpdater3()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                // The children array set in CgSummaryViewFactory reaches the stack layout through
                // this UpdateStackLayout call along with its other attributes.
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class StackLayoutKeyedUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal StackLayoutKeyedUpdater()
            {
            }

            /// <summary>
            /// Keyed updater passed with the summary layout; returns null.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Deferred builder for the CG summary block. It captures the model and the pass/fail text
        /// when it is created, and reads model.CgPosition only when it is invoked.
        /// </summary>
        [Serializable]
        internal sealed class CgSummaryViewFactory : FSharpFunc<Unit, IEnumerable<ViewElement>>
        {
            /// <summary>
            /// Captured at construction; CgPosition is read only when Invoke runs, so a later
            /// reassignment of this field changes what is shown.
            /// </summary>
            public Model model;
            /// <summary>
            /// Appended verbatim after " mm " on the CG line; string.Concat treats a null value as
            /// empty.
            /// </summary>
            public string cgText;

            internal CgSummaryViewFactory(Model model, string cgText)
            {
                this.model = model;
                this.cgText = cgText;
            }

            public override IEnumerable<ViewElement> Invoke(Unit unitVar)
            {
                // model.CgPosition is multiplied by 10 before rounding, so the result reads in
                // millimetres. For example, a CgPosition of 312.46 gives 3124.6, which rounds to 3125.
                // Math.Round uses banker's rounding, so an exact .5 goes to the even neighbour:
                // 3124.5 becomes 3124 and 3125.5 becomes 3126.
                double cg = Math.Round(model.CgPosition * 10d);
                // With cg at 3125 the line starts "CG: 3125 mm " and ends with cgText; because cg
                // is already rounded, ToString prints no fractional digits, though it still
                // follows the current culture.
                string cgLine = string.Concat("CG: ", cg.ToString(), " mm ", cgText);

                // Sized for the three attributes added next: vertical centring, bold font and
                // text.
                AttributesBuilder cgAttributes = new AttributesBuilder(3);
                cgAttributes.Add<LayoutOptions>(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
                cgAttributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
                cgAttributes.Add<string>(ViewAttributes.TextAttribKey, cgLine);
                // New closure instances are made on every call; they have no fields, so each one
                // costs only an allocation.
                ViewElement cgLabel = ViewElement.Create<Label>(new CgTextLabelFactory(), new CgTextLabelUpdater(), new CgTextKeyedUpdater(), cgAttributes);

                // One attribute: the warning label carries only its fixed text.
                AttributesBuilder warningAttributes = new AttributesBuilder(1);
                warningAttributes.Add<string>(ViewAttributes.TextAttribKey, "Consult glider manual for more accurate loading restrictions");
                ViewElement warningLabel = ViewElement.Create<Label>(new WarningLabelFactory(), new WarningLabelUpdater(), new WarningKeyedUpdater(), warningAttributes);

                // The CG label is first and the warning second, so in the vertical stack the
                // reading sits above the warning.
                FSharpList<ViewElement> children = FSharpList<ViewElement>.Cons(cgLabel, FSharpList<ViewElement>.Cons(warningLabel, FSharpList<ViewElement>.Empty));

                // Sized for three attributes: horizontal start, children and vertical orientation.
                AttributesBuilder layoutAttributes = new AttributesBuilder(3);
                layoutAttributes.Add<LayoutOptions>(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Start);
                // ChildrenAttribKey holds an array, so the F# list is converted and keeps its
                // order.
                layoutAttributes.Add<ViewElement[]>(ViewAttributes.ChildrenAttribKey, ArrayModule.OfList<ViewElement>(children));
                // Vertical orientation is what stacks the two labels one above the other.
                layoutAttributes.Add<StackOrientation>(ViewAttributes.StackLayoutOrientationAttribKey, StackOrientation.Vertical);

                // Wraps the layout in a one-element sequence to match the IEnumerable<ViewElement>
                // return type.
                return SeqModule.Singleton<ViewElement>(ViewElement.Create<StackLayout>(new StackLayoutFactory3(), new StackLayoutUpdater3(), new StackLayoutKeyedUpdater(), layoutAttributes));
            }
        }

        /// <summary>
        /// A second StackLayout factory that behaves the same as StackLayoutFactory3, returning a
        /// new empty layout each call.
        /// </summary>
        [Serializable]
        internal sealed class SpareStackLayoutFactory : FSharpFunc<Unit, StackLayout>
        {
            internal SpareStackLayoutFactory()
            {
            }

            /// <summary>
            /// No children or options are set here; they arrive from the element's attributes.
            /// </summary>
            public override StackLayout Invoke(Unit unitVar)
            {
                return new StackLayout();
            }
        }

        [Serializable]
        internal sealed partial class SpareStackLayoutUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit>
        {
            /// <summary>
            /// Empty parameterless constructor, like those of the other closure classes, for an
            /// update closure typed over StackLayout.
            /// </summary>
            internal SpareStackLayoutUpdater()
            {
            }
        }
    }
}
