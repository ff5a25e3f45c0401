/*
 * Builds the note panels of two screens as immutable F# lists of Fabulous view elements, in
 * display order. Each method formats its note text with F# printf, wraps each text in a Span
 * element, and mixes those spans with elements the caller passes in. A Span's attributes set
 * italic or bold style, a size from AppModule's smallSize or mediumSize, the text, and sometimes a
 * colour. The order of each nested Cons chain is the on-screen order, so reordering the calls
 * reorders the panel.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Returns six elements. The caller's limit title comes first, then one italic span holding
        /// every limit line, then the caller's performance title, performance detail and
        /// other-notes title, and a tire-pressure span last. No limit-detail element is taken; the
        /// span built here stands in that slot. unitVar is not read.
        /// </summary>
        internal static FSharpList<ViewElement> TowLimitItems(string limit_winch, string limit_aerotow, string limit_va, string limit_vra, string limit_vlo, string limit_vne, ViewElement view_limit_t, ViewElement view_performance_t, ViewElement view_performance_d, ViewElement view_other_t, Unit unitVar)
        {
            // Joins three pieces with no separator. The first printf fills each %s in array order,
            // giving "\t<winch>\n\t<aerotow>\n\t". Next come two fixed speed-range lines, each
            // ending "\n\t". The last printf gives "<va>\n\t<vra>\n<vlo>\t<vne>\n". Because the
            // piece before it ends in a tab, va is indented. vlo starts an unindented line and
            // shares it with vne. For example, vlo "A" and vne "B" yield "A\tB\n".
            string text3Content = String.Join(String.Empty, PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, Tuple<string, string>>("\t%s%P()\n\t%s%P()\n\t", new object[] { limit_winch, limit_aerotow }, null)), "54 to 65 Kt (Normal Tow Speed Range)\n\t", "65 to 76 Kt (Tow Speed Range with Water)\n\t", PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, Tuple<string, string, string, string>>("%s%P()\n\t%s%P()\n%s%P()\t%s%P()\n", new object[] { limit_va, limit_vra, limit_vlo, limit_vne }, null)));

            // The capacity of 3 matches the three attributes added below. A span that also sets a
            // colour needs 4, as the red heading further down does.
            AttributesBuilder text4Attributes = new AttributesBuilder(3);
            text4Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Italic);
            text4Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, smallSize);
            text4Attributes.Add<string>(ViewAttributes.TextAttribKey, text3Content);

            // Each span gets its own factory, updater and keyed-handler instances, and none of
            // these types repeat across the spans in this file.
            ViewElement text4=
                ViewElement.Create<Span>(
                            new SpanFactorySix(),
                            new SpanUpdaterSix(),
                            new NoOpKeyedHandlerEleven(),
                            text4Attributes);

            // Tab-indented lines with deeper tabs for the two weight cases. This text is fixed and
            // differs from the tire text in PerformanceItems.
            string text7 = "\tTire Pressure, Main Tire\n\t\t<= 794 lb => 50 psi\n\t\t> 794 lb => 60 psi";

            AttributesBuilder text7Attributes = new AttributesBuilder(3);
            text7Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Italic);
            text7Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, smallSize);
            text7Attributes.Add<string>(ViewAttributes.TextAttribKey, text7);

            ViewElement text7Element =
                ViewElement.Create<Span>(
                            new SpanFactorySeven(),
                            new SpanUpdaterSeven(),
                            new NoOpKeyedHandlerTwelve(),
                            text7Attributes);

            // The list is built inside-out from Empty, so the outermost Cons, view_limit_t, is the
            // first element shown.
            return
                FSharpList<ViewElement>.Cons(view_limit_t,
                    FSharpList<ViewElement>.Cons(text4,
                    FSharpList<ViewElement>.Cons(view_performance_t,
                    FSharpList<ViewElement>.Cons(view_performance_d,
                    FSharpList<ViewElement>.Cons(view_other_t,
                    FSharpList<ViewElement>.Cons(text7Element,

                    FSharpList<ViewElement>.Empty))))));
        }

        /// <summary>
        /// Returns ten elements. A red "Note" heading with its text and a "Trim Setting" heading
        /// with its text come first. The five caller elements follow, and a tire-pressure span
        /// comes last. unitVar is not read.
        /// </summary>
        internal static FSharpList<ViewElement> PerformanceItems(ViewElement view_limit_t, ViewElement view_limit_d, ViewElement view_performance_t, ViewElement view_performance_d, ViewElement view_other_t, Unit unitVar)
        {
            // Two fixed sentences, each on its own tab-indented line ending in a newline. The
            // result becomes the body text under the red Note heading.
            string text3Content =
                PrintfModule.PrintFormatToStringThen<string>(
                    new PrintfFormat<string, Unit, string, string, Tuple<string, string>>(
                        "\t%s%P()\n\t%s%P()\n", new object[] { "LOW TOW OR BOX THE WAKE PROHIBITED.", "+ve ctrl check: apply pressure to bottom of rudder only." }, null));

            // Formats the trim lines the same way. It becomes the italic body under the Trim
            // Setting heading, not the span named text4Element.
            string text4Content =
                PrintfModule.PrintFormatToStringThen<string>(
                    new PrintfFormat<string, Unit, string, string, Tuple<string, string>>(
                        "\t%s%P()\n\t%s%P()\n", new object[] { "Pilot Wt-lb: 121-154, 154-198, 198-243", "Light-6/Medium-7/Heavy-8" }, null));

            // Four slots, because this heading adds a text colour to style, size and text.
            AttributesBuilder text3Attributes = new AttributesBuilder(4);
            text3Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            text3Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, mediumSize);
            // The trailing newline pushes the following italic text onto a new line, since spans
            // run on inline.
            text3Attributes.Add<string>(ViewAttributes.TextAttribKey, "Note\n");
            text3Attributes.Add<Color>(ViewAttributes.TextColorAttribKey, Color.Red);

            ViewElement text3Element =
                ViewElement.Create<Span>(
                            new SpanFactoryOne(),
                            new SpanUpdaterOne(),
                            new NoOpKeyedHandlerSix(),
                            text3Attributes);

            AttributesBuilder text4Attributes = new AttributesBuilder(3);
            text4Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Italic);
            text4Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, smallSize);
            // text3Content goes into the span called text4Element. The names shift by one between
            // the strings and the spans.
            text4Attributes.Add<string>(ViewAttributes.TextAttribKey, text3Content);

            ViewElement text4Element =
                ViewElement.Create<Span>(
                            new SpanFactoryTwo(),
                            new SpanUpdaterTwo(),
                            new NoOpKeyedHandlerSeven(),
                            text4Attributes);

            AttributesBuilder text5Attributes = new AttributesBuilder(3);
            text5Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Bold);
            text5Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, mediumSize);
            // The leading newline separates this heading from the blank-free end of the note text
            // above.
            text5Attributes.Add<string>(ViewAttributes.TextAttribKey, "\nTrim Setting\n");

            ViewElement text5Element =
                ViewElement.Create<Span>(
                            new SpanFactoryThree(),
                            new SpanUpdaterThree(),
                            new NoOpKeyedHandlerEight(),
                            text5Attributes);

            AttributesBuilder text6Attributes = new AttributesBuilder(3);
            text6Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Italic);
            text6Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, smallSize);
            text6Attributes.Add<string>(ViewAttributes.TextAttribKey, text4Content);

            ViewElement text6Element =
                ViewElement.Create<Span>(
                            new SpanFactoryFour(),
                            new SpanUpdaterFour(),
                            new NoOpKeyedHandlerNine(),
                            text6Attributes);

            // Main and tail pressures are indented one tab deeper than the heading line.
            string text7 = "\tTire Pressure\n\t\tMain 22 psi\n\t\tTail 22 psi";

            AttributesBuilder text7Attributes = new AttributesBuilder(3);
            text7Attributes.Add<FontAttributes>(ViewAttributes.FontAttributesAttribKey, FontAttributes.Italic);
            text7Attributes.Add<Fabulous.XamarinForms.InputTypes.FontSize.Value>(ViewAttributes.FontSizeAttribKey, smallSize);
            text7Attributes.Add<string>(ViewAttributes.TextAttribKey, text7);

            ViewElement text7Element =
                ViewElement.Create<Span>(
                            new SpanFactoryFive(),
                            new SpanUpdaterFive(),
                            new NoOpKeyedHandlerTen(),
                            text7Attributes);

            // Order matters: the two heading/text pairs sit above the caller's limit and
            // performance sections. The tire-pressure span is last, after view_other_t, matching
            // its position in TowLimitItems.
            return
               FSharpList<ViewElement>.Cons(text3Element,
               FSharpList<ViewElement>.Cons(text4Element,
               FSharpList<ViewElement>.Cons(text5Element,
               FSharpList<ViewElement>.Cons(text6Element,
               FSharpList<ViewElement>.Cons(view_limit_t,

               FSharpList<ViewElement>.Cons(view_limit_d,
               FSharpList<ViewElement>.Cons(view_performance_t,
               FSharpList<ViewElement>.Cons(view_performance_d,
               FSharpList<ViewElement>.Cons(view_other_t,
               FSharpList<ViewElement>.Cons(text7Element,

               FSharpList<ViewElement>.Empty))))))))));
        }
    }
}
