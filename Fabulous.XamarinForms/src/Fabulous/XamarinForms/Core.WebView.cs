/*
 * Turns F# callbacks into .NET event handlers and attaches or detaches them on a Xamarin.Forms
 * WebView, for the GoBackRequested, GoForwardRequested, Navigated, Navigating, ReloadRequested and
 * EvalRequested events. A Create adapter takes a curried callback of sender then args and returns
 * a delegate bound to a new closure object. An Add adapter subscribes that delegate to the WebView
 * it holds, and a Remove adapter unsubscribes it. Removal matches by delegate identity, so the
 * caller must keep the delegate that Create returned and pass that same instance to both Add and
 * Remove. The classes with a 2 suffix act on the same events as those without it.
 */
namespace Fabulous.XamarinForms
{
    internal static partial class Core
    {
        internal sealed partial class RemoveGoBackRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The WebView whose GoBackRequested event is detached from. It is public and writable,
            /// and Invoke reads it on every call, so changing it changes which view later calls
            /// affect. If it is null, Invoke throws NullReferenceException.
            /// </summary>
            public Xamarin.Forms.WebView target;

            /// <summary>
            /// DebuggerNonUserCode makes a debugger using Just My Code step over this constructor
            /// rather than into it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveGoBackRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// The override of the F# function call that carries out the detach. The delegate
            /// passed in has to be the same instance that was attached. A new wrap of the same
            /// callback has a different closure target, so it does not match.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoBackRequested -= eventDelegate;

                // F# represents its unit value as null at run time, so returning null here is the
                // normal way to return unit.
                return null;
            }
        }

        /// <summary>
        /// Closure that holds a curried F# callback for GoBackRequested, and whose Invoke method
        /// matches the EventHandler signature so it can be bound as a delegate.
        /// CreateGoBackRequestedHandler makes a new instance for each callback it wraps. The
        /// subscribed delegate keeps this object reachable for as long as it stays subscribed.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class GoBackRequestedDelegate
        {
            /// <summary>
            /// The curried callback: first applied to the sender, then the function that comes back
            /// is applied to the event args. DebuggerBrowsable Never hides it from debugger
            /// variable views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback without checking it. A null callback is accepted here and only
            /// fails when the event is raised.
            /// </summary>
            public GoBackRequestedDelegate(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Runs the callback in two steps. For example, when the view raises the event with
            /// sender v and EventArgs.Empty, callback.Invoke(v) returns a function g, and then
            /// g.Invoke(EventArgs.Empty) runs the handler body. The unit result is dropped, because
            /// EventHandler returns void.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                // Reads the field once, so the null check and the call below use the same
                // reference even if the field is reassigned in between.
                var this0 = callback;

                // A null callback raises NullReferenceException out of the event invocation. Any
                // handlers that come after this one in the event's list then do not run for that
                // raise.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Converts a curried F# callback into an EventHandler. The converter holds no state, and
        /// every Invoke builds a new GoBackRequestedDelegate.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateGoBackRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            /// <summary>
            /// No state is needed, so a single instance can be shared and used for any number of
            /// callbacks.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateGoBackRequestedHandler() { }

            /// <summary>
            /// Gives back a method-group delegate whose target is the new closure. Two calls with
            /// the same callback give delegates that compare unequal, because their targets differ.
            /// </summary>
            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new GoBackRequestedDelegate(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches a handler to GoForwardRequested. The matching removal is
        /// RemoveGoForwardRequestedHandler or RemoveGoForwardRequestedHandler2, given the same delegate
        /// instance.
        /// </summary>
        [System.Serializable]
        internal sealed class AddGoForwardRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The WebView that Invoke subscribes to. The handler is attached to whatever instance
            /// this field refers to at the moment of the call.
            /// </summary>
            public Xamarin.Forms.WebView target;

            /// <summary>
            /// DebuggerNonUserCode keeps this constructor out of Just My Code stepping.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddGoForwardRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Subscribes the delegate it is given. Each call adds one more subscription, so adding
            /// the same delegate twice makes it run twice each time the event is raised.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested += eventDelegate;

                // Returns the F# unit value, which is null at run time.
                return null;
            }
        }

        /// <summary>
        /// Counterpart of AddGoForwardRequestedHandler. It must receive the delegate instance that was
        /// attached, not a fresh wrap of the same callback.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveGoForwardRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose GoForwardRequested event is detached from. It should be the same view
            /// that the matching Add adapter attached to, or the delegate stays subscribed.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveGoForwardRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes the delegate from GoForwardRequested. If it was added twice, one call
            /// removes only one of the two subscriptions.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested -= eventDelegate;

                // Returns F# unit, which is null.
                return null;
            }
        }

        /// <summary>
        /// Same closure shape as GoBackRequestedDelegate, created by CreateGoForwardRequestedHandler.
        /// The instance stays reachable for as long as the delegate bound to it is subscribed.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class GoForwardRequestedDelegate
        {
            /// <summary>
            /// The curried sender-then-args callback. It is hidden from debugger views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Accepts a null callback. The failure is put off until the event fires.
            /// </summary>
            public GoForwardRequestedDelegate(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Has the EventHandler shape (object, EventArgs) so it can be bound as a delegate. The
            /// sender is applied first, and then the args are applied to the function that comes
            /// back.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                // A single read of the field, used for both the check and the call.
                var this0 = callback;

                // With a null callback, raising GoForwardRequested throws NullReferenceException
                // instead of running the handler.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }

        }

        /// <summary>
        /// Wraps through GoForwardRequestedDelegate. A new delegate is produced per call, so detaching
        /// needs the exact instance returned here.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateGoForwardRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            /// <summary>
            /// Holds no state. Any instance gives the same result for the same input.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateGoForwardRequestedHandler() { }

            /// <summary>
            /// Each call allocates a GoForwardRequestedDelegate and binds its Invoke. The delegate
            /// that comes back is what the Add and Remove adapters take.
            /// </summary>
            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new GoForwardRequestedDelegate(callback)).Invoke;
            }
        }

        /// <summary>
        /// Subscribes an EventHandler of WebNavigatedEventArgs to the Navigated event of the view
        /// it holds. It does not check whether the delegate is already subscribed.
        /// </summary>
        [System.Serializable]
        internal sealed class AddNavigatedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view that the Navigated handler is attached to. It is read each time Invoke
            /// runs.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddNavigatedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to Navigated. A delegate from CreateNavigatedHandler or
            /// CreateNavigatedHandler2 fits here, because both produce this delegate type.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated += eventDelegate;

                // Unit is null at run time.
                return null;
            }
        }

        /// <summary>
        /// Detaches from Navigated. It only takes effect for the same delegate instance that
        /// AddNavigatedHandler or AddNavigatedHandler2 attached.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveNavigatedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to detach from. It has to be the same view the handler was added to.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveNavigatedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Unsubscribes one occurrence of the delegate from Navigated. The match compares the
            /// delegate's target and method, not the F# callback inside it.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated -= eventDelegate;

                // Returns F# unit as null.
                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on WebNavigatedEventArgs. It is built by
        /// CreateNavigatedHandler.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class NavigatedDelegate
        {
            /// <summary>
            /// Callback that takes the sender and then the WebNavigatedEventArgs. It is hidden from
            /// the debugger.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback as is. Null is not rejected until Invoke runs.
            /// </summary>
            public NavigatedDelegate(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Matches EventHandler of WebNavigatedEventArgs. The args object the view raised is
            /// passed straight through, so the callback sees the same instance the event produced.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.WebNavigatedEventArgs delegateArg1) {
                // Copies the field so that the checked reference is the one that gets called.
                var this0 = callback;

                // A null callback turns each Navigated raise into a NullReferenceException.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Turns a curried F# Navigated callback into an EventHandler of WebNavigatedEventArgs by
        /// wrapping it in a new NavigatedDelegate.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateNavigatedHandler : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>>
        {
            /// <summary>
            /// No fields to set. The converter works the same whichever instance is used.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateNavigatedHandler() { }

            /// <summary>
            /// Each call gives a new delegate bound to a new NavigatedDelegate. Keep the result if
            /// the handler will ever need to be removed.
            /// </summary>
            public override System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new NavigatedDelegate(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to Navigating. The counterpart that removes it is RemoveNavigatingHandler, given
        /// the same delegate.
        /// </summary>
        [System.Serializable]
        internal sealed class AddNavigatingHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose Navigating event gets the handler. A null value makes Invoke throw.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddNavigatingHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to Navigating. Adding it twice gives two calls per raise until it
            /// is removed twice.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate) {
                target.Navigating += eventDelegate;

                // F# unit is represented by null.
                return null;
            }
        }

        /// <summary>
        /// Detaches an EventHandler of WebNavigatingEventArgs from the Navigating event of the view
        /// it holds. It needs the same delegate instance that was attached.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveNavigatingHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to unsubscribe from, read when Invoke runs.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveNavigatingHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes one subscription of the delegate. A delegate that compares unequal, such as
            /// a second wrap of the same callback, does not remove the earlier one.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate) {
                target.Navigating -= eventDelegate;

                // Returns unit, which is null.
                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on WebNavigatingEventArgs. It is built by
        /// CreateNavigatingHandler.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class NavigatingDelegate
        {
            /// <summary>
            /// Callback that takes the sender and then the WebNavigatingEventArgs. It is hidden
            /// from debugger views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Holds the callback with no null check.
            /// </summary>
            public NavigatingDelegate(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// The args instance from the Navigating raise is passed to the callback unchanged, so
            /// anything the callback sets on it can be seen by the code that raised the event once
            /// the handlers return.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.WebNavigatingEventArgs delegateArg1) {
                // One read of the field serves both the check and the call.
                var this0 = callback;

                // Throws NullReferenceException during Navigating if no callback is stored.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Wraps a curried Navigating callback in a new NavigatingDelegate and returns its Invoke
        /// as an EventHandler of WebNavigatingEventArgs.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateNavigatingHandler : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>>
        {
            /// <summary>
            /// Stateless converter.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateNavigatingHandler() { }

            /// <summary>
            /// Every call returns a new delegate. Two results made from the same callback are not
            /// equal, so removal has to use the exact one that was added.
            /// </summary>
            public override System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new NavigatingDelegate(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to ReloadRequested. The counterpart that removes it is
        /// RemoveReloadRequestedHandler, given the same delegate.
        /// </summary>
        [System.Serializable]
        internal sealed class AddReloadRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose ReloadRequested event Invoke subscribes to.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddReloadRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Attaches the delegate. One call gives one subscription.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.ReloadRequested += eventDelegate;

                // Returns F# unit as null.
                return null;
            }
        }

        /// <summary>
        /// Detaches a plain EventHandler from ReloadRequested on the view it holds.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveReloadRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to detach from. It must match the view used when attaching.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveReloadRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes one occurrence of the given delegate from ReloadRequested. Delegate equality
            /// decides the match, meaning the same target object and the same method.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.ReloadRequested -= eventDelegate;

                // Unit value, null at run time.
                return null;
            }
        }

        /// <summary>
        /// Closure for a non-generic EventHandler callback. It is built by
        /// CreateReloadRequestedHandler.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class ReloadRequestedDelegate
        {
            /// <summary>
            /// Curried callback, sender first and EventArgs second. It is hidden from the debugger.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback. A null value is only found out when the event is raised.
            /// </summary>
            public ReloadRequestedDelegate(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Applies the sender, then the args, and drops the unit result so the method fits
            /// EventHandler.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                // Reads the field once before the check.
                var this0 = callback;

                // A missing callback makes the ReloadRequested raise throw NullReferenceException.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }

        }

        /// <summary>
        /// Each call wraps the callback in a new ReloadRequestedDelegate, so the result never equals an
        /// earlier wrap.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateReloadRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            /// <summary>
            /// No state. A shared instance gives the same behaviour.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateReloadRequestedHandler() { }

            /// <summary>
            /// Allocates a ReloadRequestedDelegate and returns its bound Invoke. Keep the delegate
            /// that comes back for the later removal.
            /// </summary>
            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new ReloadRequestedDelegate(callback)).Invoke;
            }
        }

        /// <summary>
        /// Subscribes an EventHandler of EvalRequested, whose args type comes from
        /// Xamarin.Forms.Internals, to the EvalRequested event of the view it holds.
        /// </summary>
        [System.Serializable]
        internal sealed class AddEvalRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.Internals.EvalRequested>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose EvalRequested event gets the handler.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddEvalRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to EvalRequested. No duplicate check is made.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.Internals.EvalRequested> eventDelegate) {
                target.EvalRequested += eventDelegate;

                // Returns F# unit, null.
                return null;
            }
        }

        /// <summary>
        /// Detaches from EvalRequested. It must be given the exact delegate that
        /// AddEvalRequestedHandler attached.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveEvalRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.Internals.EvalRequested>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to detach the EvalRequested handler from.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveEvalRequestedHandler(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes one subscription of this exact delegate from EvalRequested.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.Internals.EvalRequested> eventDelegate) {
                target.EvalRequested -= eventDelegate;

                // Unit, represented as null.
                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on EvalRequested. It is built by CreateEvalRequestedHandler.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class EvalRequestedDelegate
        {
            /// <summary>
            /// Callback that takes the sender and then the EvalRequested args. It is hidden from
            /// debugger views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback with no validation.
            /// </summary>
            public EvalRequestedDelegate(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Forwards the sender and the EvalRequested args to the curried callback in two steps.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.Internals.EvalRequested delegateArg1) {
                // Single read of the field, used for the check and for the call.
                var this0 = callback;

                // Throws NullReferenceException during EvalRequested when the callback is null.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Wraps an F# EvalRequested callback in a new EvalRequestedDelegate and returns it as an
        /// EventHandler of EvalRequested.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateEvalRequestedHandler : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.Internals.EvalRequested>>
        {
            /// <summary>
            /// Stateless converter.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateEvalRequestedHandler() { }

            /// <summary>
            /// Each call returns a new, distinct delegate. The caller keeps it so it can be passed
            /// to RemoveEvalRequestedHandler later.
            /// </summary>
            public override System.EventHandler<Xamarin.Forms.Internals.EvalRequested> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>> callback) {
                return (new EvalRequestedDelegate(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to GoBackRequested. Either RemoveGoBackRequestedHandler2 or
        /// RemoveGoBackRequestedHandler can remove it, since both detach from the same event.
        /// </summary>
        [System.Serializable]
        internal sealed class AddGoBackRequestedHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose GoBackRequested event Invoke subscribes to.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddGoBackRequestedHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to GoBackRequested. The subscription list is the same one that
            /// AddGoBackRequestedHandler-style adapters and both Remove adapters act on.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoBackRequested += eventDelegate;

                // F# unit, null at run time.
                return null;
            }
        }

        /// <summary>
        /// Detaches from GoBackRequested, with the same behaviour as RemoveGoBackRequestedHandler. It
        /// removes one subscription of that delegate per call.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveGoBackRequestedHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to detach from. It has to be the view the handler was attached to.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveGoBackRequestedHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes the delegate from GoBackRequested. A delegate from
            /// CreateGoBackRequestedHandler is removed just as well as one from
            /// CreateGoBackRequestedHandler2, because the match is on the delegate itself.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoBackRequested -= eventDelegate;

                // Returns unit as null.
                return null;
            }
        }

        /// <summary>
        /// Closure for a non-generic EventHandler callback. It is built by
        /// CreateGoBackRequestedHandler2.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class GoBackRequestedDelegate2
        {
            /// <summary>
            /// Curried sender-then-EventArgs callback. It is hidden from the debugger.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback without checking it.
            /// </summary>
            public GoBackRequestedDelegate2(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Fits EventHandler. The sender is applied, then the args, and the unit result is
            /// dropped.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                // Reads the field once.
                var this0 = callback;

                // Raising GoBackRequested with a null callback throws NullReferenceException.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }

        }

        /// <summary>
        /// Wraps through GoBackRequestedDelegate2, producing a new delegate per call.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateGoBackRequestedHandler2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            /// <summary>
            /// No state to set up.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateGoBackRequestedHandler2() { }

            /// <summary>
            /// Each call builds a GoBackRequestedDelegate2 and returns its Invoke. Results from
            /// separate calls never compare equal.
            /// </summary>
            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new GoBackRequestedDelegate2(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to GoForwardRequested, the same event as AddGoForwardRequestedHandler. A handler
        /// added through both adapters runs twice per event.
        /// </summary>
        [System.Serializable]
        internal sealed class AddGoForwardRequestedHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose GoForwardRequested event Invoke subscribes to.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddGoForwardRequestedHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to GoForwardRequested. Either RemoveGoForwardRequestedHandler or
            /// RemoveGoForwardRequestedHandler2 can remove it.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested += eventDelegate;

                // Returns F# unit, null.
                return null;
            }
        }

        /// <summary>
        /// Detaches a delegate from GoForwardRequested on the view it holds, acting on the same
        /// event as RemoveGoForwardRequestedHandler.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveGoForwardRequestedHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to detach from.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveGoForwardRequestedHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes one occurrence of the exact delegate. A fresh wrap of the same callback
            /// leaves the earlier subscription in place.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested -= eventDelegate;

                // Unit as null.
                return null;
            }
        }

        /// <summary>
        /// Closure for a non-generic EventHandler callback. It is built by
        /// CreateGoForwardRequestedHandler2.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class GoForwardRequestedDelegate2
        {
            /// <summary>
            /// Curried callback, sender first and EventArgs second. It is hidden from the debugger.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback. Null is only caught when the event is raised.
            /// </summary>
            public GoForwardRequestedDelegate2(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Two-step call: for example, sender v gives a function g, and g is then called with
            /// the args.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                // One field read serves both the check and the call.
                var this0 = callback;

                // A null callback makes GoForwardRequested throw NullReferenceException.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Wraps through GoForwardRequestedDelegate2. The delegate returned here is the one to pass
        /// when detaching.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateGoForwardRequestedHandler2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            /// <summary>
            /// Stateless converter.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateGoForwardRequestedHandler2() { }

            /// <summary>
            /// Allocates a GoForwardRequestedDelegate2 on every call and binds its Invoke.
            /// </summary>
            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new GoForwardRequestedDelegate2(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to Navigated, the same event as AddNavigatedHandler. Subscribing the same delegate
        /// through both adapters runs it twice per navigation.
        /// </summary>
        [System.Serializable]
        internal sealed class AddNavigatedHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose Navigated event Invoke subscribes to.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddNavigatedHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to Navigated, the same list that AddNavigatedHandler adds to.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated += eventDelegate;

                // Returns F# unit, null.
                return null;
            }
        }

        /// <summary>
        /// Detaches a delegate from Navigated on the view it holds. It works the same way as
        /// RemoveNavigatedHandler, on the same event.
        /// </summary>
        [System.Serializable]
        internal sealed class RemoveNavigatedHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view to unsubscribe from. It must be the view used when adding.
            /// </summary>
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal RemoveNavigatedHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Removes one subscription of the given delegate from Navigated. Delegates made by
            /// either Navigated converter can be removed here.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated -= eventDelegate;

                // Unit, null at run time.
                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on WebNavigatedEventArgs. It is built by
        /// CreateNavigatedHandler2.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class NavigatedDelegate2
        {
            /// <summary>
            /// Callback that takes the sender and then the WebNavigatedEventArgs. It is hidden from
            /// debugger views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback;

            /// <summary>
            /// Stores the callback with no null check.
            /// </summary>
            public NavigatedDelegate2(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Passes the sender and then the raised args instance to the curried callback.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.WebNavigatedEventArgs delegateArg1) {
                // Reads the field once, before the check.
                var this0 = callback;

                // A null callback throws NullReferenceException on each Navigated raise.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Wraps a curried Navigated callback in a new NavigatedDelegate2 and returns it as an
        /// EventHandler of WebNavigatedEventArgs.
        /// </summary>
        [System.Serializable]
        internal sealed class CreateNavigatedHandler2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>>
        {
            /// <summary>
            /// No state. Instances can be shared.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CreateNavigatedHandler2() { }

            /// <summary>
            /// Each call gives a new delegate. Keep it, since removing Navigated handlers needs
            /// that exact instance.
            /// </summary>
            public override System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new NavigatedDelegate2(callback)).Invoke;
            }
        }

        [System.Serializable]
        internal sealed partial class AddNavigatingHandler2 : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The view whose Navigating event Invoke subscribes to. It is the same event that
            /// AddNavigatingHandler targets, and a null view makes Invoke throw.
            /// </summary>
            public Xamarin.Forms.WebView target;

            /// <summary>
            /// DebuggerNonUserCode keeps this constructor out of Just My Code stepping.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddNavigatingHandler2(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adds the delegate to Navigating. Because the event is shared with
            /// AddNavigatingHandler, a delegate added through both runs twice each time the event
            /// is raised.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate) {
                target.Navigating += eventDelegate;

                // Returns the F# unit value, which is null at run time.
                return null;
            }
        }
    }
}
