/*
 * ValueFrame<T> stores a value and fires Value's change notification only when the default
 * equality comparer finds it different. CheckBoxFrame presents that value as a nullable Checked,
 * and WebFrame carries just a URL.
 */
using System;
using System.Collections.Generic;

namespace SolmeTix
{
    public class ValueFrame<T> : Frame
    {
        private T _value;

        public T Value
        {
            get { return _value; }
            set { if (!EqualityComparer<T>.Default.Equals(_value, value)) { _value = value; FirePropertyChanged(nameof(Value)); } }
        }

        public Func<T, string> ValueToString { get; set; }
    }

    /// <summary>
    /// An observable value without visibility of its own.
    /// </summary>
    public class Property<T> : ValueFrame<T>
    {
    }

    public class CheckBoxFrame : ValueFrame<bool?>
    {
        public bool? Checked
        {
            get { return Value; }
            // Checked is announced on every set, even an unchanged one, while Value is announced
            // only when it changes.
            set { Value = value; FirePropertyChanged(nameof(Checked)); }
        }
    }

    public class WebFrame : Frame
    {
        public Uri Url { get; set; }
    }
}
