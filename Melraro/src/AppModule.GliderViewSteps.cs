/*
 * Builds the weight-and-balance screen as a lazy sequence of view elements: a navigation button, a
 * heading, a glider picker, the empty-mass line, the cockpit, ballast, seat and baggage rows, the
 * warnings and errors, and finally the ballast slider. GenerateNext is a state machine over the
 * State field. Each call runs until it returns 1 with one element in current, 2 with the remaining
 * sequence in next, or 0 at the end. Limit checks in early states store colours and flags in
 * fields that later states read, so the states must run in their fixed order. Sub-views are
 * drained through enumerator fields, and each one is disposed and cleared before the sequence
 * moves on.
 */
namespace Melraro
{
	using Models;
	using Fabulous;
	using Fabulous.XamarinForms;
	using System.Collections.Generic;
	using System.Linq;
	using Xamarin.Forms;
	using System;
	using Microsoft.FSharp.Core;
	using Microsoft.FSharp.Core.CompilerServices;
	using Microsoft.FSharp.Collections;

	public static partial class AppModule
	{
		internal sealed partial class GliderViewSequence : GeneratedSequenceBase<ViewElement>
		{
			/// <summary>
			/// Starts from whatever State holds and loops until one element is ready. A state that
			/// only branches or drains a finished sub-view ends with continue and loops again
			/// without producing output. Before each return, State is set to the state where the
			/// next call must resume.
			/// </summary>
			public override int GenerateNext(ref IEnumerable<ViewElement> next)
			{
				// One builder variable is reused by several states. Each state assigns a fresh
				// AttributesBuilder before adding to it, so nothing carries over between elements.
				AttributesBuilder builder;
				while (true)
				{
					switch (this.State)
					{
						// Yields the bold white-on-black heading label and moves on to the glider
						// picker.
						case 1:
						{
							this.State = 2;
							builder = new AttributesBuilder(5);
							builder.Add<Xamarin.Forms.Color>(ViewAttributes.BackgroundColorAttribKey, Xamarin.Forms.Color.Black);
							builder.Add<Xamarin.Forms.FontAttributes>(ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
							builder.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, AppModule.largeSize);
							builder.Add<string>(ViewAttributes.TextAttribKey, "Weight and Balance");
							builder.Add<Xamarin.Forms.Color>(ViewAttributes.TextColorAttribKey, Xamarin.Forms.Color.White);
							this.current = ViewElement.Create<Xamarin.Forms.Label>(new LabelFactory2(), new LabelUpdater2(), new LabelKeyedNoOp(), builder);
							return 1;
						}
						case 2:
						{
							// Cached in a field because states 13 and 20 read it later. Zero or a
							// negative mass both count as empty, so FrontSeatMass 0.0 gives true.
							isFrontSeatEmpty = model.FrontSeatMass <= 0.0;
							this.State = 3;
							Melraro.Models.Model.Glider[] gliders = model.GlidersToChoose;
							// A null GlidersToChoose stops the sequence with ArgumentNullException
							// before any picker is built.
							if (gliders == null)
							{
								throw new ArgumentNullException("array");
							}
							string[] gliderNames = new string[gliders.Length];
							for (int i = 0; i < gliderNames.Length; i++)
							{
								Melraro.Models.Model.Glider glider = gliders[i];
								// Each picker entry joins Registration and Name with " - ". Entries keep the
								// array order, so index maps back to the same glider.
								gliderNames[i] = glider.Registration + " - " + glider.Name;
							}
							// The names go into an F# list and are turned back into an array for
							// PickerItemsSource, so the picker items keep the glider order.
							FSharpList<string> gliderList = ArrayModule.ToList(gliderNames);
							// Wraps dispatch so that a picker change, given as the selected index
							// and optional item text, is sent to the application.
							FSharpFunc<Tuple<int, FSharpOption<string>>, Unit> onGliderSelected = new GliderSelectedHandler(dispatch);
							AttributesBuilder attributes3 = new AttributesBuilder(5);
							attributes3.Add<Xamarin.Forms.FontAttributes>(ViewAttributes.FontAttributesAttribKey, Xamarin.Forms.FontAttributes.Bold);
							attributes3.Add<string[]>(ViewAttributes.PickerItemsSourceAttribKey, ArrayModule.OfList<string>(gliderList));
							// The picker opens at the index held by this sequence's index field,
							// which should match a position in the gliderNames array built above.
							attributes3.Add<int>(ViewAttributes.SelectedIndexAttribKey, index);
							attributes3.Add<string>(ViewAttributes.TitleAttribKey, "Select Glider");
							// The converter turns the F# handler into the EventHandler that the
							// SelectedIndexChanged attribute expects.
							attributes3.Add<EventHandler>(ViewAttributes.SelectedIndexChangedAttribKey, ViewConverters.makePickerSelectedIndexChangedEventHandler(onGliderSelected));
							this.current = ViewElement.Create<Xamarin.Forms.Picker>(new GliderPickerFactory(), new GliderPickerUpdater(), new GliderPickerEvents(), attributes3);
							return 1;
						}
						case 3:
						{
							// Both numbers are formatted with ToString, which uses the current
							// culture. EmptyMassArm is multiplied by ten before printing.
							string emptyMassText = currentGliderModel.EmptyMass.ToString();
							double tenTimesCg = 10.0 * currentGliderModel.EmptyMassArm;
							string emptyMassArmText = tenTimesCg.ToString();
							// The two %s%P() holes are filled in array order. For example,
							// EmptyMass 700 and EmptyMassArm 0.25 give "Empty mass 700 lb [Cg 2.5
							// mm]".
							string message = PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, Tuple<string, string>>("Empty mass %s%P() lb [Cg %s%P() mm]", new object[] { emptyMassText, emptyMassArmText }, null));
							this.State = 4;
							AttributesBuilder attributes3 = new AttributesBuilder(1);
							attributes3.Add<string>(ViewAttributes.TextAttribKey, message);
							this.current = ViewElement.Create<Xamarin.Forms.Label>(new EmptyMassLabelFactory(), new EmptyMassLabelUpdater(), new EmptyMassLabelEvents(), attributes3);
							return 1;
						}
						case 4:
						{
							// Calls the glider's curried load function ComputeCockpitMass with front weight, rear
							// weight and the glider itself. The result turns the row red only when
							// it is strictly above MaxCockpitLoad.
							double cockpitLoadInLb = FSharpFunc<double, double>.InvokeFast<Melraro.Models.Model.Glider, double>(currentGliderModel.ComputeCockpitMass, model.FrontSeatMass, model.RearSeatMass, currentGliderModel);
							Xamarin.Forms.Color cockpitLoadStatus;
							if (cockpitLoadInLb <= currentGliderModel.MaxCockpitLoad)
							{
								cockpitLoadStatus = Xamarin.Forms.Color.White;
							}
							else
							{
								cockpitLoadStatus = Xamarin.Forms.Color.Red;
							}
							// Kept in a field because state 20 checks it when deciding whether to
							// hide the ballast slider.
							this.cockpitLoadStatus = cockpitLoadStatus;
							this.State = 5;
							FSharpList<ViewElement> children;
							string labelText = "Cockpit load " + cockpitLoadInLb.ToString() + " lb";
							AttributesBuilder loadLabelBuilder = new AttributesBuilder(2);
							loadLabelBuilder.Add<Xamarin.Forms.Color>(ViewAttributes.BackgroundColorAttribKey, this.cockpitLoadStatus);
							loadLabelBuilder.Add<string>(ViewAttributes.TextAttribKey, labelText);
							ViewElement item = ViewElement.Create<Xamarin.Forms.Label>(new CockpitLoadLabelFactory(), new CockpitLoadLabelUpdater(), new CockpitLoadLabelEvents(), loadLabelBuilder);
							// labelText is reused for the second label, which shows the limit next
							// to the computed load.
							labelText = " [Max cockpit load " + currentGliderModel.MaxCockpitLoad.ToString() + " lb]";
							AttributesBuilder attributes3 = new AttributesBuilder(1);
							attributes3.Add<string>(ViewAttributes.TextAttribKey, labelText);
							// The row's children are the coloured load label first and then the
							// plain limit label. Only the first label carries cockpitLoadStatus.
							children = ListModule.OfArray<ViewElement>(new ViewElement[]
							{
								item,
								ViewElement.Create<Xamarin.Forms.Label>(new LabelFactory4(), new LabelUpdater4(), new LabelKeyedNoOp4(), attributes3)
							});
							builder = new AttributesBuilder(3);
							builder.Add<Xamarin.Forms.LayoutOptions>(ViewAttributes.HorizontalOptionsAttribKey, Xamarin.Forms.LayoutOptions.Fill);
							builder.Add<ViewElement[]>(ViewAttributes.ChildrenAttribKey, ArrayModule.OfList<ViewElement>(children));
							builder.Add<Xamarin.Forms.StackOrientation>(ViewAttributes.StackLayoutOrientationAttribKey, Xamarin.Forms.StackOrientation.Horizontal);
							this.current = ViewElement.Create<Xamarin.Forms.StackLayout>(new CockpitRowFactory(), new CockpitRowUpdater(), new CockpitRowEvents(), builder);
							return 1;
						}
						case 5:
						{
							Xamarin.Forms.Color frontBallastLoadStatus;
							// A glider with no front ballast limit in MaxFrontBallastMass never marks ballast red,
							// whatever FrontBallastMass holds.
							FSharpOption<double> maxFrontLoad = currentGliderModel.MaxFrontBallastMass;
							if (maxFrontLoad == null)
							{
								frontBallastLoadStatus = Xamarin.Forms.Color.White;
							}
							else
							{
								double value = maxFrontLoad.Value;
								// The limit is inclusive. With a limit of 10 and FrontBallastMass
								// of 10 the row stays white, and 10.5 turns it red.
								if (currentGliderModel.FrontBallastMass <= value)
								{
									frontBallastLoadStatus = Xamarin.Forms.Color.White;
								}
								else
								{
									frontBallastLoadStatus = Xamarin.Forms.Color.Red;
								}
							}
							// Stored for the ballast sub-view built just below and for the slider
							// decision in state 20.
							this.frontBallastLoadStatus = frontBallastLoadStatus;
							// The Dg1000 gets its own ballast rows from BallastBoxView; every other
							// glider uses FrontBallastInputView. Each writes to a separate enumerator
							// field, which the shared cleanup relies on.
							if (model.SelectedGlider == AppModule.IxbevoGlider.Dg1000)
							{
								this.@enum = AppModule.BallastBoxView(dispatch, currentGliderModel, this.frontBallastLoadStatus, null).GetEnumerator();
								this.State = 7;
							}
							else
							{
								this.enum0 = AppModule.FrontBallastInputView(dispatch, currentGliderModel, this.frontBallastLoadStatus, null).GetEnumerator();
								this.State = 9;
							}
							// No element is yielded here. The loop continues straight into state 7
							// or 9, which drains the chosen sub-view.
							continue;
						}
						case 7:
							// Yields one ballast-box element per call. Once the enumerator is
							// exhausted, the sequence falls through to the shared cleanup in state
							// 6.
							if (this.@enum.MoveNext())
							{
								this.current = this.@enum.Current;
								return 1;
							}
							this.State = 6;
							continue;
						case 9:
							// Same draining as state 7, but for the front-ballast input view. It
							// exits to state 8.
							if (this.enum0.MoveNext())
							{
								this.current = this.enum0.Current;
								return 1;
							}
							this.State = 8;
							continue;
						// Cases 6 and 8 share this cleanup. Only one of the two enumerator fields
						// was set in state 5, so both are null-checked. State is set to 22 first,
						// so an exception thrown in the steps below leaves the sequence at its end
						// state.
						case 6:
						case 8:
						{
							this.State = 22;
							if (this.@enum != null)
							{
								Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ViewElement>>(this.@enum);
								this.@enum = null;
							}
							if (this.enum0 != null)
							{
								Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ViewElement>>(this.enum0);
								this.enum0 = null;
							}
							bool pilot_in_front_and_no_passenger;
							// Requires a front mass of at least 70 and a rear mass of zero or
							// less. For example, front 80 and rear 0 give true.
							if (model.FrontSeatMass >= 70.0)
							{
								pilot_in_front_and_no_passenger = model.RearSeatMass <= 0.0;
							}
							else
							{
								pilot_in_front_and_no_passenger = false;
							}
							this.pilot_in_front_and_no_passenger = pilot_in_front_and_no_passenger;
							bool pilot_in_front_and_passenger_in_back;
							if (model.FrontSeatMass >= 70.0)
							{
								pilot_in_front_and_passenger_in_back = model.RearSeatMass >= 30.0;
							}
							else
							{
								pilot_in_front_and_passenger_in_back = false;
							}
							bool passenger_in_front_and_pilot_in_back;
							// The roles are swapped here: the rear seat needs at least 70 and the
							// front seat at least 30.
							if (model.RearSeatMass >= 70.0)
							{
								passenger_in_front_and_pilot_in_back = model.FrontSeatMass >= 30.0;
							}
							else
							{
								passenger_in_front_and_pilot_in_back = false;
							}
							bool invalid_input_for_2_seater;
							// A two-seater is invalid when none of the three seat patterns holds.
							// For example, front 50 and rear 50 fail all three, because neither
							// seat reaches 70, so the result is true. A single-seater always gets
							// false.
							if (currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.Two, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer))
							{
								invalid_input_for_2_seater = !this.pilot_in_front_and_no_passenger && !pilot_in_front_and_passenger_in_back && !passenger_in_front_and_pilot_in_back;
							}
							else
							{
								invalid_input_for_2_seater = false;
							}
							this.invalid_input_for_2_seater = invalid_input_for_2_seater;
							// Ballast is required when the front seat is below the minimum in MinFrontSeatLoad.
							// On a two-seater this applies only when the rear seat is empty, since
							// a rear occupant is treated as removing the need.
							bool frontBallastRequired;
							if (model.FrontSeatMass < currentGliderModel.MinFrontSeatLoad)
							{
								frontBallastRequired = !currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.Two, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer) || model.RearSeatMass <= 0.0;
							}
							else
							{
								frontBallastRequired = false;
							}
							bool frontBallastRequiredAndNotPresent;
							if (frontBallastRequired)
							{
								// Ballast counts as absent at zero or below. Any positive
								// FrontBallastMass clears the requirement.
								frontBallastRequiredAndNotPresent = currentGliderModel.FrontBallastMass <= 0.0;
							}
							else
							{
								frontBallastRequiredAndNotPresent = false;
							}
							this.frontBallastRequiredAndNotPresent = frontBallastRequiredAndNotPresent;
							// Red wins over orange: the seat is red when over MaxFrontSeatLoad, under 1, or
							// missing required ballast. Orange only marks a single-seater pilot
							// under 70 who is otherwise within limits.
							Xamarin.Forms.Color frontSeatLoadStatus;
							// A front mass below 1.0, such as 0.5, is red even when it is within
							// MaxFrontSeatLoad.
							if (model.FrontSeatMass > currentGliderModel.MaxFrontSeatLoad || model.FrontSeatMass < 1.0 || this.frontBallastRequiredAndNotPresent)
							{
								frontSeatLoadStatus = Xamarin.Forms.Color.Red;
							}
							else
							{
								bool lightPilotInSingleSeater = currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.One, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer) && model.FrontSeatMass < 70.0;
								if (lightPilotInSingleSeater)
								{
									frontSeatLoadStatus = Xamarin.Forms.Color.Orange;
								}
								else
								{
									frontSeatLoadStatus = Xamarin.Forms.Color.White;
								}
							}
							this.frontSeatLoadStatus = frontSeatLoadStatus;
							// State is set to 10 before FrontSeatInputView runs, so the next call
							// resumes at the pilot-weight warning.
							this.State = 10;
							// FrontSeatInputView may return None. In that case the row is built
							// without a Children attribute.
							FSharpOption<FSharpList<ViewElement>> moreFrontSeatStuff = AppModule.FrontSeatInputView(model, dispatch, currentGliderModel, null);
							int attributeCount;
							if (moreFrontSeatStuff == null)
							{
								attributeCount = 1;
							}
							else
							{
								attributeCount = 2;
							}
							// The builder capacity matches the number of Add calls that follow.
							// Without children the count is 1+1+1 = 3 (colour, options,
							// orientation), and with children it is 2+1+1 = 4.
							attributeCount = attributeCount + 1 + 1;
							builder = new AttributesBuilder(attributeCount);
							builder.Add<Xamarin.Forms.Color>(ViewAttributes.BackgroundColorAttribKey, this.frontSeatLoadStatus);
							builder.Add<Xamarin.Forms.LayoutOptions>(ViewAttributes.HorizontalOptionsAttribKey, Xamarin.Forms.LayoutOptions.Fill);
							if (moreFrontSeatStuff != null)
							{
								builder.Add<ViewElement[]>(ViewAttributes.ChildrenAttribKey, ArrayModule.OfList<ViewElement>(moreFrontSeatStuff.Value));
							}
							builder.Add<Xamarin.Forms.StackOrientation>(ViewAttributes.StackLayoutOrientationAttribKey, Xamarin.Forms.StackOrientation.Horizontal);
							this.current = ViewElement.Create<Xamarin.Forms.StackLayout>(new FrontSeatRowFactory(), new FrontSeatRowUpdater(), new FrontSeatRowEvents(), builder);
							return 1;
						}
						case 10:
						{
							bool showPilotWeightWarning;
							// On a single-seater the warning depends only on a front mass under
							// 70. On a two-seater it also needs an empty rear seat. For example,
							// front 60 with rear 0 warns, and front 60 with rear 40 does not.
							if (currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.One, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer))
							{
								showPilotWeightWarning = model.FrontSeatMass < 70.0;
							}
							else
							{
								showPilotWeightWarning = currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.Two, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer) && model.RearSeatMass <= 0.0 && model.FrontSeatMass < 70.0;
							}
							if (showPilotWeightWarning)
							{
								// The warning view is drained in state 12, and state 11 then
								// releases it.
								this.enum1 = AppModule.LightPilotWarningView(null).GetEnumerator();
								this.State = 12;
							}
							else
							{
								this.State = 11;
							}
							continue;
						}
						case 12:
							if (this.enum1.MoveNext())
							{
								this.current = this.enum1.Current;
								return 1;
							}
							this.State = 11;
							continue;
						case 11:
							// Releases the warning enumerator, if one was created, before choosing
							// the next optional view.
							this.State = 22;
							if (this.enum1 != null)
							{
								Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ViewElement>>(this.enum1);
								this.enum1 = null;
							}
							// Reuses the flag computed in state 6/8, so the required-ballast
							// message agrees with the red front-seat row.
							if (this.frontBallastRequiredAndNotPresent)
							{
								this.enum2 = AppModule.FrontBallastRequiredView(currentGliderModel, null).GetEnumerator();
								this.State = 14;
							}
							else
							{
								this.State = 13;
							}
							continue;
						case 14:
							if (this.enum2.MoveNext())
							{
								this.current = this.enum2.Current;
								return 1;
							}
							this.State = 13;
							continue;
						case 13:
							this.State = 22;
							if (this.enum2 != null)
							{
								Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ViewElement>>(this.enum2);
								this.enum2 = null;
							}
							// A single-seater skips both the front-seat error and the rear-seat
							// row and goes straight to state 17. A two-seater with an empty front
							// seat first shows FrontSeatErrorView, then the rear row.
							if (!currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.Two, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer))
							{
								this.State = 17;
							}
							else if (this.isFrontSeatEmpty)
							{
								this.enum3 = AppModule.FrontSeatErrorView(null).GetEnumerator();
								this.State = 16;
							}
							else
							{
								this.State = 15;
							}
							continue;
						case 16:
							if (this.enum3.MoveNext())
							{
								this.current = this.enum3.Current;
								return 1;
							}
							this.State = 15;
							continue;
						case 15:
						{
							// Releases the front-seat error enumerator, if one was created. State
							// is then moved to 17 before the rear row is returned, so the next
							// call checks the pilot/passenger error.
							this.State = 22;
							if (this.enum3 != null)
							{
								Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ViewElement>>(this.enum3);
								this.enum3 = null;
							}
							this.State = 17;
							// This rear row has no background colour. That is why the capacity
							// below is 1+1 = 2 without children and 2+1 = 3 with them.
							FSharpOption<FSharpList<ViewElement>> moreBackSeatStuff = AppModule.RearSeatInputView(model, dispatch, currentGliderModel, null);
							int attributeCount;
							if (moreBackSeatStuff == null)
							{
								attributeCount = 1;
							}
							else
							{
								attributeCount = 2;
							}
							attributeCount = attributeCount + 1;
							builder = new AttributesBuilder(attributeCount);
							builder.Add<Xamarin.Forms.LayoutOptions>(ViewAttributes.HorizontalOptionsAttribKey, Xamarin.Forms.LayoutOptions.Fill);
							if (moreBackSeatStuff != null)
							{
								builder.Add<ViewElement[]>(ViewAttributes.ChildrenAttribKey, ArrayModule.OfList<ViewElement>(moreBackSeatStuff.Value));
							}
							builder.Add<Xamarin.Forms.StackOrientation>(ViewAttributes.StackLayoutOrientationAttribKey, Xamarin.Forms.StackOrientation.Horizontal);
							this.current = ViewElement.Create<Xamarin.Forms.StackLayout>(new RearSeatRowFactory(), new RearSeatRowUpdater(), new RearSeatRowEvents(), builder);
							return 1;
						}
						case 17:
							// The flag can only be true for two-seaters, so a single-seater never
							// shows this error.
							if (this.invalid_input_for_2_seater)
							{
								this.enum4 = AppModule.PilotPassengerErrorView(null).GetEnumerator();
								this.State = 19;
							}
							else
							{
								this.State = 18;
							}
							continue;
						case 19:
							if (this.enum4.MoveNext())
							{
								this.current = this.enum4.Current;
								return 1;
							}
							this.State = 18;
							continue;
						case 18:
						{
							// Releases the pilot/passenger error enumerator before building the
							// baggage row.
							this.State = 22;
							if (this.enum4 != null)
							{
								Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<ViewElement>>(this.enum4);
								this.enum4 = null;
							}
							// Baggage turns red only when BaggageMass is strictly above the limit MaxBaggageMass. An
							// equal value stays white.
							Xamarin.Forms.Color baggageLoadStatus;
							if (currentGliderModel.BaggageMass <= currentGliderModel.MaxBaggageMass)
							{
								baggageLoadStatus = Xamarin.Forms.Color.White;
							}
							else
							{
								baggageLoadStatus = Xamarin.Forms.Color.Red;
							}
							// Stored for the slider decision in state 20.
							this.baggageLoadStatus = baggageLoadStatus;
							this.State = 20;
							FSharpOption<FSharpList<ViewElement>> moreBaggageStuff = AppModule.BaggageInputView(dispatch, currentGliderModel, null);
							int attributeCount;
							if (moreBaggageStuff == null)
							{
								attributeCount = 1;
							}
							else
							{
								attributeCount = 2;
							}
							// This count matches the four possible adds in the same way as the
							// front-seat row: 3 without children and 4 with them. The baggage row
							// aligns to Start rather than Fill.
							attributeCount = attributeCount + 1 + 1;
							builder = new AttributesBuilder(attributeCount);
							builder.Add<Xamarin.Forms.Color>(ViewAttributes.BackgroundColorAttribKey, this.baggageLoadStatus);
							builder.Add<Xamarin.Forms.LayoutOptions>(ViewAttributes.HorizontalOptionsAttribKey, Xamarin.Forms.LayoutOptions.Start);
							if (moreBaggageStuff != null)
							{
								builder.Add<ViewElement[]>(ViewAttributes.ChildrenAttribKey, ArrayModule.OfList<ViewElement>(moreBaggageStuff.Value));
							}
							builder.Add<Xamarin.Forms.StackOrientation>(ViewAttributes.StackLayoutOrientationAttribKey, Xamarin.Forms.StackOrientation.Horizontal);
							this.current = ViewElement.Create<Xamarin.Forms.StackLayout>(new BaggageRowFactory(), new BaggageRowUpdater(), new BaggageRowEvents(), builder);
							return 1;
						}
						// On a single-seater, the slider is shown only when BallastBoxWeightsValid is set and no
						// front-ballast, seat, cockpit or baggage status is red. On a two-seater,
						// it is hidden only when the front seat is empty.
						case 20:
						{
							// The status fields read here were set in states 4, 5, 6/8 and 18. For
							// example, a single-seater with BallastBoxWeightsValid set and all
							// rows white shows the slider. A single-seater with a red cockpit row
							// hides it.
							bool hideBallastSlider;
							if (currentGliderModel.NumSeats.Equals(Melraro.Models.Model.NumSeatsInGlider.One, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer))
							{
								if (currentGliderModel.BallastBoxWeightsValid && frontBallastLoadStatus != Xamarin.Forms.Color.Red)
								{
									hideBallastSlider = frontSeatLoadStatus == Xamarin.Forms.Color.Red
										|| cockpitLoadStatus == Xamarin.Forms.Color.Red
										|| baggageLoadStatus == Xamarin.Forms.Color.Red;
								}
								else
								{
									hideBallastSlider = true;
								}
							}
							else
							{
								hideBallastSlider = isFrontSeatEmpty;
							}
							// State moves to 21 before the slider is handed back, so a hidden
							// slider falls through to the reset in state 21.
							this.State = 21;
							if (!hideBallastSlider)
							{
								// Returning 2 hands the slider's element sequence back through
								// next, instead of yielding a single element in current.
								next = AppModule.BallastSliderView(model, currentGliderModel, null);
								return 2;
							}
							continue;
						}
						case 21:
							// Resets the cached status fields and flags to their defaults before
							// moving to the end state.
							baggageLoadStatus = default(Xamarin.Forms.Color);
							frontSeatLoadStatus = default(Xamarin.Forms.Color);
							frontBallastRequiredAndNotPresent = false;
							invalid_input_for_2_seater = false;
							pilot_in_front_and_no_passenger = false;
							frontBallastLoadStatus = default(Xamarin.Forms.Color);
							cockpitLoadStatus = default(Xamarin.Forms.Color);
							isFrontSeatEmpty = false;
							this.State = 22;
							continue;
						case 22:
							// End state: current is cleared and 0 is returned. State stays 22, so
							// any further call also returns 0.
							this.current = null;
							return 0;
						default:
						{
							// Any State outside the listed cases, such as the starting value,
							// yields the grey navigation button first and then continues at the
							// heading in state 1.
							this.State = 1;
							builder = new AttributesBuilder(5);
							builder.Add<Xamarin.Forms.Color>(ViewAttributes.BackgroundColorAttribKey, Xamarin.Forms.Color.Gray);
							// The button's command wraps dispatch, so a tap is sent to the
							// application as a message.
							builder.Add<Microsoft.FSharp.Core.FSharpFunc<Unit, Unit>>(ViewAttributes.CommandAttribKey, new InfoPageNavigator(dispatch));
							builder.Add<int>(ViewAttributes.ButtonCornerRadiusAttribKey, 20);
							builder.Add<string>(ViewAttributes.TextAttribKey, "Switch to Flight Parameters");
							builder.Add<Xamarin.Forms.Color>(ViewAttributes.TextColorAttribKey, Xamarin.Forms.Color.White);
							this.current = ViewElement.Create<Xamarin.Forms.Button>(new ButtonFactory2(), new ButtonUpdater2(), new ButtonKeyedNoOp(), builder);
							return 1;
						}
					}
				}
			}
		}
	}
}
