namespace e.m.Forms
{
    internal static partial class Core
    {
        internal sealed partial class aus : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal aus(Xamarin.Forms.WebView target) {
                // The WebView is read again on every Invoke. If the field is null by then, the
                // event access throws NullReferenceException.
                this.target = target;
            }

            /// <summary>
            /// Removal only matches the same delegate that was attached (same target object and
            /// method). A newly wrapped handler for the same callback is a different delegate and
            /// removes nothing. Removing a delegate that is not subscribed does nothing.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoBackRequested -= eventDelegate;

                // F# represents unit as null at runtime, so null is the only value this can
                // return.
                return null;
            }
        }

        /// <summary>
        /// Holds a curried F# callback so that its Invoke method can be bound as an EventHandler.
        /// The delegate built from it references this instance, so the instance lives as long as
        /// the subscription does.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class aut
        {
            /// <summary>
            /// This field is public and writable. Invoke reads it once per call, so a reassignment
            /// affects later events only.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public aut(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Adapts the two-argument .NET handler shape to the curried callback. The sender is
            /// applied first, which yields a function that then receives the event args.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                // Copying to a local means the null test and the call see the same reference, even
                // if the field is reassigned in between.
                var this0 = callback;

                // A null callback fails only when the event fires, not when the handler is created
                // or attached. The exception then surfaces in whatever code raised the event.
                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Converts a curried F# callback into an EventHandler. The converter holds no state, and
        /// every Invoke builds a new aut.
        /// </summary>
        [System.Serializable]
        internal sealed class auu : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal auu() { }

            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                // Each call returns a distinct delegate, even for the same callback, so two wraps
                // never compare equal. Keep the returned handler if it must be detached later.
                // Wrapping again and removing the new delegate leaves the first one attached.
                return (new e.m.Forms.Core.aut(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches a handler to GoForwardRequested. The matching removal is auw or avu, given the
        /// same delegate instance.
        /// </summary>
        [System.Serializable]
        internal sealed class auv : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal auv(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            /// <summary>
            /// Adding the same delegate twice subscribes it twice. It then runs twice per event and
            /// must be removed twice.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Counterpart of auv. It must receive the delegate instance that was attached, not a fresh
        /// wrap of the same callback.
        /// </summary>
        [System.Serializable]
        internal sealed class auw : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal auw(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Same closure shape as aut, created by auy. The instance stays reachable for as long as
        /// the delegate bound to it is subscribed.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class aux
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public aux(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// The sender is applied first, then the args. A null callback throws here, at event
            /// time.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }

        }

        /// <summary>
        /// Wraps through aux. A new delegate is produced per call, so detaching needs the exact
        /// instance returned here.
        /// </summary>
        [System.Serializable]
        internal sealed class auy : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal auy() { }

            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.aux(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to Navigated. The generic handler type passes WebNavigatedEventArgs through
        /// typed, so the callback needs no cast.
        /// </summary>
        [System.Serializable]
        internal sealed class auz : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal auz(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                // Adding twice means the handler runs twice per navigation.
                target.Navigated += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from Navigated. It only takes effect for the same delegate instance that auz or
        /// avx attached.
        /// </summary>
        [System.Serializable]
        internal sealed class ava : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ava(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on WebNavigatedEventArgs. It is built by avc.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avb
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public avb(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// Copying to a local avoids reading the public field twice. A null callback throws
            /// only when Navigated fires.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.WebNavigatedEventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Returns a new EventHandler&lt;WebNavigatedEventArgs&gt; on every call. Keep it for the
        /// later removal.
        /// </summary>
        [System.Serializable]
        internal sealed class avc : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avc() { }

            public override System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avb(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to Navigating. The counterpart that removes it is ave, given the same delegate.
        /// </summary>
        [System.Serializable]
        internal sealed class avd : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avd(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate) {
                target.Navigating += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from Navigating. A handler that was never attached is ignored.
        /// </summary>
        [System.Serializable]
        internal sealed class ave : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ave(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate) {
                target.Navigating -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on WebNavigatingEventArgs. It is built by avg.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avf
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public avf(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// The sender is applied first, then the args. A null callback throws when Navigating
            /// fires, not when attached.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.WebNavigatingEventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Produces a distinct delegate per call, even for the same callback.
        /// </summary>
        [System.Serializable]
        internal sealed class avg : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avg() { }

            public override System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avf(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to ReloadRequested. The counterpart that removes it is avi, given the same
        /// delegate.
        /// </summary>
        [System.Serializable]
        internal sealed class avh : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avh(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.ReloadRequested += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from ReloadRequested. It needs the instance that was attached, since a
        /// re-wrapped callback does not match.
        /// </summary>
        [System.Serializable]
        internal sealed class avi : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avi(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.ReloadRequested -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a non-generic EventHandler callback. It is built by avk.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avj
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public avj(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }

        }

        /// <summary>
        /// Each call wraps the callback in a new avj, so the result never equals an earlier wrap.
        /// </summary>
        [System.Serializable]
        internal sealed class avk : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avk() { }

            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avj(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to EvalRequested. Its args type lives in the Xamarin.Forms.Internals namespace
        /// rather than Xamarin.Forms.
        /// </summary>
        [System.Serializable]
        internal sealed class avl : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.Internals.EvalRequested>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avl(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.Internals.EvalRequested> eventDelegate) {
                target.EvalRequested += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from EvalRequested. It must be given the exact delegate that avl attached.
        /// </summary>
        [System.Serializable]
        internal sealed class avm : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.Internals.EvalRequested>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avm(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.Internals.EvalRequested> eventDelegate) {
                target.EvalRequested -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on EvalRequested. It is built by avo.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avn
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>> callback;

            public avn(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// A null callback throws when EvalRequested fires. The exception reaches whatever
            /// raised the event.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.Internals.EvalRequested delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Returns a new EventHandler&lt;EvalRequested&gt; per call. Keep it for the matching
        /// removal.
        /// </summary>
        [System.Serializable]
        internal sealed class avo : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.Internals.EvalRequested>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avo() { }

            public override System.EventHandler<Xamarin.Forms.Internals.EvalRequested> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.Internals.EvalRequested, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avn(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to GoBackRequested. Either avq or aus can remove it, since both detach from the
        /// same event.
        /// </summary>
        [System.Serializable]
        internal sealed class avp : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avp(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoBackRequested += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from GoBackRequested, with the same behaviour as aus. It removes one
        /// subscription of that delegate per call.
        /// </summary>
        [System.Serializable]
        internal sealed class avq : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avq(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoBackRequested -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a non-generic EventHandler callback. It is built by avs.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avr
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public avr(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }

        }

        /// <summary>
        /// Wraps through avr, producing a new delegate per call.
        /// </summary>
        [System.Serializable]
        internal sealed class avs : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avs() { }

            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avr(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to GoForwardRequested, the same event as auv. A handler added through both
        /// adapters runs twice per event.
        /// </summary>
        [System.Serializable]
        internal sealed class avt : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avt(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from GoForwardRequested. It removes one subscription per call, so a delegate
        /// added twice needs two calls.
        /// </summary>
        [System.Serializable]
        internal sealed class avu : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avu(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler eventDelegate) {
                target.GoForwardRequested -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a non-generic EventHandler callback. It is built by avw.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avv
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public avv(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            internal void Invoke(System.Object delegateArg0, System.EventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Wraps through avv. The delegate returned here is the one to pass when detaching.
        /// </summary>
        [System.Serializable]
        internal sealed class avw : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avw() { }

            public override System.EventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avv(callback)).Invoke;
            }
        }

        /// <summary>
        /// Attaches to Navigated, the same event as auz. Subscribing the same delegate through both
        /// adapters runs it twice per navigation.
        /// </summary>
        [System.Serializable]
        internal sealed class avx : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avx(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated += eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Detaches from Navigated. It matches any earlier subscription of the identical delegate,
        /// whichever adapter added it.
        /// </summary>
        [System.Serializable]
        internal sealed class avy : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal avy(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate) {
                target.Navigated -= eventDelegate;

                return null;
            }
        }

        /// <summary>
        /// Closure for a callback typed on WebNavigatedEventArgs. It is built by awa.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class avz
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback;

            public avz(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                this.callback = callback;
            }

            /// <summary>
            /// The sender is applied first, then the args. A null callback throws only when the
            /// event fires.
            /// </summary>
            internal void Invoke(System.Object delegateArg0, Xamarin.Forms.WebNavigatedEventArgs delegateArg1) {
                var this0 = callback;

                if (System.Object.ReferenceEquals(this0, null))
                    throw (new System.NullReferenceException());
                else
                    this0.Invoke(delegateArg0).Invoke(delegateArg1);
            }
        }

        /// <summary>
        /// Returns a new EventHandler&lt;WebNavigatedEventArgs&gt; per call. Wrapping the same
        /// callback twice gives two unequal delegates.
        /// </summary>
        [System.Serializable]
        internal sealed class awa : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal awa() { }

            public override System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return (new e.m.Forms.Core.avz(callback)).Invoke;
            }
        }

        [System.Serializable]
        internal sealed partial class awb : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Xamarin.Forms.WebView target;

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal awb(Xamarin.Forms.WebView target) {
                this.target = target;
            }

            public override Microsoft.FSharp.Core.Unit
             Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate) {
                target.Navigating += eventDelegate;

                return null;
            }
        }
    }
}
