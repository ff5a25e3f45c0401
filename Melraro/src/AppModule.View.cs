/*
 * Builds the Fabulous view tree for the app's pages and holds the ballast arithmetic those pages
 * show. view reads the selected glider from the model, then picks one of four pages by
 * CurrentPage.Tag; each page is a NavigationPage made by page around a stack or scroll of rows
 * built by the smaller helpers. User input becomes Msg values: entries dispatch their raw text,
 * pickers dispatch their selected index, and buttons and the toolbar item run handlers given
 * dispatch. The WithBallastMasses helpers return a new Glider whose box masses are worked out from
 * its weight counts, leaving the given glider as it is.
 */
using System;
using System.Collections.Generic;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xamarin.Forms;
using Glider = Melraro.Models.Model.Glider;
using Keyed = Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, Microsoft.FSharp.Core.FSharpValueOption<Fabulous.ViewElement>, Fabulous.ViewElement, object, Microsoft.FSharp.Core.Unit>;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Maps only the empty string to "0" and returns any other text unchanged, null included,
        /// since String.Equals(null, "") is false. For example, "" gives "0" and "12" stays "12".
        /// </summary>
        public static string returnZeroForEmpty(string txt)
        {
            return String.Equals(txt, "") ? "0" : txt;
        }

        /// <summary>
        /// A ballast box's mass in pounds: big weights of 2.4 kg and small ones of 1.2 kg.
        /// </summary>
        internal static double ballastBoxMass(int bigWeights, int smallWeights)
        {
            // Converts the counts to kilograms, then to pounds at 2.2046 lb per kg. For 2 big and
            // 1 small weights: (4.8 + 1.2) × 2.2046 = 13.2276 lb.
            return (bigWeights * 2.4 + smallWeights * 1.2) * 2.2046;
        }

        /// <summary>
        /// Reads the front counts from the glider, so they must be set on it before this is called.
        /// tailBallastBoxMass does the same with the tail counts.
        /// </summary>
        internal static double frontBallastBoxMass(Glider glider)
        {
            return ballastBoxMass(glider.FrontBallastBigWeights, glider.FrontBallastSmallWeights);
        }

        internal static double tailBallastBoxMass(Glider glider)
        {
            return ballastBoxMass(glider.TailBallastBigWeights, glider.TailBallastSmallWeights);
        }

        /// <summary>
        /// Every count must be 0 or more (a picker reports -1 for no selection), and the front box
        /// must not weigh more than MaxFrontBallastMass where the glider sets it.
        /// </summary>
        public static bool checkIfBallastBoxWeightsValid(Glider glider)
        {
            // Short-circuits left to right, so a negative count returns false before any mass is
            // worked out. With a limit of 20 lb, 3 big and 1 small weights give 8.4 kg = 18.52 lb
            // and pass, while 4 big weights give 21.16 lb and fail. The tail box is checked for
            // its counts only, not its mass.
            return glider.FrontBallastBigWeights >= 0 && glider.FrontBallastSmallWeights >= 0 &&
                   glider.TailBallastBigWeights >= 0 && glider.TailBallastSmallWeights >= 0 &&
                   (glider.MaxFrontBallastMass == null || frontBallastBoxMass(glider) <= glider.MaxFrontBallastMass.Value);
        }

        /// <summary>
        /// Copies every other field of g into a new Glider, so g itself is left as it is;
        /// frontBallastMass and changeableBallastMass fill their own slots. The arguments must
        /// follow the Glider constructor's order, so a field added to or moved in Glider must be
        /// matched here.
        /// </summary>
        internal static Glider WithBallastMasses(Glider g, double frontBallastMass, FSharpOption<double> changeableBallastMass)
        {
            return new Glider(g.Name, g.Registration, g.NumSeats, g.EmptyMass, g.MinFrontSeatLoad, g.MaxFrontSeatLoad, g.MaxCockpitLoad,
                g.MaxTakeOffMass, g.MaxFrontBallastMass, g.MaxBaggageMass, g.MaxTrimBallastMass, g.EmptyMassArm, g.FrontBallastArm,
                g.FrontSeatArm, g.RearSeatArm, g.BaggageArm, g.ForwardCgLimit, g.RearCgLimit, g.CgLimits, g.FixedMass, g.FixedMoment,
                g.WinchLaunchSpeed, g.AerotowSpeed, g.ManoeuvringSpeed, g.RoughAirSpeed, g.NeverExceedSpeed, g.LandingGearSpeed,
                g.StallSpeed, g.MinSink, g.BestGlide, g.ApproachSpeed, g.FrontBallastBigWeights, g.FrontBallastSmallWeights,
                g.TailBallastBigWeights, g.TailBallastSmallWeights, g.BallastBoxWeightsValid, g.ChangeableBallastArm,
                g.BigBallastWeightMass, g.SmallBallastWeightMass, g.ComputeCockpitMass, g.MaxTailBallastWeights, frontBallastMass,
                g.BaggageMass, g.WaterBallastCapacity, g.TailWaterBallastMass, g.WingWaterBallastMass, changeableBallastMass);
        }

        /// <summary>
        /// Puts the front box mass, computed from the counts already on the glider, into
        /// FrontBallastMass and keeps ChangeableBallastMass. The front small version does exactly
        /// the same, whichever count changed.
        /// </summary>
        internal static Glider UpdateChangeableBallastFrontBig(Glider glider, Unit unitVar)
        {
            return WithBallastMasses(glider, frontBallastBoxMass(glider), glider.ChangeableBallastMass);
        }

        internal static Glider UpdateChangeableBallastFrontSmall(Glider glider, Unit unitVar)
        {
            return WithBallastMasses(glider, frontBallastBoxMass(glider), glider.ChangeableBallastMass);
        }

        /// <summary>
        /// The tail box counts as changeable ballast, at ChangeableBallastArm.
        /// </summary>
        internal static Glider UpdateChangeableBallastTailBig(Glider glider, Unit unitVar)
        {
            // Always gives Some, so even zero tail weights set ChangeableBallastMass to Some 0.0
            // rather than None. FrontBallastMass is kept.
            return WithBallastMasses(glider, glider.FrontBallastMass, FSharpOption<double>.Some(tailBallastBoxMass(glider)));
        }

        internal static Glider UpdateChangeableBallastTailSmall(Glider glider, Unit unitVar)
        {
            // Gives the same result as the big-weight version, since both read both tail counts.
            return WithBallastMasses(glider, glider.FrontBallastMass, FSharpOption<double>.Some(tailBallastBoxMass(glider)));
        }

        internal static ViewElement label(string text, Color textColor, FSharpFunc<Unit, Label> factory,
            OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit> updater, Keyed keyed)
        {
            // A capacity of 3 fits the most attributes this adds. TextColor is set only for a
            // non-default colour, so passing Color.Default leaves the platform's colour in place.
            AttributesBuilder attribs = new AttributesBuilder(3);
            attribs.Add(ViewAttributes.VerticalOptionsAttribKey, LayoutOptions.Center);
            attribs.Add(ViewAttributes.TextAttribKey, text);
            if (textColor != Color.Default)
            {
                attribs.Add(ViewAttributes.TextColorAttribKey, textColor);
            }
            return ViewElement.Create<Label>(factory, updater, keyed, attribs);
        }

        internal static string armText(double arm)
        {
            // Multiplies by 10 and rounds to a whole number using Math.Round's default
            // round-to-even rule. So 52.34 shows as [523 mm], and 52.25, whose product is exactly
            // 522.5, shows as [522 mm].
            return string.Concat("[", Math.Round(arm * 10.0).ToString(), " mm]");
        }

        /// <summary>
        /// A mass entry, as the rear seat and baggage ones: empty for no mass, so the placeholder shows.
        /// </summary>
        internal static ViewElement massEntry(double mass, int maxLength, EventHandler<TextChangedEventArgs> textChanged, FSharpFunc<Unit, Entry> factory,
            OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Entry, Unit> updater, Keyed keyed)
        {
            // All six attributes are always set. A mass of zero or less shows as empty text; a
            // positive one uses mass.ToString() in the current culture, so the decimal separator
            // follows the device. maxLength caps the typed characters: 3 allows up to 999 lb, 2 up
            // to 99.
            AttributesBuilder entryAttribs = new AttributesBuilder(6);
            entryAttribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Fill);
            entryAttribs.Add(ViewAttributes.KeyboardAttribKey, Keyboard.Numeric);
            entryAttribs.Add(ViewAttributes.MaxLengthAttribKey, maxLength);
            entryAttribs.Add(ViewAttributes.PlaceholderAttribKey, "Mass in pounds");
            entryAttribs.Add(ViewAttributes.TextAttribKey, mass > 0.0 ? mass.ToString() : "");
            entryAttribs.Add(ViewAttributes.TextChangedAttribKey, textChanged);
            return ViewElement.Create<Entry>(factory, updater, keyed, entryAttribs);
        }

        /// <summary>
        /// The front seat row, as RearSeatInputView: heading, mass entry, unit and arm.
        /// </summary>
        internal static FSharpOption<FSharpList<ViewElement>> FrontSeatInputView(Model model, FSharpFunc<Msg, Unit> dispatch, Glider currentGliderModel, Unit unitVar)
        {
            // The front seat entry takes at most three characters, and its text changes go to
            // FrontSeatMassChangedHandler built on dispatch. The row's four elements are returned
            // in display order, wrapped in Some.
            ViewElement entry = massEntry(model.FrontSeatMass, 3, new FrontSeatMassChangedHandler(dispatch).Invoke,
                new FrontSeatEntryFactory(), new FrontSeatEntryUpdater(), new FrontSeatEntryKeyedNoOp());
            return FSharpOption<FSharpList<ViewElement>>.Some(ListModule.OfArray(new[]
            {
                label("Front Seat", Color.Default, new HeaderLabelFactory(), new HeaderLabelUpdater(), new HeaderLabelKeyedNoOp()),
                entry,
                label(" lb", Color.Default, new FrontMassLabelFactory(), new FrontMassLabelUpdater(), new FrontMassLabelKeyedNoOp()),
                label(armText(currentGliderModel.FrontSeatArm), Color.Default, new RearMassLabelFactory(), new RearMassLabelUpdater(), new RearMassLabelKeyedNoOp())
            }));
        }

        /// <summary>
        /// The front ballast row of the gliders without a ballast box, on the ballast status colour.
        /// </summary>
        internal static IEnumerable<ViewElement> FrontBallastInputView(FSharpFunc<Msg, Unit> dispatch, Glider currentGliderModel, Color frontBallastLoadStatus, Unit unitVar)
        {
            // Takes two characters at most, so front ballast goes up to 99 lb. Each text change
            // dispatches UpdateFrontBallastMass with the new text.
            ViewElement entry = massEntry(currentGliderModel.FrontBallastMass, 2, new FrontBallastMassChangedHandler(dispatch).Invoke,
                new EntryFactory(), new EntryUpdater(), new EntryKeyedUpdater());
            // The background colour covers the whole row: heading, entry, unit and arm. The row is
            // returned as a one-element sequence so the caller can splice it in with other rows.
            AttributesBuilder rowAttribs = new AttributesBuilder(4);
            rowAttribs.Add(ViewAttributes.BackgroundColorAttribKey, frontBallastLoadStatus);
            rowAttribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Fill);
            rowAttribs.Add(ViewAttributes.ChildrenAttribKey, new[]
            {
                label("Front Ballast", Color.Default, new BallastLabelFactory(), new BallastLabelUpdater(), new BallastLabelKeyedNoOp()),
                entry,
                label(" lb", Color.Default, new PoundsUnitLabelFactory(), new PoundsUnitLabelDiff(), new PoundsUnitLabelApply()),
                label(armText(currentGliderModel.FrontBallastArm), Color.Default, new ExtraLabelFactory(), new ExtraLabelUpdater(), new ExtraKeyedUpdater())
            });
            rowAttribs.Add(ViewAttributes.StackLayoutOrientationAttribKey, StackOrientation.Horizontal);
            return SeqModule.Singleton(ViewElement.Create<StackLayout>(new StackLayoutFactory1(), new StackLayoutUpdater1(), new StackLayoutAttachedNoOp1(), rowAttribs));
        }

        /// <summary>
        /// The DG1000's ballast rows: the button to its ballast box page, then the box summary.
        /// </summary>
        internal static IEnumerable<ViewElement> BallastBoxView(FSharpFunc<Msg, Unit> dispatch, Glider currentGliderModel, Color frontBallastLoadStatus, Unit unitVar)
        {
            // The button's command is SelectBallastBoxAction built on dispatch. SeqModule.Delay
            // defers creating GliderElementsSequence until the result is enumerated, and creates
            // it again on each enumeration.
            ViewElement ballastBox = button("Ballast Box", new SelectBallastBoxAction(dispatch), new ButtonFactory4(), new ButtonUpdater4(), new ButtonKeyedNoOp2());
            return SeqModule.Append(SeqModule.Singleton(ballastBox), SeqModule.Delay(new GliderElementsSequence(currentGliderModel, frontBallastLoadStatus)));
        }

        internal static IEnumerable<ViewElement> FrontBallastRequiredView(Glider currentGliderModel, Unit unitVar)
        {
            // Shows MinFrontSeatLoad through its own ToString, in a red status label.
            string text = string.Concat("Front ballast required: front seat below ", currentGliderModel.MinFrontSeatLoad.ToString(), " lb");
            return SeqModule.Singleton(label(text, Color.Red, new StatusLabelFactory(), new StatusLabelUpdater(), new StatusLabelKeyedNoOp()));
        }

        internal static IEnumerable<ViewElement> LightPilotWarningView(Unit unitVar)
        {
            // Uses orange to set this warning apart from the red status labels, while sharing
            // their factory, updater and keyed handler.
            return SeqModule.Singleton(label("Light pilot: check the trim and the front ballast", Color.Orange, new StatusLabelFactory(), new StatusLabelUpdater(), new StatusLabelKeyedNoOp()));
        }

        internal static FSharpList<ViewElement> notesWith(string notes, FSharpFunc<Unit, Span> factory,
            OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Span, Unit> updater, Keyed keyed,
            ViewElement view_limit_t, ViewElement view_limit_d, ViewElement view_performance_t, ViewElement view_performance_d, ViewElement view_other_t)
        {
            // Builds an italic span at smallSize holding the notes text. It comes last in the
            // returned list, after the five given spans in the order they were passed.
            AttributesBuilder attribs = new AttributesBuilder(3);
            attribs.Add(ViewAttributes.FontAttributesAttribKey, FontAttributes.Italic);
            attribs.Add(ViewAttributes.FontSizeAttribKey, smallSize);
            attribs.Add(ViewAttributes.TextAttribKey, notes);
            ViewElement span = ViewElement.Create<Span>(factory, updater, keyed, attribs);
            return ListModule.OfArray(new[] { view_limit_t, view_limit_d, view_performance_t, view_performance_d, view_other_t, span });
        }

        /// <summary>
        /// The DG505's notes: the caller's spans, then its own.
        /// </summary>
        internal static FSharpList<ViewElement> Dg505NoteItems(ViewElement view_limit_t, ViewElement view_limit_d, ViewElement view_performance_t, ViewElement view_performance_d, ViewElement view_other_t, Unit unitVar)
        {
            // The note starts with a tab. The span handlers here differ from Dg1000NoteItems's
            // only in their types.
            return notesWith("\tTwo-seater: both seats count in the cockpit load", new SpanFactoryEight(), new SpanUpdaterEight(), new NoOpKeyedHandlerThirteen(), view_limit_t, view_limit_d, view_performance_t, view_performance_d, view_other_t);
        }

        internal static FSharpList<ViewElement> Dg1000NoteItems(ViewElement view_limit_t, ViewElement view_limit_d, ViewElement view_performance_t, ViewElement view_performance_d, ViewElement view_other_t, Unit unitVar)
        {
            // The newline splits the two notes into separate lines within one span, and each line
            // starts with a tab.
            return notesWith("\tTwo-seater: both seats count in the cockpit load\n\tSet the ballast box weights on the Ballast Box page", new SpanFactoryNine(), new SpanUpdaterNine(), new NoOpKeyedHandlerFourteen(), view_limit_t, view_limit_d, view_performance_t, view_performance_d, view_other_t);
        }

        internal static FSharpOption<FSharpList<ViewElement>> FrontBallastView(Glider currentGliderModel, string totalText, Unit unitVar)
        {
            // totalText arrives already formatted by the caller, while the counts use ToString.
            // For 2 big, 1 small and a total of "13.23", this reads "Front box: 2 big, 1 small =
            // 13.23 lb", returned as Some of a one-element list.
            string text = string.Concat("Front box: ", currentGliderModel.FrontBallastBigWeights.ToString(), " big, ",
                currentGliderModel.FrontBallastSmallWeights.ToString(), " small = ", totalText, " lb");
            return FSharpOption<FSharpList<ViewElement>>.Some(FSharpList<ViewElement>.Cons(
                label(text, Color.Default, new SecondLabelFactory2(), new SecondLabelUpdater2(), new NoOpKeyedHandlerFive()), FSharpList<ViewElement>.Empty));
        }

        /// <summary>
        /// The tail box row: the weights and their mass, on the given colour.
        /// </summary>
        internal static IEnumerable<ViewElement> TailBallastSummaryView(Glider currentGliderModel, Color frontBallastLoadStatus, Unit unitVar)
        {
            // The mass uses F2 in the invariant culture, so it always has two decimals and a
            // point. For example, 1 big and 1 small weight give 3.6 kg × 2.2046 = 7.93656, shown
            // as 7.94. The row's background is the colour passed in.
            string text = string.Concat("Tail box: ", currentGliderModel.TailBallastBigWeights.ToString(), " big, ",
                currentGliderModel.TailBallastSmallWeights.ToString(), " small = ",
                tailBallastBoxMass(currentGliderModel).ToString("F2", System.Globalization.CultureInfo.InvariantCulture), " lb");
            AttributesBuilder attribs = new AttributesBuilder(4);
            attribs.Add(ViewAttributes.BackgroundColorAttribKey, frontBallastLoadStatus);
            attribs.Add(ViewAttributes.HorizontalOptionsAttribKey, LayoutOptions.Start);
            attribs.Add(ViewAttributes.ChildrenAttribKey, new[] { label(text, Color.Default, new LabelFactory5(), new LabelUpdater5(), new NoOpKeyedHandlerThree()) });
            attribs.Add(ViewAttributes.StackLayoutOrientationAttribKey, StackOrientation.Horizontal);
            return SeqModule.Singleton(ViewElement.Create<StackLayout>(new ContentStackLayoutFactory(), new ContentStackLayoutUpdater(), new ContentStackLayoutKeyedNoOp(), attribs));
        }

        internal static IEnumerable<ViewElement> InvalidBallastBoxView(Unit unitVar)
        {
            // Uses the same red status label as FrontBallastRequiredView.
            return SeqModule.Singleton(label("Ballast box weights not valid", Color.Red, new StatusLabelFactory(), new StatusLabelUpdater(), new StatusLabelKeyedNoOp()));
        }

        internal static ViewElement button(string text, FSharpFunc<Unit, Unit> command, FSharpFunc<Unit, Button> factory,
            OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Button, Unit> updater, Keyed keyed)
        {
            // The command runs when the button is pressed; it is the caller's handler that
            // dispatches any message.
            AttributesBuilder attribs = new AttributesBuilder(2);
            attribs.Add(ViewAttributes.CommandAttribKey, command);
            attribs.Add(ViewAttributes.TextAttribKey, text);
            return ViewElement.Create<Button>(factory, updater, keyed, attribs);
        }

        internal static ViewElement countPicker(string title, int count, FSharpFunc<Tuple<int, FSharpOption<string>>, Unit> handler,
            FSharpFunc<Unit, Picker> factory, OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Picker, Unit> updater, Keyed keyed)
        {
            AttributesBuilder attribs = new AttributesBuilder(4);
            // Items are 0 to 10 in order, so the count doubles as the selected index, and the
            // index the handler receives is the count that was picked.
            attribs.Add(ViewAttributes.PickerItemsSourceAttribKey, new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            attribs.Add(ViewAttributes.SelectedIndexAttribKey, count);
            attribs.Add(ViewAttributes.TitleAttribKey, title);
            // The handler gets the new index together with the selected item's text as an option.
            // The front dispatchers here use only the index.
            attribs.Add(ViewAttributes.SelectedIndexChangedAttribKey, ViewConverters.makePickerSelectedIndexChangedEventHandler(handler));
            return ViewElement.Create<Picker>(factory, updater, keyed, attribs);
        }

        internal static ViewElement stack(IEnumerable<ViewElement> children, FSharpFunc<Unit, StackLayout> factory,
            OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, StackLayout, Unit> updater, Keyed keyed)
        {
            AttributesBuilder attribs = new AttributesBuilder(1);
            // Children are read into an array here, so a lazy sequence such as GliderViewSequence
            // runs once each time the view is built.
            attribs.Add(ViewAttributes.ChildrenAttribKey, SeqModule.ToArray(children));
            return ViewElement.Create<StackLayout>(factory, updater, keyed, attribs);
        }

        internal static ViewElement scroll(ViewElement content)
        {
            AttributesBuilder attribs = new AttributesBuilder(1);
            attribs.Add(ViewAttributes.ContentAttribKey, content);
            // Wraps the content so that a page taller than the screen can scroll.
            return ViewElement.Create<ScrollView>(new ScrollViewFactory(), new ScrollViewUpdater(), new ScrollViewKeyedNoOp(), attribs);
        }

        /// <summary>
        /// A navigation page whose one page shows the title, the toolbar items and the content.
        /// </summary>
        internal static ViewElement page(string title, ViewElement[] toolbarItems, ViewElement content,
            FSharpFunc<Unit, NavigationPage> navFactory, OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, NavigationPage, Unit> navUpdater,
            Keyed navKeyed, FSharpFunc<Unit, CustomContentPage> factory,
            OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, CustomContentPage, Unit> updater, Keyed keyed)
        {
            // Builds the content page first and hands it in as the navigation page's only page.
            // Nothing sits beneath it, so leaving a page is done by dispatching, as the Back
            // buttons do.
            AttributesBuilder pageAttribs = new AttributesBuilder(3);
            pageAttribs.Add(ViewAttributes.TitleAttribKey, title);
            pageAttribs.Add(ViewAttributes.ToolbarItemsAttribKey, toolbarItems);
            pageAttribs.Add(ViewAttributes.ContentAttribKey, content);
            ViewElement contentPage = ViewElement.Create<CustomContentPage>(factory, updater, keyed, pageAttribs);
            AttributesBuilder attribs = new AttributesBuilder(1);
            attribs.Add(ViewAttributes.PagesAttribKey, new[] { contentPage });
            return ViewElement.Create<NavigationPage>(navFactory, navUpdater, navKeyed, attribs);
        }

        /// <summary>
        /// One navigation page per root page kind, showing the selected glider.
        /// </summary>
        public static ViewElement view(Model model, FSharpFunc<Msg, Unit> dispatch)
        {
            // SelectedGlider is cast to int and used as the array index, so it must be below
            // GlidersToChoose's length or the lookup throws IndexOutOfRangeException.
            int index = (int)model.SelectedGlider;
            Glider currentGliderModel = model.GlidersToChoose[index];
            // The Back buttons on the About and Ballast Box pages share this one handler.
            FSharpFunc<Unit, Unit> back = new WeightAndBalanceRootDispatcher(dispatch);
            // WeightAndBalance has no case of its own, so it falls to the default branch, as does
            // any unlisted tag.
            switch (model.CurrentPage.Tag)
            {
                case RootPageKind.Tags.Info:
                {
                    // ViewElementSequence starts from the model, dispatch and glider index, and
                    // stack reads it in full.
                    ViewElement parameters = stack(new ViewElementSequence(model, dispatch, index, 0, null),
                        new StackLayoutFactory1(), new StackLayoutUpdater1(), new StackLayoutAttachedNoOp1());
                    return page("Flight Parameters", Array.Empty<ViewElement>(), scroll(parameters),
                        new NavigationPageFactory1(), new NavigationPageUpdater1(), new NavigationPageAttachedUpdater1(),
                        new ContentPageFactory1(), new ContentPageUpdater1(), new ContentPageAttachedNoOp1());
                }

                case RootPageKind.Tags.About:
                {
                    ViewElement about = stack(new[]
                        {
                            label("Weight and balance of the club's gliders: the cockpit load and the centre of gravity from the seat, ballast and baggage masses.",
                                Color.Default, new LabelFactory5(), new LabelUpdater5(), new NoOpKeyedHandlerThree()),
                            button("Back", back, new ButtonFactory3(), new ButtonUpdater3(), new NoOpKeyedHandlerFour())
                        }, new MainStackLayoutFactory(), new MainStackLayoutUpdater(), new MainStackLayoutKeyedNoOp());
                    return page("About", Array.Empty<ViewElement>(), about,
                        new NavigationPageFactory22(), new NavigationPageUpdater22(), new NavigationPageAttachedUpdater22(),
                        new ContentPageFactory2(), new ContentPageUpdater22(), new ContentPageAttachedNoOp2());
                }

                case RootPageKind.Tags.DG1000BallastBox:
                {
                    // The tail pickers come first, then the front ones. Each starts at the
                    // glider's current count and sends picks to its own dispatcher.
                    ViewElement[] pickers =
                    {
                        countPicker("Tail big weights", currentGliderModel.TailBallastBigWeights, new BigBallastWeightDispatcher(dispatch),
                            new PickerFactory3(), new PickerUpdater3(), new NoOpKeyedHandlerOne()),
                        countPicker("Tail small weights", currentGliderModel.TailBallastSmallWeights, new SmallBallastWeightDispatcher(dispatch),
                            new BallastPickerFactory(), new BallastPickerUpdater(), new NoOpKeyedHandlerTwo()),
                        countPicker("Front big weights", currentGliderModel.FrontBallastBigWeights, new FrontBigBallastWeightDispatcher(dispatch),
                            new PickerFactory3(), new PickerUpdater3(), new NoOpKeyedHandlerOne()),
                        countPicker("Front small weights", currentGliderModel.FrontBallastSmallWeights, new FrontSmallBallastWeightDispatcher(dispatch),
                            new BallastPickerFactory(), new BallastPickerUpdater(), new NoOpKeyedHandlerTwo())
                    };
                    // A valid box keeps the front ballast within its limit, so the summary shows on white.
                    IEnumerable<ViewElement> summary = new GliderElementsSequence(currentGliderModel, Color.White).Invoke(null);
                    ViewElement backButton = button("Back", back, new ButtonFactory3(), new ButtonUpdater3(), new NoOpKeyedHandlerFour());
                    // Stacks the pickers, then the summary, then the Back button, inside a scroll
                    // view.
                    ViewElement box = stack(SeqModule.Append(pickers, SeqModule.Append(summary, new[] { backButton })),
                        new ContentStackLayoutFactory(), new ContentStackLayoutUpdater(), new ContentStackLayoutKeyedNoOp());
                    return page("Ballast Box", Array.Empty<ViewElement>(), scroll(box),
                        new NavigationPageFactory22(), new NavigationPageUpdater22(), new NavigationPageAttachedUpdater22(),
                        new ContentPageFactory2(), new ContentPageUpdater22(), new ContentPageAttachedNoOp2());
                }

                default:
                {
                    // The About toolbar item runs AboutPageNavigator built on dispatch. It is the
                    // only toolbar item on any page; the other pages pass an empty array.
                    AttributesBuilder toolbarAttribs = new AttributesBuilder(2);
                    toolbarAttribs.Add(ViewAttributes.CommandAttribKey, new AboutPageNavigator(dispatch));
                    toolbarAttribs.Add(ViewAttributes.TextAttribKey, "About");
                    ViewElement about = ViewElement.Create<ToolbarItem>(new ToolbarItemFactory(), new ToolbarItemUpdater(), new ToolbarItemKeyedNoOp(), toolbarAttribs);
                    // GliderViewSequence starts at state 0 with empty locals. These starting
                    // arguments must stay the same as GetFreshEnumerator's, so that every pass
                    // over the rows begins alike.
                    ViewElement weightAndBalance = stack(new GliderViewSequence(model, dispatch, index, currentGliderModel,
                            false, default, default, false, false, false, default, default, null, null, null, null, null, null, 0, null),
                        new StackLayoutFactory(), new StackLayoutUpdater(), new NoOpAttributeUpdater());
                    return page("Weight and Balance", new[] { about }, scroll(weightAndBalance),
                        new NavigationPageFactory(), new NavigationPageUpdater(), new NavigationPageAttachedUpdater(),
                        new CustomContentPageFactory(), new ContentPageUpdater(), new ContentPageKeyedNoOp());
                }
            }
        }

        internal sealed partial class BigBallastWeightDispatcher
        {
            /// <summary>
            /// Holds the dispatch that view passes in, and is hidden from the debugger's variable
            /// view.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Msg, Unit> dispatch;
        }

        /// <summary>
        /// Turns a picker selection into a big front ballast count, as the tail dispatchers do.
        /// </summary>
        internal sealed class FrontBigBallastWeightDispatcher : FSharpFunc<Tuple<int, FSharpOption<string>>, Unit>
        {
            public FSharpFunc<Msg, Unit> dispatch;

            internal FrontBigBallastWeightDispatcher(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            /// <summary>
            /// Item1 is the new selected index, which countPicker's items make equal to the count;
            /// the item text in Item2 is not used. A cleared selection of -1 is passed on as it is.
            /// </summary>
            public override Unit Invoke(Tuple<int, FSharpOption<string>> tupledArg)
            {
                return dispatch.Invoke(Msg.NewFrontBallastBigWeight(tupledArg.Item1));
            }
        }

        internal sealed class FrontSmallBallastWeightDispatcher : FSharpFunc<Tuple<int, FSharpOption<string>>, Unit>
        {
            public FSharpFunc<Msg, Unit> dispatch;

            internal FrontSmallBallastWeightDispatcher(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            public override Unit Invoke(Tuple<int, FSharpOption<string>> tupledArg)
            {
                // Works the same as the big-weight version but builds FrontBallastSmallWeight.
                return dispatch.Invoke(Msg.NewFrontBallastSmallWeight(tupledArg.Item1));
            }
        }

        /// <summary>
        /// FrontBallastInputView passes this handler's Invoke as the entry's TextChanged handler.
        /// </summary>
        internal sealed class FrontBallastMassChangedHandler
        {
            public FSharpFunc<Msg, Unit> dispatch;

            public FrontBallastMassChangedHandler(FSharpFunc<Msg, Unit> dispatch)
            {
                this.dispatch = dispatch;
            }

            internal void Invoke(object sender, TextChangedEventArgs args)
            {
                // Sends the new text as it is, empty or not, leaving its conversion to a mass to
                // whatever receives the message.
                dispatch.Invoke(Msg.NewUpdateFrontBallastMass(args.NewTextValue));
            }
        }

        internal sealed partial class SpareStackLayoutUpdater
        {
            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, StackLayout target)
            {
                // Hands the previous and current view elements to ViewBuilders.UpdateStackLayout,
                // which brings the target up to date. The null returned is F#'s unit value.
                ViewBuilders.UpdateStackLayout(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class KeyedNoOpUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                // Ignores the key, both views and the target, so nothing is updated per key.
                return null;
            }
        }

        internal sealed partial class GliderViewSequence
        {
            public override void Close()
            {
                // Close only sets State to 22, and CheckClose returns false, so no close step is
                // requested.
                this.State = 22;
            }

            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override ViewElement LastGenerated
            {
                get
                {
                    // Returns the element the sequence produced most recently.
                    return this.current;
                }
            }

            /// <summary>
            /// Starts a new pass from state 0 with the same model, dispatch, index and glider.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override IEnumerator<ViewElement> GetFreshEnumerator()
            {
                // Passes the same zero and null starting values that view uses, so the fresh copy
                // shares no progress with this one.
                return new GliderViewSequence(this.model, this.dispatch, this.index, this.currentGliderModel, false, default, default,
                    false, false, false, default, default, null, null, null, null, null, null, 0, null);
            }
        }
    }
}
