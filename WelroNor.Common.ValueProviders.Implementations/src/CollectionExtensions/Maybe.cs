using System;

namespace WelroNor.CollectionExtensions
{
    /// <summary>A value that may be missing.</summary>
    public class Maybe<T>
    {
        readonly T _value;
        readonly bool _hasValue;

        Maybe(T value, bool hasValue)
        {
            _value = value;
            _hasValue = hasValue;
        }

        public static Maybe<T> Some(T value) => new Maybe<T>(value, true);

        public static Maybe<T> None() => new Maybe<T>(default(T), false);

        /// <summary>Runs the action only when there is a value.</summary>
        public void Do(Action<T> action)
        {
            if (_hasValue)
                action(_value);
        }
    }
}
