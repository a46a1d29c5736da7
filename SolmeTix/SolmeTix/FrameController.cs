/*
 * Runs the logic tied to one frame, from Start to Stop. Start stores the frame and binds, either
 * at once or after a needed view or extension arrives. While bound, each helper subscription
 * registers its own removal with RunWhenUnbind, so Unbind undoes all of them together. Unbind also
 * cancels any token handed out. Frame is set only in Start, so code that reads it depends on Start
 * having run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using SolmeTix.LazyProvider;

namespace SolmeTix
{
    /// <summary>
    /// Logic of a frame of type TFrame: created and bound when such a frame is shown, unbound when
    /// it closes. Everything subscribed through it ends at Unbind.
    /// </summary>
    public abstract class FrameController<TFrame> : IFrameController, IFrameControllerLifetime
    {
        /// <summary>
        /// Undo steps gathered by RunWhenUnbind, run in the order added; null until the first one
        /// is added.
        /// </summary>
        private Action _unbindActions;
        private CancellationTokenSource _tokenSource;

        public TFrame Frame { get; private set; }

        public bool IsBound { get; private set; }

        public CancellationToken Token
        {
            // A source is only cancelled as it is replaced or dropped, so a token read here stays
            // live until the next Unbind or RecreateToken.
            get { return (_tokenSource ?? RecreateTokenSource()).Token; }
        }

        protected virtual bool CanBind
        {
            get { return true; }
        }

        /// <summary>
        /// False when the binding outlives the frame: Unbind does not run when it closes.
        /// </summary>
        protected virtual bool NeedUnbind
        {
            get { return true; }
        }

        /// <summary>
        /// Called by BindNow after IsBound is already true, so RunOnUIThread work queued inside
        /// Bind is not dropped.
        /// </summary>
        protected abstract void Bind();

        protected virtual void Unbind()
        {
            // The list is detached before it runs, so a second Unbind does not repeat the actions.
            // Actions added during the run are kept for the next round.
            var actions = _unbindActions;
            _unbindActions = null;
            actions?.Invoke();
            // Overrides must call this base, or the subscriptions and the token are left alive.
            _tokenSource?.Cancel();
            _tokenSource = null;
        }

        void IFrameControllerLifetime.Start(object frame, object view)
        {
            // Frame is set before the virtual Start, because Bind may run at once and read it.
            Frame = (TFrame)frame;
            Start(frame, view);
        }

        void IFrameControllerLifetime.Stop()
        {
            // IsBound is cleared first so that RunOnUIThread work still queued is dropped.
            if (IsBound)
            {
                IsBound = false;
                // With NeedUnbind false, the gathered actions stay attached and the token is not
                // cancelled.
                if (NeedUnbind)
                    Unbind();
            }
            else
            {
                // Handles a controller that never bound, such as a PartController still waiting
                // for its part. Its pending subscriptions are removed without calling Unbind.
                _unbindActions?.Invoke();
                _unbindActions = null;
            }
        }

        internal virtual void Start(object frame, object view)
        {
            BindNow();
        }

        void IFrameControllerLifetime.AttachView(object view)
        {
            AttachView(view);
        }

        internal virtual void AttachView(object view)
        {
        }

        internal void BindNow()
        {
            // When CanBind is false, IsBound stays false, so Stop takes the never-bound path.
            if (!CanBind)
                return;
            IsBound = true;
            Bind();
        }

        public CancellationToken RecreateToken()
        {
            return RecreateTokenSource().Token;
        }

        private CancellationTokenSource RecreateTokenSource()
        {
            // Tokens handed out earlier end when a new one is requested.
            _tokenSource?.Cancel();
            _tokenSource = new CancellationTokenSource();
            return _tokenSource;
        }

        public void RunWhenUnbind(Action action)
        {
            _unbindActions += action;
        }

        /// <summary>
        /// Runs the action on the main thread while the controller is still bound.
        /// </summary>
        public void RunOnUIThread(Action action)
        {
            Dispatcher.RunOnMainThread(() =>
            {
                // IsBound is checked when the action runs, not when it is queued.
                if (IsBound)
                    action();
            });
        }

        public void SubscribeOnEvent(object source, string eventName, Delegate handler)
        {
            // Finds public and non-public instance events. A wrong name throws ArgumentException.
            var eventInfo = source.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new ArgumentException($"{source.GetType().Name} has no event {eventName}");
            // A handler of another delegate type, such as the Action from ChainInputs, is rebuilt
            // as the event's type over the same target and method. CreateDelegate throws if the
            // signatures cannot bind.
            if (!eventInfo.EventHandlerType.IsInstanceOfType(handler))
                handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, handler.Target, handler.Method);
            eventInfo.AddEventHandler(source, handler);
            // The closure reads handler after the conversion above, so the delegate removed is the
            // one that was added.
            RunWhenUnbind(() => eventInfo.RemoveEventHandler(source, handler));
        }

        public void SubscribeOnPropertyChanged(object source, string propertyName, Action handler)
        {
            var notifier = (INotifyPropertyChanged)source;
            PropertyChangedEventHandler onChanged = (sender, e) =>
            {
                // Only an exact name match runs the handler. A null or empty name, which means all
                // properties changed, is ignored.
                if (e.PropertyName == propertyName)
                    handler();
            };
            notifier.PropertyChanged += onChanged;
            RunWhenUnbind(() => notifier.PropertyChanged -= onChanged);
        }

        public void SubscribeOnDataSourceChanged<T>(ListFrame<T> list, Action handler)
        {
            list.DataSourceChanged += handler;
            RunWhenUnbind(() => list.DataSourceChanged -= handler);
        }

        public void SubscribeOn<TMessage>(Action<TMessage> handler)
        {
            var subscription = GlobalMessageBus.SubscribeOn(handler);
            RunWhenUnbind(subscription.Dispose);
        }

        public void SubscribeOn<TMessage>(Action handler)
        {
            // The message itself is discarded; only its type selects the handler.
            SubscribeOn<TMessage>(x => handler());
        }

        public void Publish(object message)
        {
            GlobalMessageBus.Publish(message);
        }

        /// <summary>
        /// Runs the action with the frame's extension of type T, now or once the frame is extended
        /// by one.
        /// </summary>
        public void DoWhenFrameWillExtendedBy<T>(object frame, Action<T> action)
        {
            // The argument must be a Frame, or the cast throws.
            var target = (Frame)frame;
            if (target.Is<T>())
            {
                action(target.As<T>());
                return;
            }
            Action<Type, object> onExtended = null;
            // Declared before it is assigned so the lambda can remove itself. It acts only on the
            // first extension of type T.
            onExtended = (type, extension) =>
            {
                if (extension is T typed)
                {
                    target.Extended -= onExtended;
                    action(typed);
                }
            };
            target.Extended += onExtended;
            // If the controller ends before such an extension arrives, the waiting handler is
            // removed and the action never runs.
            RunWhenUnbind(() => target.Extended -= onExtended);
        }

        /// <summary>
        /// Each editor's return key moves to the next one; the last one's runs the action.
        /// </summary>
        public void ChainInputs(EditorRequestType lastAction, Action onLast, params TextEditorFrame[] editors)
        {
            // Example with three editors: indexes 0 and 1 get ConsequentialFocus, and index 2 gets
            // lastAction plus the onLast subscription. An empty array does nothing.
            for (var i = 0; i < editors.Length; i++)
            {
                var isLast = i == editors.Length - 1;
                editors[i].ReturnKeyType = isLast ? lastAction : EditorRequestType.ConsequentialFocus;
                if (isLast)
                    SubscribeOnEvent(editors[i], nameof(TextEditorFrame.ActionRequested), (Action<EditorRequestType>)(x => onLast()));
            }
        }

        public void TrackLazyObject<T>(LazyObjectModel<T> model, Action<T> onUpdated) where T : class
        {
            model.TrackLazyObject(this, onUpdated);
        }
    }

    /// <summary>
    /// A controller that binds when its item view model has a part of type TPart.
    /// </summary>
    public abstract class PartController<TFrame, TPart> : FrameController<TFrame>
    {
        public TPart Part { get; private set; }

        /// <summary>
        /// Part is set before BindNow so that Bind can use it.
        /// </summary>
        internal override void Start(object frame, object view)
        {
            DoWhenFrameWillExtendedBy<TPart>(frame, part =>
            {
                Part = part;
                BindNow();
            });
        }
    }

    /// <summary>
    /// A controller that binds a frame to a view of type TView.
    /// </summary>
    public abstract class BindingController<TView, TFrame> : FrameController<TFrame>
    {
        public TView View { get; private set; }

        internal override void Start(object frame, object view)
        {
            AttachView(view);
        }

        internal override void AttachView(object view)
        {
            // Only the first matching view is taken while unbound. Later views are ignored until
            // Stop clears IsBound.
            if (!IsBound && view is TView typed)
            {
                View = typed;
                BindNow();
            }
        }
    }

    internal interface IFrameControllerLifetime
    {
        void Start(object frame, object view);
        void AttachView(object view);
        void Stop();
    }
}
