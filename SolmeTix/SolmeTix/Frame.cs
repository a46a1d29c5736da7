/*
 * Holds the bindable visibility (Exists) and State of part of a screen, and raises PropertyChanged
 * only when one of them actually changes. Keyed hides collect their reasons in a set, so the frame
 * shows again only after every reason is withdrawn; an unkeyed Hide drops them all. Extensions are
 * stored by the type they were registered under, and As and Is look them up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SolmeTix
{
    /// <summary>
    /// Bindable state of a part of the screen: visibility, state and the extensions that views and
    /// controllers attach to it.
    /// </summary>
    public class Frame : INotifyPropertyChanged
    {
        /// <summary>
        /// Keyed by ExtendBy's type argument, not the runtime type, so a later ExtendBy with the
        /// same T replaces the earlier extension.
        /// </summary>
        private readonly Dictionary<Type, object> _extensions = new Dictionary<Type, object>();
        /// <summary>
        /// A set, so hiding twice with one key needs only one ShowAndEnable with that key.
        /// </summary>
        protected readonly HashSet<string> _keys = new HashSet<string>();
        private bool _exists = true;
        private FrameState _state = FrameState.Active;

        public event PropertyChangedEventHandler PropertyChanged;

        internal event Action<Type, object> Extended;

        public bool Exists
        {
            get { return _exists; }
            set { if (_exists != value) { _exists = value; FirePropertyChanged(nameof(Exists)); } }
        }

        public FrameState State
        {
            get { return _state; }
            set { if (_state != value) { _state = value; FirePropertyChanged(nameof(State)); } }
        }

        public void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Hide()
        {
            // With the keys cleared, any later ShowAndEnable(key) shows the frame again.
            _keys.Clear();
            Exists = false;
        }

        /// <summary>
        /// One keyed reason to hide; the frame shows again once no key hides it.
        /// </summary>
        public virtual void Hide(string key)
        {
            _keys.Add(key);
            Exists = false;
        }

        public void ShowAndEnable()
        {
            Exists = true;
            State = FrameState.Active;
        }

        public virtual void ShowAndEnable(string key)
        {
            // Example: after Hide("a") and Hide("b"), ShowAndEnable("a") leaves "b", so the frame
            // stays hidden; ShowAndEnable("b") empties the set, shows the frame and sets it
            // Active.
            _keys.Remove(key);
            if (_keys.Count == 0)
                ShowAndEnable();
        }

        public void ShowButDisable()
        {
            Exists = true;
            State = FrameState.Disabled;
        }

        public void SetHidden(bool hidden)
        {
            Exists = !hidden;
        }

        public void SetState(FrameState state)
        {
            State = state;
        }

        public bool IsVisible(FrameState state = FrameState.Foreground)
        {
            // Uses the enum's order, so any state at or above the given one counts as visible.
            return Exists && State >= state;
        }

        public void ExtendBy<T>(T extension)
        {
            _extensions[typeof(T)] = extension;
            // Listeners hear of every ExtendBy, including replacements.
            Extended?.Invoke(typeof(T), extension);
        }

        /// <summary>
        /// The extension of type T, or the frame itself when it is a T; null when there is none.
        /// </summary>
        public T As<T>()
        {
            if (_extensions.TryGetValue(typeof(T), out var extension))
                return (T)extension;
            // Falls back to the first stored extension assignable to T, in the dictionary's
            // enumeration order.
            var found = _extensions.Values.OfType<T>().FirstOrDefault();
            if (found == null && this is T self)
                return self;
            return found;
        }

        public bool Is<T>()
        {
            return As<T>() != null;
        }
    }

    public static class FrameExtentions
    {
        /// <summary>
        /// Returns the same frame as its own type, so a frame can be set up in one expression.
        /// </summary>
        public static T WithState<T>(this T frame, FrameState state) where T : Frame
        {
            frame.SetState(state);
            return frame;
        }
    }
}
