/*
 * Builds parts of a glider loading screen for Fabulous on Xamarin.Forms. It defines small function
 * objects that create and update stack-layout rows or accept keyed updates, plus a sequence type
 * that yields ViewElement items. The baggage row's factory makes a new StackLayout, and its
 * updater passes the previous and current elements to Fabulous's UpdateStackLayout. Both
 * keyed-update callbacks do nothing. GliderViewSequence holds, as public fields, the model, the
 * dispatch function, the current glider, precomputed load-status colors and flags, six enumerator
 * slots, and a State and current pair.
 */
using System;
using System.Collections.Generic;
using Fabulous;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Xamarin.Forms;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Takes a key, an optional previous element, the current element and an untyped target,
        /// and discards them all.
        /// </summary>
        [Serializable]
        internal sealed class RearSeatRowEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal RearSeatRowEvents()
            {
            }

            /// <summary>
            /// Keyed updates for the rear seat row are ignored. Returning null is how F#
            /// represents Unit, so no value is lost.
            /// </summary>
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Holds no state, so a single instance can serve every call and still give each caller its
        /// own control.
        /// </summary>
        [Serializable]
        internal sealed class BaggageRowFactory : FSharpFunc<Unit, Xamarin.Forms.StackLayout>
        {
            internal BaggageRowFactory()
            {
            }

            public override Xamarin.Forms.StackLayout Invoke(Unit unitVar)
            {
                // A fresh layout on each call, with nothing configured here; the updater sets it
                // up from the view element.
                return new Xamarin.Forms.StackLayout();
            }
        }

        /// <summary>
        /// Keeps the baggage row in step with its ViewElement by reusing Fabulous's own StackLayout
        /// update.
        /// </summary>
        [Serializable]
        internal sealed class BaggageRowUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Xamarin.Forms.StackLayout, Unit>
        {
            internal BaggageRowUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Xamarin.Forms.StackLayout target)
            {
                // On first render prev is ValueNone, so there is nothing to compare against and
                // curr alone describes target.
                Fabulous.XamarinForms.ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Same shape as the rear seat callback, and likewise keyed updates for baggage rows have
        /// no effect.
        /// </summary>
        [Serializable]
        internal sealed class BaggageRowEvents : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal BaggageRowEvents()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                // Null is how F# Unit is represented, so this is the normal return rather than a
                // missing result.
                return null;
            }
        }

        [Serializable]
        internal sealed partial class GliderViewSequence : GeneratedSequenceBase<ViewElement>
        {
            public Model model;
            public FSharpFunc<Msg, Unit> dispatch;
            public int index;
            /// <summary>
            /// From here to frontBallastRequiredAndNotPresent, colors and flags arrive already
            /// worked out by the caller and are stored without being checked.
            /// </summary>
            public Melraro.Models.Model.Glider currentGliderModel;
            public bool isFrontSeatEmpty;
            public Color cockpitLoadStatus;
            public Color frontBallastLoadStatus;
            public bool pilot_in_front_and_no_passenger;
            public bool invalid_input_for_2_seater;
            public bool frontBallastRequiredAndNotPresent;
            public Color frontSeatLoadStatus;
            public Color baggageLoadStatus;
            /// <summary>
            /// Six slots for inner ViewElement enumerators; each is whatever the caller passed,
            /// null included.
            /// </summary>
            public IEnumerator<ViewElement> @enum;
            public IEnumerator<ViewElement> enum0;
            public IEnumerator<ViewElement> enum1;
            public IEnumerator<ViewElement> enum2;
            public IEnumerator<ViewElement> enum3;
            public IEnumerator<ViewElement> enum4;
            /// <summary>
            /// State and current are meant to be read together as the sequence's position and the
            /// element it holds at that point.
            /// </summary>
            public int State;
            public ViewElement current;

            /// <summary>
            /// Copies each argument into the field of the same name in declaration order, with
            /// state going into State, and does no validation or copying of the objects passed.
            /// </summary>
            public GliderViewSequence(
                Model model,
                FSharpFunc<Msg, Unit> dispatch,
                int index,
                Melraro.Models.Model.Glider currentGliderModel,
                bool isFrontSeatEmpty,
                Color cockpitLoadStatus,
                Color frontBallastLoadStatus,
                bool pilot_in_front_and_no_passenger,
                bool invalid_input_for_2_seater,
                bool frontBallastRequiredAndNotPresent,
                Color frontSeatLoadStatus,
                Color baggageLoadStatus,
                IEnumerator<ViewElement> @enum,
                IEnumerator<ViewElement> enum0,
                IEnumerator<ViewElement> enum1,
                IEnumerator<ViewElement> enum2,
                IEnumerator<ViewElement> enum3,
                IEnumerator<ViewElement> enum4,
                int state,
                ViewElement current)
            {
                this.model = model;
                this.dispatch = dispatch;
                this.index = index;
                this.currentGliderModel = currentGliderModel;
                this.isFrontSeatEmpty = isFrontSeatEmpty;
                this.cockpitLoadStatus = cockpitLoadStatus;
                this.frontBallastLoadStatus = frontBallastLoadStatus;
                this.pilot_in_front_and_no_passenger = pilot_in_front_and_no_passenger;
                this.invalid_input_for_2_seater = invalid_input_for_2_seater;
                this.frontBallastRequiredAndNotPresent = frontBallastRequiredAndNotPresent;
                this.frontSeatLoadStatus = frontSeatLoadStatus;
                this.baggageLoadStatus = baggageLoadStatus;
                this.@enum = @enum;
                this.enum0 = enum0;
                this.enum1 = enum1;
                this.enum2 = enum2;
                this.enum3 = enum3;
                this.enum4 = enum4;
                this.State = state;
                this.current = current;
            }
        }
    }
}
