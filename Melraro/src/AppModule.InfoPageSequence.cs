/*
 * Provides function objects that Fabulous view code can call to create and refresh Xamarin.Forms
 * text controls, along with a sequence object that holds state for producing ViewElements. The
 * factories ignore their unit argument and build an empty FormattedString or Label. The updaters
 * take the optional previous ViewElement, the current one and the target control, and hand them to
 * ViewBuilders. The attribute updaters accept a key but change nothing.
 */
using System;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Xamarin.Forms;

namespace Melraro
{
    public static partial class AppModule
    {
        [Serializable]
        internal sealed class FormattedStringFactory : FSharpFunc<Unit, FormattedString>
        {
            internal FormattedStringFactory()
            {
            }

            /// <summary>
            /// Each call builds a new instance, so no FormattedString is shared between targets.
            /// </summary>
            public override FormattedString Invoke(Unit unitVar)
            {
                return new FormattedString();
            }
        }

        [Serializable]
        internal sealed class FormattedStringUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, FormattedString, Unit>
        {
            internal FormattedStringUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, FormattedString target)
            {
                // The arguments pass through unchanged, and ViewBuilders.UpdateFormattedString
                // does all the comparing and updating.
                ViewBuilders.UpdateFormattedString(prev, curr, target);
                // F# represents unit as null in .NET, so null is the ordinary unit result here.
                return null;
            }
        }

        [Serializable]
        internal sealed class FormattedStringAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal FormattedStringAttributeUpdater()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                // This does nothing: key, prev, curr and target are all ignored.
                return null;
            }
        }

        [Serializable]
        internal sealed class FormattedLabelFactory : FSharpFunc<Unit, Label>
        {
            internal FormattedLabelFactory()
            {
            }

            public override Label Invoke(Unit unitVar)
            {
                // Like FormattedStringFactory, this returns a new Label on every call.
                return new Label();
            }
        }

        [Serializable]
        internal sealed class FormattedLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ViewElement>, ViewElement, Label, Unit>
        {
            internal FormattedLabelUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ViewElement> prev, ViewElement curr, Label target)
            {
                // The same pass-through as FormattedStringUpdater, but it goes to
                // ViewBuilders.UpdateLabel with a Label target.
                ViewBuilders.UpdateLabel(prev, curr, target);
                return null;
            }
        }

        [Serializable]
        internal sealed class FormattedLabelAttributeUpdater : OptimizedClosures.FSharpFunc<int, FSharpValueOption<ViewElement>, ViewElement, object, Unit>
        {
            internal FormattedLabelAttributeUpdater()
            {
            }

            public override Unit Invoke(int key, FSharpValueOption<ViewElement> prev, ViewElement curr, object target)
            {
                // Like FormattedStringAttributeUpdater, this ignores every argument and returns
                // unit.
                return null;
            }
        }

        [Serializable]
        internal sealed partial class ViewElementSequence : GeneratedSequenceBase<ViewElement>
        {
            public Model model;

            public FSharpFunc<Msg, Unit> dispatch;

            public int index;

            public int pc;

            public ViewElement current;

            /// <summary>
            /// All five fields are copied straight from the arguments without checks, so a null
            /// model or dispatch is stored as given.
            /// </summary>
            public ViewElementSequence(Model model, FSharpFunc<Msg, Unit> dispatch, int index, int pc, ViewElement current)
            {
                this.model = model;
                this.dispatch = dispatch;
                this.index = index;
                this.pc = pc;
                this.current = current;
            }
        }
    }
}
