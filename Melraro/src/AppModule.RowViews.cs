/*
 * Builds the Fabulous view elements for the rows of a glider loading screen: a front ballast
 * total, a centre-of-gravity slider with its status text, input rows for baggage and rear seat
 * mass, and two red error labels. Each method fills an AttributesBuilder sized to the number of
 * attributes it adds, then creates a ViewElement from that control's own factory, updater and
 * keyed-updater objects. The two input rows return Some list of four controls, and their numeric
 * entries send text changes to the app through the dispatch function. The methods keep no state
 * between calls and read the glider and model values fresh each time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
        internal static IEnumerable<ViewElement> FrontBallastSummaryView(Glider currentGliderModel, Color frontBallastLoadStatus, Unit unitVar)
        {
            // The total is formatted with two decimals and the invariant culture, so the separator
            // is always a dot whatever the device locale (12.5 becomes "12.50").
            double total = frontBallastBoxMass(currentGliderModel);
            string totalText = total.ToString("F2", CultureInfo.InvariantCulture);
            // FrontBallastView may return None, and an F# None option is null when seen from C#,
            // so the null checks below test for None.
            FSharpOption<FSharpList<ViewElement>> children = FrontBallastView(currentGliderModel, totalText, null);

            // Background, horizontal options and orientation are always added, plus children when
            // present, so this gives 3 or 4 and matches the Add calls exactly.
            int attribCount = (children == null ? 1 : 2) + 2;
            AttributesBuilder attribs = new AttributesBuilder(attribCount);
            attribs.Add(ViewAttributes.BackgroundColorAttribKey, frontBallastLoadStatus);
            attribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Start);
            if (children != null)
            {
                // The children attribute is given as an array, so the F# list is converted here;
                // with no children the stack is built empty.
                attribs.Add(ViewAttributes.ChildrenAttribKey, ArrayModule.OfList(children.Value));
            }
            attribs.Add(ViewAttributes.StackLayoutOrientationAttribKey, StackOrientation.Horizontal);

            ViewElement stackLayout = ViewElement.Create<StackLayout>(
                new SpareStackLayoutFactory(),
                new SpareStackLayoutUpdater(),
                new KeyedNoOpUpdater(),
                attribs);
            // The stack is wrapped in a one-element sequence so the caller can splice it into a
            // larger sequence of rows.
            return SeqModule.Singleton<ViewElement>(stackLayout);
        }

        internal static IEnumerable<ViewElement> BallastSliderView(AppModule.Model model, Glider currentGliderModel, Unit unitVar)
        {
            // Both limits and CgPosition are multiplied by the same factor of 10, so the range
            // checks and the slider work in one scale; limits of (25.0, 38.0) give a slider range
            // of 250 to 380.
            double forwardLimit = currentGliderModel.CgLimits.Item1 * 10.0;
            double aftLimit = currentGliderModel.CgLimits.Item2 * 10.0;

            string selectedText;
            Color selectedColor;
            // The comparisons are strict, so a position exactly on a limit counts as in range;
            // with a forward limit of 250, a position of 24.9 gives 249 and reads as nose heavy.
            if (model.CgPosition * 10.0 < forwardLimit)
            {
                selectedText = "Outside range - nose heavy";
                selectedColor = Color.Red;
            }
            else if (model.CgPosition * 10.0 > aftLimit)
            {
                selectedText = "Outside range - tail heavy";
                selectedColor = Color.Red;
            }
            else
            {
                selectedText = "in range";
                selectedColor = Color.Green;
            }

            // Sized for the eight attributes added below.
            AttributesBuilder attribs = new AttributesBuilder(8);
            attribs.Add(ViewAttributes.BackgroundColorAttribKey, selectedColor);
            // The slider is disabled, so it only shows where the centre of gravity lies between
            // the limits and the user cannot drag it.
            attribs.Add(ViewAttributes.IsEnabledAttribKey, false);
            attribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Fill);
            attribs.Add(ViewAttributes.MaximumTrackColorAttribKey, Color.White);
            attribs.Add(ViewAttributes.MinimumMaximumAttribKey, new Tuple<double, double>(forwardLimit, aftLimit));
            attribs.Add(ViewAttributes.MinimumTrackColorAttribKey, Color.White);
            attribs.Add(ViewAttributes.ThumbColorAttribKey, Color.Yellow);
            // The value uses the same times-10 scale as the minimum and maximum set just above.
            attribs.Add(ViewAttributes.SliderValueAttribKey, model.CgPosition * 10.0);

            ViewElement slider = ViewElement.Create<Slider>(
                new SliderFactory(),
                new SliderDiff(),
                new SliderApply(),
                attribs);
            // The slider comes first, followed by the summary built by CgSummaryViewFactory from
            // the model and the status text; Delay defers building that summary until the sequence
            // is enumerated.
            return SeqModule.Append<ViewElement>(
                SeqModule.Singleton<ViewElement>(slider),
                SeqModule.Delay<ViewElement>(new CgSummaryViewFactory(model, selectedText)));
        }

        internal static FSharpOption<FSharpList<ViewElement>> BaggageInputView(FSharpFunc<AppModule.Msg, Unit> dispatch, Glider currentGliderModel, Unit unitVar)
        {
            AttributesBuilder headingAttribs = new AttributesBuilder(3);
            headingAttribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            headingAttribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            headingAttribs.Add(ViewAttributes.TextAttribKey, "Baggage");
            ViewElement heading = ViewElement.Create<Label>(
                new BaggageLabelFactory(),
                new BaggageLabelDiff(),
                new BaggageLabelApply(),
                headingAttribs);

            // A zero or negative mass gives empty text, so the placeholder shows instead of "0";
            // ToString here uses the current culture, unlike the invariant format of the ballast
            // total.
            string massText = currentGliderModel.BaggageMass > 0.0 ? currentGliderModel.BaggageMass.ToString() : "";

            AttributesBuilder entryAttribs = new AttributesBuilder(6);
            entryAttribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Fill);
            entryAttribs.Add(ViewAttributes.KeyboardAttribKey, Keyboard.Numeric);
            // At most two characters can be typed, so whole values up to 99 fit.
            entryAttribs.Add(ViewAttributes.MaxLengthAttribKey, 2);
            entryAttribs.Add(ViewAttributes.PlaceholderAttribKey, "Mass in pounds");
            entryAttribs.Add(ViewAttributes.TextAttribKey, massText);
            // The handler object holds dispatch, and every text change in the entry goes through
            // it to reach the app's update loop.
            entryAttribs.Add(ViewAttributes.TextChangedAttribKey, new EventHandler<TextChangedEventArgs>(new BaggageMassChangedHandler(dispatch).Invoke));
            ViewElement entry = ViewElement.Create<Entry>(
                new EntryFactory(),
                new EntryUpdater(),
                new EntryKeyedUpdater(),
                entryAttribs);

            AttributesBuilder unitAttribs = new AttributesBuilder(3);
            unitAttribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            unitAttribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            unitAttribs.Add(ViewAttributes.TextAttribKey, " lb");
            ViewElement unitLabel = ViewElement.Create<Label>(
                new PoundsUnitLabelFactory(),
                new PoundsUnitLabelDiff(),
                new PoundsUnitLabelApply(),
                unitAttribs);

            // The arm is multiplied by 10 for display in millimetres with no rounding; an arm of
            // 150 shows as "[1500 mm]".
            double armInMillimetres = 10.0 * currentGliderModel.BaggageArm;
            string armText = string.Concat("[", armInMillimetres.ToString(), " mm]");
            AttributesBuilder armAttribs = new AttributesBuilder(2);
            armAttribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            armAttribs.Add(ViewAttributes.TextAttribKey, armText);
            ViewElement armLabel = ViewElement.Create<Label>(
                new ExtraLabelFactory(),
                new ExtraLabelUpdater(),
                new ExtraKeyedUpdater(),
                armAttribs);

            // The list order sets the left-to-right order of the row: heading, entry, unit label,
            // arm label.
            FSharpList<ViewElement> controls =
                FSharpList<ViewElement>.Cons(heading,
                FSharpList<ViewElement>.Cons(entry,
                FSharpList<ViewElement>.Cons(unitLabel,
                FSharpList<ViewElement>.Cons(armLabel, FSharpList<ViewElement>.Empty))));
            // The method always returns Some, so callers never get None from this row.
            return FSharpOption<FSharpList<ViewElement>>.Some(controls);
        }

        internal static IEnumerable<ViewElement> PilotPassengerErrorView(Unit unitVar)
        {
            AttributesBuilder attribs = new AttributesBuilder(4);
            attribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            attribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            // The slash-like "and|or" is part of the displayed text.
            attribs.Add(ViewAttributes.TextAttribKey, "Data for pilot and|or passenger not valid");
            attribs.Add(ViewAttributes.TextColorAttribKey, Color.Red);
            ViewElement label = ViewElement.Create<Label>(
                new PilotPassengerErrorLabelFactory(),
                new PilotPassengerErrorLabelDiff(),
                new BoxedKeyedUpdater(),
                attribs);
            // Returned as a one-element sequence, like the other single-control views here.
            return SeqModule.Singleton<ViewElement>(label);
        }

        internal static FSharpOption<FSharpList<ViewElement>> RearSeatInputView(AppModule.Model model, FSharpFunc<AppModule.Msg, Unit> dispatch, Glider currentGliderModel, Unit unitVar)
        {
            AttributesBuilder headingAttribs = new AttributesBuilder(3);
            headingAttribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            headingAttribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            headingAttribs.Add(ViewAttributes.TextAttribKey, "Rear Seat");
            ViewElement heading = ViewElement.Create<Label>(
                new RearSeatLabelFactory(),
                new RearSeatLabelDiff(),
                new RearSeatLabelApply(),
                headingAttribs);

            // Unlike baggage, the rear seat mass is read from the app model rather than the glider
            // record; zero or less again leaves the entry empty so the placeholder shows.
            string massText = model.RearSeatMass > 0.0 ? model.RearSeatMass.ToString() : "";

            AttributesBuilder entryAttribs = new AttributesBuilder(6);
            entryAttribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Fill);
            entryAttribs.Add(ViewAttributes.KeyboardAttribKey, Keyboard.Numeric);
            // Three characters allow whole values up to 999, compared with two for baggage.
            entryAttribs.Add(ViewAttributes.MaxLengthAttribKey, 3);
            entryAttribs.Add(ViewAttributes.PlaceholderAttribKey, "Mass in pounds");
            entryAttribs.Add(ViewAttributes.TextAttribKey, massText);
            entryAttribs.Add(ViewAttributes.TextChangedAttribKey, new EventHandler<TextChangedEventArgs>(new RearMassEntryTextChangedHandler(dispatch).Invoke));
            ViewElement entry = ViewElement.Create<Entry>(
                new RearMassEntryFactory(),
                new RearMassEntryDiff(),
                new EmptyKeyedUpdater(),
                entryAttribs);

            AttributesBuilder unitAttribs = new AttributesBuilder(3);
            unitAttribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            unitAttribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            unitAttribs.Add(ViewAttributes.TextAttribKey, " lb");
            ViewElement unitLabel = ViewElement.Create<Label>(
                new LabelFactory6(),
                new LabelUpdater6(),
                new RearUnitLabelApply(),
                unitAttribs);

            // RearSeatArm is an option and .Value is read without a check, so this row needs a
            // glider that has a rear seat arm. The scaled value is rounded to whole millimetres:
            // 123.456 becomes 1234.56 and then 1235, shown as "[1235 mm]"; Math.Round sends exact
            // halves to the even neighbour.
            double armInMillimetres = Math.Round(currentGliderModel.RearSeatArm.Value * 10.0);
            string armText = string.Concat("[", armInMillimetres.ToString(), " mm]");
            AttributesBuilder armAttribs = new AttributesBuilder(2);
            armAttribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            armAttribs.Add(ViewAttributes.TextAttribKey, armText);
            ViewElement armLabel = ViewElement.Create<Label>(
                new RearWeightInfoLabelFactory(),
                new RearWeightInfoLabelDiff(),
                new RearWeightInfoLabelApply(),
                armAttribs);

            // Same four-control layout as the baggage row: heading, entry, unit label, arm label.
            FSharpList<ViewElement> controls =
                FSharpList<ViewElement>.Cons(heading,
                FSharpList<ViewElement>.Cons(entry,
                FSharpList<ViewElement>.Cons(unitLabel,
                FSharpList<ViewElement>.Cons(armLabel, FSharpList<ViewElement>.Empty))));
            // Always Some, like the baggage row.
            return FSharpOption<FSharpList<ViewElement>>.Some(controls);
        }

        internal static IEnumerable<ViewElement> FrontSeatErrorView(Unit unitVar)
        {
            // Four attributes: centring, bold font, the message and red text colour.
            AttributesBuilder attribs = new AttributesBuilder(4);
            attribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            attribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            attribs.Add(ViewAttributes.TextAttribKey, "Front seat cannot be empty");
            attribs.Add(ViewAttributes.TextColorAttribKey, Color.Red);
            ViewElement label = ViewElement.Create<Label>(
                new FrontSeatErrorLabelFactory(),
                new FrontSeatErrorLabelDiff(),
                new FrontSeatErrorLabelApply(),
                attribs);
            // Wrapped as a single-element sequence so it can be appended where a row is expected.
            return SeqModule.Singleton<ViewElement>(label);
        }
    }
}
