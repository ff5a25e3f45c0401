// Stand-in for Fabulous (the 0.5x ViewElement core), which NuGet does not serve: only the members
// this program calls. A ViewElement describes one control: its factory, its updater and its
// attributes; Create builds the control, UpdateIncremental brings an existing one in line.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Fabulous
{
    public sealed class AttributeKey<T>
    {
        public AttributeKey()
        {
            // Each key takes the next number from one shared counter, starting at one, and has no
            // name, so two keys made for the same attribute differ. In Fabulous a key is made from
            // a name, and a name already registered gives back its number.
            KeyValue = System.Threading.Interlocked.Increment(ref AttributesBuilder.keyCount);
        }

        public int KeyValue { get; }
    }

    public sealed class AttributesBuilder
    {
        internal static int keyCount;
        internal readonly Dictionary<int, object> attribs;

        public AttributesBuilder(int count)
        {
            attribs = new Dictionary<int, object>(count);
        }

        public void Add<T>(AttributeKey<T> key, T value)
        {
            attribs[key.KeyValue] = value;
        }
    }

    public sealed class ViewElement
    {
        private readonly Func<object> create;
        private readonly Action<FSharpValueOption<ViewElement>, ViewElement, object> update;
        private readonly FSharpFunc<int, FSharpFunc<FSharpValueOption<ViewElement>, FSharpFunc<ViewElement, FSharpFunc<object, Unit>>>> updateAttachedProperties;
        private readonly Dictionary<int, object> attribs;

        private ViewElement(Type targetType, Func<object> create, Action<FSharpValueOption<ViewElement>, ViewElement, object> update,
            FSharpFunc<int, FSharpFunc<FSharpValueOption<ViewElement>, FSharpFunc<ViewElement, FSharpFunc<object, Unit>>>> updateAttachedProperties,
            Dictionary<int, object> attribs)
        {
            TargetType = targetType;
            this.create = create;
            this.update = update;
            this.updateAttachedProperties = updateAttachedProperties;
            this.attribs = attribs;
        }

        public Type TargetType { get; }

        public static ViewElement Create<T>(FSharpFunc<Unit, T> create,
            FSharpFunc<FSharpValueOption<ViewElement>, FSharpFunc<ViewElement, FSharpFunc<T, Unit>>> update,
            FSharpFunc<int, FSharpFunc<FSharpValueOption<ViewElement>, FSharpFunc<ViewElement, FSharpFunc<object, Unit>>>> updateAttachedProperties,
            AttributesBuilder attribs)
        {
            return new ViewElement(typeof(T), () => create.Invoke(null),
                (prev, curr, target) => FSharpFunc<FSharpValueOption<ViewElement>, ViewElement>.InvokeFast(update, prev, curr, (T)target),
                updateAttachedProperties, attribs.attribs);
        }

        /// <summary>Builds the control, then applies every attribute to it.</summary>
        public object Create()
        {
            object target = create();
            update(FSharpValueOption<ViewElement>.None, this, target);
            return target;
        }

        /// <summary>Applies to target, made from prev, what differs between prev and this.</summary>
        public void UpdateIncremental(ViewElement prev, object target)
        {
            update(FSharpValueOption<ViewElement>.Some(prev), this, target);
        }

        /// <summary>Lets the parent's attached properties of each attribute of this child reach it.</summary>
        public void UpdateAttachedProperties(FSharpValueOption<ViewElement> prev, object target)
        {
            foreach (int key in attribs.Keys)
            {
                FSharpFunc<int, FSharpValueOption<ViewElement>>.InvokeFast(updateAttachedProperties, key, prev, this, target);
            }
        }

        public FSharpValueOption<T> TryGetAttribute<T>(AttributeKey<T> key)
        {
            return attribs.TryGetValue(key.KeyValue, out object value) ? FSharpValueOption<T>.Some((T)value) : FSharpValueOption<T>.None;
        }
    }

    /// <summary>A command is a list of functions, each given dispatch to send messages.</summary>
    public static class Cmd
    {
        public static FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>> ofMsg<TMsg>(TMsg msg)
        {
            return FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>.Cons(
                FuncConvert.FromAction<FSharpFunc<TMsg, Unit>>(dispatch => dispatch.Invoke(msg)),
                FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>.Empty);
        }
    }

    public sealed class Program<TArg, TModel, TMsg>
    {
        public Program(FSharpFunc<TArg, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> init,
            FSharpFunc<TMsg, FSharpFunc<TModel, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>>> update,
            FSharpFunc<TModel, FSharpFunc<FSharpFunc<TMsg, Unit>, ViewElement>> view)
        {
            Init = init;
            Update = update;
            View = view;
        }

        public FSharpFunc<TArg, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> Init { get; }

        public FSharpFunc<TMsg, FSharpFunc<TModel, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>>> Update { get; }

        public FSharpFunc<TModel, FSharpFunc<FSharpFunc<TMsg, Unit>, ViewElement>> View { get; }
    }
}
