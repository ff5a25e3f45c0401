/*
 * Lazily yields the info page's four view elements in order: a gray command button, a "Flight
 * Parameters" title label, a glider picker and a formatted details label. One state machine drives
 * this, and its pc field records how far generation has got. Each instance captures the model, the
 * dispatch function and the selected index. Dispatch is shared by the button command and the
 * picker handler, while index picks both the picker's selection and the glider whose speeds become
 * text. The factory and updater closures after it create Xamarin.Forms StackLayout and ScrollView
 * controls and apply attribute updates for Fabulous view elements.
 */
namespace Melraro
{
    using Fabulous;
    using static Fabulous.XamarinForms.View;
    using System;
    using Melraro.Models;
    using Microsoft.FSharp.Core;

    public static partial class AppModule
    {
        internal sealed partial class ViewElementSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<Fabulous.ViewElement>
        {
            /// <summary>
            /// Switches on pc - 1, so a fresh instance with pc 0 lands in default. Tracing pc: 0
            /// yields the button and sets 1, 1 yields the title and sets 2, 2 yields the picker and
            /// sets 3, and 3 yields the details label and sets 4. At pc 4 or 5 it sets 5, clears
            /// current and returns 0, ending the sequence. A return of 1 means current holds the
            /// element just produced.
            /// </summary>
            public override int GenerateNext(ref System.Collections.Generic.IEnumerable<Fabulous.ViewElement> next)
            {
                AttributesBuilder attributes;
                // builder and attributes alternate in the details step so a heading and its detail
                // span are built from separate locals. Each Create call is handed a newly
                // allocated builder.
                AttributesBuilder builder;
                switch (this.pc - 1)
                {
                    case 0:
                        // pc moves on before the element is built, so the next call continues with
                        // the picker.
                        this.pc = 2;
                        // Capacity 5 matches the five title attributes: background, bold, large
                        // font, text and text color.
                        builder = new AttributesBuilder(5);
                        builder.Add<Xamarin.Forms.Color>(Fabulous.XamarinForms.ViewAttributes.BackgroundColorAttribKey, Xamarin.Forms.Color.Black);
                        builder.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
                        builder.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(Fabulous.XamarinForms.ViewAttributes.FontSizeAttribKey, AppModule.largeSize);
                        builder.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, "Flight Parameters");
                        builder.Add<Xamarin.Forms.Color>(Fabulous.XamarinForms.ViewAttributes.TextColorAttribKey, Xamarin.Forms.Color.White);
                        this.current = Fabulous.ViewElement.Create<Xamarin.Forms.Label>(new AppModule.LabelFactory(), new AppModule.LabelUpdater(), new AppModule.LabelAttributeUpdater(), builder);
                        return 1;

                    case 1:
                    {
                        this.pc = 3;
                        Melraro.Models.Model.Glider[] gliders = this.model.GlidersToChoose;
                        // A null glider array ends rendering with ArgumentNullException. An empty
                        // array yields a picker with no items.
                        if (gliders == null)
                        {
                            throw new ArgumentNullException("array");
                        }
                        // Each picker entry is Registration and Name joined by " - ". Entry i lines up with
                        // GlidersToChoose[i], so the selected index can be used directly as an index into GlidersToChoose.
                        string[] gliderNames = new string[gliders.Length];
                        for (int i = 0; i < gliderNames.Length; i++)
                        {
                            Melraro.Models.Model.Glider glider = gliders[i];
                            gliderNames[i] = string.Concat(glider.Registration, " - ", glider.Name);
                        }
                        // The names pass through an F# list and back to an array, so the picker
                        // receives the same entries in the same order as gliderNames.
                        Microsoft.FSharp.Collections.FSharpList<string> list = Microsoft.FSharp.Collections.ArrayModule.ToList<string>(gliderNames);
                        // The handler carries the page's dispatch, so a picker selection change is
                        // reported through the same function the button command uses.
                        FSharpFunc<Tuple<int, FSharpOption<string>>, Unit> selectionHandler = new AppModule.PickerSelectionHandler(this.dispatch);
                        builder = new AttributesBuilder(5);
                        builder.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
                        builder.Add<string[]>(Fabulous.XamarinForms.ViewAttributes.PickerItemsSourceAttribKey, Microsoft.FSharp.Collections.ArrayModule.OfList<string>(list));
                        // The same index drives the picker's selection and every GlidersToChoose[index] lookup
                        // in the next step. It must be a valid position in GlidersToChoose.
                        builder.Add<int>(Fabulous.XamarinForms.ViewAttributes.SelectedIndexAttribKey, this.index);
                        builder.Add<string>(Fabulous.XamarinForms.ViewAttributes.TitleAttribKey, "Select Glider");
                        // The handler is adapted to a .NET EventHandler whose F# side receives a
                        // tuple of the new index and the selected item as an option.
                        builder.Add<System.EventHandler>(Fabulous.XamarinForms.ViewAttributes.SelectedIndexChangedAttribKey, Fabulous.XamarinForms.ViewConverters.makePickerSelectedIndexChangedEventHandler(selectionHandler));
                        this.current = Fabulous.ViewElement.Create<Xamarin.Forms.Picker>(new AppModule.PickerFactory(), new AppModule.PickerUpdater(), new AppModule.PickerAttributeUpdater(), builder);
                        return 1;
                    }

                    // Fourth element: the details label. Its text is built from the glider at
                    // GlidersToChoose[index].
                    case 2:
                    {
                        // The same index is reinterpreted as the IxbevoGlider enum. That value
                        // chooses the span layout in the switch below, which throws for any value
                        // that is not one of its four handled members.
                        AppModule.IxbevoGlider ixbevoGlider = (AppModule.IxbevoGlider)this.index;
                        // Each %P() placeholder is filled, in order, from the object array that
                        // follows; here that is the glider's winch launch speed.
                        string winchSpeed = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("VW %P() Kt (Max Winch Speed)", new object[]
                        {
                            this.model.GlidersToChoose[this.index].WinchLaunchSpeed
                        }, null));
                        string aerotowSpeed = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("VT %P() kt (Max Aerotow Speed)", new object[]
                        {
                            this.model.GlidersToChoose[this.index].AerotowSpeed
                        }, null));
                        string maneuveringSpeed = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("VA %P() kt (Maneuvering Speed)", new object[]
                        {
                            this.model.GlidersToChoose[this.index].ManoeuvringSpeed
                        }, null));
                        string roughAirSpeed = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("Vra %P() kt (Rough Air Speed)", new object[]
                        {
                            this.model.GlidersToChoose[this.index].RoughAirSpeed
                        }, null));
                        // LandingGearSpeed is optional. When it is absent, the whole line, including its leading
                        // tab and trailing newline, collapses to an empty string, so no blank row
                        // appears.
                        string landingGearSpeed = ((this.model.GlidersToChoose[this.index].LandingGearSpeed != null) ? Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("\tVlo %P() kt (Max Landing Gear Speed)\n", new object[]
                        {
                            this.model.GlidersToChoose[this.index].LandingGearSpeed.Value
                        }, null)) : "");
                        string neverExceedSpeed = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("Vne %P() kt (Never Exceed Speed)", new object[]
                        {
                            this.model.GlidersToChoose[this.index].NeverExceedSpeed
                        }, null));
                        // Winch, aerotow, manoeuvring and rough-air speeds each get their own
                        // tab-indented line. The landing-gear text, which carries its own tab and
                        // newline, comes next, then a tab and Vne. With no landing-gear speed, the
                        // Vne line follows the rough-air line directly.
                        string limitingSpeeds = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, System.Tuple<string, string, string, string, string, string>>("\t%s%P()\n\t%s%P()\n\t%s%P()\n\t%s%P()\n%s%P()\t%s%P()\n", new object[]
                        {
                            winchSpeed,
                            aerotowSpeed,
                            maneuveringSpeed,
                            roughAirSpeed,
                            landingGearSpeed,
                            neverExceedSpeed
                        }, null));
                        // StallSpeed pairs the stall speed with the weight it applies to. That weight is
                        // reused in the performance heading.
                        Melraro.Models.Model.Stall stall = this.model.GlidersToChoose[this.index].StallSpeed;
                        // item1 is the stall speed in knots and item2 is the weight it was
                        // measured at.
                        double stallSpeed = stall.item1;
                        double referenceWeight = stall.item2;
                        string stallText = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("Stall %P() kt", new object[]
                        {
                            stallSpeed
                        }, null));
                        // 1.189 approximates √(1/cos 45°), the square root of the load factor in a
                        // 45° bank. Math.Ceiling rounds up so the shown figure is never below the
                        // product: 35 kt × 1.189 = 41.6, shown as 42.
                        double stallSpeed45 = Math.Ceiling(stallSpeed * 1.189);
                        string stallText45 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("Stall %P() kt @ 45 deg", new object[]
                        {
                            stallSpeed45
                        }, null));
                        // 1.414 approximates √2, since a 60° bank doubles the load factor. For
                        // example, 35 × 1.414 = 49.49, which rounds up to 50.
                        double stallSpeed60 = Math.Ceiling(stallSpeed * 1.414);
                        string stallText60 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("Stall %P() kt @ 60 deg", new object[]
                        {
                            stallSpeed60
                        }, null));
                        Melraro.Models.Model.MinSink minSink = this.model.GlidersToChoose[this.index].MinSink;
                        // item1 is the minimum sink rate in ft/min, an int, and item2 is the
                        // airspeed at which it occurs.
                        int sinkRate = minSink.item1;
                        double minSinkSpeed = minSink.item2;
                        string minSinkText = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Tuple<int, double>>("Min. Sink (%P() ft/min): %P() Kt", new object[]
                        {
                            sinkRate,
                            minSinkSpeed
                        }, null));
                        Melraro.Models.Model.Glide glide = this.model.GlidersToChoose[this.index].BestGlide;
                        // The glide ratio sits inside a single-field wrapper, read through .item.
                        // A ratio of 40 with a glide speed of 55 renders "Best Glide (40:1): 55
                        // kt".
                        int glideRatio = glide.item1.item;
                        double glideSpeed = glide.item2;
                        string glideText = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Tuple<int, double>>("Best Glide (%d%P():1): %P() kt", new object[]
                        {
                            glideRatio,
                            glideSpeed
                        }, null));
                        Melraro.Models.Model.Approach approach = this.model.GlidersToChoose[this.index].ApproachSpeed;
                        // Only the first field of Approach is read for display.
                        double approachSpeed = approach.item1;
                        string approachText = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("Approach: %P() kt", new object[]
                        {
                            approachSpeed
                        }, null));
                        // All six performance lines share one shape, tab-indented and
                        // newline-terminated, so this block has no optional line to collapse.
                        string performanceSpeeds = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Tuple<string, string, string, string, string, string>>("\t%s%P()\n\t%s%P()\n\t%s%P()\n\t%s%P()\n\t%s%P()\n\t%s%P()\n", new object[]
                        {
                            stallText,
                            stallText45,
                            stallText60,
                            minSinkText,
                            glideText,
                            approachText
                        }, null));
                        // Section headings are bold at medium size. The literal text's leading and
                        // trailing newlines separate the heading from the spans on either side.
                        builder = new AttributesBuilder(3);
                        builder.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
                        builder.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(Fabulous.XamarinForms.ViewAttributes.FontSizeAttribKey, AppModule.mediumSize);
                        builder.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, "\nLimiting Speeds\n");
                        Fabulous.ViewElement limitsHeading = Fabulous.ViewElement.Create<Xamarin.Forms.Span>(new AppModule.LimitsHeadingSpanFactory(), new AppModule.LimitsHeadingSpanUpdater(), new AppModule.LimitsHeadingSpanAttributeUpdater(), builder);
                        // Detail spans are italic at small size and carry the multi-line strings
                        // built above.
                        attributes = new AttributesBuilder(3);
                        attributes.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Italic);
                        attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(Fabulous.XamarinForms.ViewAttributes.FontSizeAttribKey, AppModule.smallSize);
                        attributes.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, limitingSpeeds);
                        Fabulous.ViewElement limitsDetail = Fabulous.ViewElement.Create<Xamarin.Forms.Span>(new AppModule.LimitsDetailSpanFactory(), new AppModule.LimitsDetailSpanUpdater(), new AppModule.LimitsDetailSpanAttributeUpdater(), attributes);
                        // The heading quotes the stall reference weight. With a weight of 1000, it
                        // reads "Performance Speeds @ 1000 lb" between blank-line breaks.
                        string performanceHeadingText = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, double>("\nPerformance Speeds @ %P() lb\n", new object[]
                        {
                            referenceWeight
                        }, null));
                        builder = new AttributesBuilder(3);
                        builder.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
                        builder.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(Fabulous.XamarinForms.ViewAttributes.FontSizeAttribKey, AppModule.mediumSize);
                        builder.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, performanceHeadingText);
                        Fabulous.ViewElement performanceHeading = Fabulous.ViewElement.Create<Xamarin.Forms.Span>(new AppModule.PerformanceHeadingSpanFactory(), new AppModule.PerformanceHeadingSpanUpdater(), new AppModule.PerformanceHeadingSpanAttributeUpdater(), builder);
                        attributes = new AttributesBuilder(3);
                        attributes.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Italic);
                        attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(Fabulous.XamarinForms.ViewAttributes.FontSizeAttribKey, AppModule.smallSize);
                        attributes.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, performanceSpeeds);
                        Fabulous.ViewElement performanceDetail = Fabulous.ViewElement.Create<Xamarin.Forms.Span>(new AppModule.PerformanceDetailSpanFactory(), new AppModule.PerformanceDetailSpanUpdater(), new AppModule.PerformanceDetailSpanAttributeUpdater(), attributes);
                        builder = new AttributesBuilder(3);
                        builder.Add<Xamarin.Forms.FontAttributes>(Fabulous.XamarinForms.ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
                        builder.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(Fabulous.XamarinForms.ViewAttributes.FontSizeAttribKey, AppModule.mediumSize);
                        builder.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, "\nOther\n");
                        Fabulous.ViewElement otherHeading = Fabulous.ViewElement.Create<Xamarin.Forms.Span>(new AppModule.OtherHeadingSpanFactory(), new AppModule.OtherHeadingSpanUpdater(), new AppModule.OtherHeadingSpanAttributeUpdater(), builder);
                        Microsoft.FSharp.Collections.FSharpList<Fabulous.ViewElement> spanElements;
                        // Each case builds the ordered span list the label will render. Only
                        // DiscusCs receives the individual limit strings instead of the combined
                        // limitsDetail span.
                        switch (ixbevoGlider)
                        {
                            case AppModule.IxbevoGlider.Junior:
                                spanElements = AppModule.PerformanceItems(limitsHeading, limitsDetail, performanceHeading, performanceDetail, otherHeading, null);
                                break;

                            case AppModule.IxbevoGlider.DiscusCs:
                                // TowLimitItems gets each speed string separately,
                                // landingGearSpeed included, so that layout can arrange the limit
                                // lines itself instead of using the single italic block.
                                spanElements = AppModule.TowLimitItems(winchSpeed, aerotowSpeed, maneuveringSpeed, roughAirSpeed, landingGearSpeed, neverExceedSpeed, limitsHeading, performanceHeading, performanceDetail, otherHeading, null);
                                break;

                            case AppModule.IxbevoGlider.Dg1000:
                                spanElements = AppModule.Dg1000NoteItems(limitsHeading, limitsDetail, performanceHeading, performanceDetail, otherHeading, null);
                                break;

                            case AppModule.IxbevoGlider.Dg505:
                                spanElements = AppModule.Dg505NoteItems(limitsHeading, limitsDetail, performanceHeading, performanceDetail, otherHeading, null);
                                break;

                            // Any other index stops rendering with F#'s MatchFailureException,
                            // which carries the source location of the match.
                            default:
                                throw new Microsoft.FSharp.Core.MatchFailureException("/Users/devuser/gh/Melraro/Melraro/Melraro.fs", 364, 34);
                        }
                        // pc advances only once a span list has been chosen, immediately before
                        // the label is built.
                        this.pc = 4;
                        builder = new AttributesBuilder(1);
                        // The span list becomes an array for the FormattedString's Spans
                        // attribute, keeping the order the helper produced.
                        builder.Add<Fabulous.ViewElement[]>(Fabulous.XamarinForms.ViewAttributes.SpansAttribKey, Microsoft.FSharp.Collections.ArrayModule.OfList<Fabulous.ViewElement>(spanElements));
                        Fabulous.ViewElement formattedString = Fabulous.ViewElement.Create<Xamarin.Forms.FormattedString>(new AppModule.FormattedStringFactory(), new AppModule.FormattedStringUpdater(), new AppModule.FormattedStringAttributeUpdater(), builder);
                        builder = new AttributesBuilder(1);
                        builder.Add<Fabulous.ViewElement>(Fabulous.XamarinForms.ViewAttributes.FormattedTextAttribKey, formattedString);
                        // The label's content comes only from FormattedText; no plain Text
                        // attribute is set on it.
                        this.current = Fabulous.ViewElement.Create<Xamarin.Forms.Label>(new AppModule.FormattedLabelFactory(), new AppModule.FormattedLabelUpdater(), new AppModule.FormattedLabelAttributeUpdater(), builder);
                        return 1;
                    }

                    // Reached after the details label (pc 4) or after the end or Close (pc 5).
                    // Clearing current and returning 0 tells the sequence base that no element
                    // remains, and later calls keep ending.
                    case 3:
                    case 4:
                        this.pc = 5;
                        this.current = null;
                        return 0;

                    default:
                        this.pc = 1;
                        // Pressing the button sends a command through the same dispatch that the
                        // picker uses.
                        // The capacity of 5 matches the five attributes added below.
                        builder = new AttributesBuilder(5);
                        builder.Add<Xamarin.Forms.Color>(Fabulous.XamarinForms.ViewAttributes.BackgroundColorAttribKey, Xamarin.Forms.Color.Gray);
                        builder.Add<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>>(Fabulous.XamarinForms.ViewAttributes.CommandAttribKey, new AppModule.DispatchCommand(this.dispatch));
                        builder.Add<int>(Fabulous.XamarinForms.ViewAttributes.ButtonCornerRadiusAttribKey, 20);
                        builder.Add<string>(Fabulous.XamarinForms.ViewAttributes.TextAttribKey, "Switch to Weight and Balance");
                        builder.Add<Xamarin.Forms.Color>(Fabulous.XamarinForms.ViewAttributes.TextColorAttribKey, Xamarin.Forms.Color.White);
                        this.current = Fabulous.ViewElement.Create<Xamarin.Forms.Button>(new AppModule.ButtonFactory(), new AppModule.ButtonUpdater(), new AppModule.ButtonAttributeUpdater(), builder);
                        return 1;
                }
            }

            /// <summary>
            /// Setting pc to 5 makes any later GenerateNext fall into the end case, so generation
            /// stops without yielding more elements.
            /// </summary>
            public override void Close()
            {
                this.pc = 5;
            }

            /// <summary>
            /// Returning false reports that no cleanup is pending when the enumeration stops early.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override Fabulous.ViewElement LastGenerated
            {
                get
                {
                    return this.current;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override System.Collections.Generic.IEnumerator<Fabulous.ViewElement> GetFreshEnumerator()
            {
                // Builds a new machine over the same model, dispatch and index with pc 0 and no
                // current element. Each enumeration therefore starts again from the button and
                // reformats the glider text.
                return new AppModule.ViewElementSequence(this.model, this.dispatch, this.index, 0, null);
            }
        }

        /// <summary>
        /// Fabulous calls this, with unit, when it must create a real control for a StackLayout
        /// view element; each call returns a new, empty StackLayout.
        /// </summary>
        [System.Serializable]
        internal sealed class StackLayoutFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Xamarin.Forms.StackLayout>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal StackLayoutFactory()
            {
            }

            public override Xamarin.Forms.StackLayout Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return new Xamarin.Forms.StackLayout();
            }
        }

        /// <summary>
        /// Applies a StackLayout element's attributes to an existing control. prev is the earlier
        /// element, if any, so UpdateStackLayout can compare it with curr; the null return is the
        /// F# unit value.
        /// </summary>
        [System.Serializable]
        internal sealed class StackLayoutUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.ViewElement>, Fabulous.ViewElement, Xamarin.Forms.StackLayout, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal StackLayoutUpdater()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpValueOption<Fabulous.ViewElement> prev, Fabulous.ViewElement curr, Xamarin.Forms.StackLayout target)
            {
                Fabulous.XamarinForms.ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        /// <summary>
        /// Accepts an attribute key, the previous and current elements and a target, and changes
        /// nothing. It returns null, the F# unit value, for every input.
        /// </summary>
        [System.Serializable]
        internal sealed class NoOpAttributeUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, Microsoft.FSharp.Core.FSharpValueOption<Fabulous.ViewElement>, Fabulous.ViewElement, object, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NoOpAttributeUpdater()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(int key, Microsoft.FSharp.Core.FSharpValueOption<Fabulous.ViewElement> prev, Fabulous.ViewElement curr, object target)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a new, empty ScrollView each time Fabulous needs a control for a ScrollView
        /// element.
        /// </summary>
        [System.Serializable]
        internal sealed class ScrollViewFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Xamarin.Forms.ScrollView>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ScrollViewFactory()
            {
            }

            public override Xamarin.Forms.ScrollView Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return new Xamarin.Forms.ScrollView();
            }
        }
    }
}
