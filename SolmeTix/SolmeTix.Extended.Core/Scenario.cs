using System;
using System.Collections.Generic;
using System.Threading;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// A flow over several pages: a chain of steps and the values they share. Each step shows a
    /// page or runs an action; Complete runs the step after the one that showed the completing
    /// page or ran the completing action, with the page as the step's frame, so a page gone back
    /// to goes on from its own step. A child scenario shares its parent's values and, when it
    /// returns, completes the parent's step. A scenario ends when the page that started it
    /// closes: its token is cancelled and no further step runs or page shows.
    /// </summary>
    public class Scenario
    {
        private readonly List<Action<ExtendedPageVM, Scenario>> _steps = new List<Action<ExtendedPageVM, Scenario>>();
        private readonly Dictionary<string, object> _values;
        private readonly CancellationTokenSource _tokenSource = new CancellationTokenSource();
        private readonly ExtendedPageVM _startFrame;
        private readonly Scenario _parent;
        private int _current = -1;

        private Scenario(ExtendedPageVM startFrame, Scenario parent = null)
        {
            _startFrame = startFrame;
            _parent = parent;
            _values = parent?._values ?? new Dictionary<string, object>();
            if (startFrame != null)
                startFrame.Closed += _tokenSource.Cancel;
        }

        public CancellationToken Token
        {
            get { return _tokenSource.Token; }
        }

        public static Scenario Init(ExtendedPageVM page, Action<ExtendedPageVM, Scenario> step)
        {
            return new Scenario(page).Then(step);
        }

        public static Scenario InitWithValue(ExtendedPageVM page, string key, object value)
        {
            var scenario = new Scenario(page);
            scenario.Set(key, value);
            return scenario;
        }

        public static Scenario InitWithShow<T>(ExtendedPageVM page, NavigationManagerType managerType = NavigationManagerType.Default, NavParams navParams = NavParams.None) where T : ExtendedPageVM, new()
        {
            return new Scenario(page).ThenShow<T>(managerType, navParams);
        }

        /// <summary>
        /// A child flow that starts with match; the parent's current step completes when the child
        /// returns to it.
        /// </summary>
        public static Scenario InitChild(Scenario parentScenario, ExtendedPageVM parentFrame, Action<ExtendedPageVM, Scenario> match)
        {
            return new Scenario(parentFrame, parentScenario).Then(match);
        }

        public Scenario Then(Action<ExtendedPageVM, Scenario> step)
        {
            _steps.Add(step);
            return this;
        }

        public Scenario Then<T>(Action<T, Scenario> step) where T : ExtendedPageVM
        {
            return Then((frame, scenario) => step((T)frame, scenario));
        }

        public Scenario ThenAddValue(string key, object value)
        {
            return Then((frame, scenario) => scenario.Complete(frame, key, value));
        }

        public Scenario ThenShow<T>(NavigationManagerType managerType = NavigationManagerType.Default, NavParams navParams = NavParams.None) where T : ExtendedPageVM, new()
        {
            return Then((frame, scenario) => scenario.Show<T>(GetManager(frame, managerType), navParams));
        }

        public Scenario ThenShowWithParameter<T>(string key, object value, NavigationManagerType managerType = NavigationManagerType.Default, NavParams navParams = NavParams.None) where T : ExtendedPageVM, new()
        {
            return Then((frame, scenario) => scenario.ShowWithParameter<T>(GetManager(frame, managerType), key, value, navParams));
        }

        public Scenario ThenShowWithParameters<T>(Dictionary<string, object> parameters) where T : ExtendedPageVM, new()
        {
            return Then((frame, scenario) => scenario.ShowPage<T>(frame.NavigationManager, NavParams.None, bundle =>
            {
                foreach (var parameter in parameters)
                    bundle.Set(parameter.Key, parameter.Value);
            }));
        }

        public Scenario ThenGoBack()
        {
            return Then((frame, scenario) =>
            {
                frame.NavigationManager.GoBack();
                scenario.Complete(frame);
            });
        }

        public Scenario ThenGoBackToRoot()
        {
            return Then((frame, scenario) =>
            {
                frame.NavigationManager.GoBackToRoot();
                scenario.Complete(frame);
            });
        }

        /// <summary>
        /// Goes back to the nearest page of type T and goes on with it as the frame.
        /// </summary>
        public Scenario ThenGoBackToAndComplete<T>() where T : ExtendedPageVM
        {
            return Then((frame, scenario) =>
            {
                var manager = frame.NavigationManager ?? frame.GlobalNavigationManager;
                manager.GoBackTo<T>();
                scenario.Complete(FrameBinder.GetBindedFrame(manager.FindView<T>()) as T ?? frame);
            });
        }

        public Scenario ThenReturnToParent()
        {
            return Then((frame, scenario) => scenario.CompleteAndReturnToParent(frame));
        }

        public void Run()
        {
            _current = -1;
            Complete(_startFrame);
        }

        public void Complete(ExtendedPageVM frame)
        {
            if (Token.IsCancellationRequested)
                return;
            if (_current + 1 < _steps.Count)
                _steps[_current + 1](frame, At(_current + 1));
        }

        public void Complete(ExtendedPageVM frame, string key, object value)
        {
            Set(key, value);
            Complete(frame);
        }

        /// <summary>
        /// Ends this child flow and completes the parent's step.
        /// </summary>
        public void CompleteAndReturnToParent(ExtendedPageVM frame)
        {
            _current = _steps.Count;
            _parent?.Complete(frame);
        }

        public void Show<T>(INavigationManager manager, NavParams navParams = NavParams.None) where T : ExtendedPageVM, new()
        {
            ShowPage<T>(manager, navParams, null);
        }

        public void ShowWithParameter<T>(INavigationManager manager, string key, object value, NavParams navParams = NavParams.None) where T : ExtendedPageVM, new()
        {
            ShowPage<T>(manager, navParams, bundle => bundle.Set(key, value));
        }

        public T Get<T>(string key)
        {
            return _values.TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }

        public T GetAsJson<T>(string key)
        {
            return Get<string>(key).OfJson<T>();
        }

        public void Set(string key, object value)
        {
            _values[key] = value;
        }

        public void Update<T>(string key, Action<T> update)
        {
            update(Get<T>(key));
        }

        private void ShowPage<T>(INavigationManager manager, NavParams navParams, Action<IPageVMBundle> modificator) where T : ExtendedPageVM, new()
        {
            if (Token.IsCancellationRequested)
                return;
            manager.ShowView<T>(navParams, null, bundle =>
            {
                ((PageVMBundle)bundle).Scenario = this;
                modificator?.Invoke(bundle);
            });
        }

        /// <summary>
        /// The scenario standing at the step given, for the step and the pages it shows.
        /// </summary>
        private Scenario At(int step)
        {
            var scenario = (Scenario)MemberwiseClone();
            scenario._current = step;
            return scenario;
        }

        private static INavigationManager GetManager(ExtendedPageVM frame, NavigationManagerType managerType)
        {
            return managerType == NavigationManagerType.Global ? frame.GlobalNavigationManager : frame.NavigationManager;
        }
    }
}
