using System;
using System.Collections.Generic;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// The application's frame: bound at start, extended by the platform's view extensions. Its
    /// State is Active in the foreground and Disabled in the background.
    /// </summary>
    public class ApplicationVM : Frame
    {
        private readonly List<Type> _requestedViewExtentions = new List<Type>();

        public IReadOnlyList<Type> RequestedViewExtentions
        {
            get { return _requestedViewExtentions; }
        }

        public void RequestViewExtention<T>()
        {
            _requestedViewExtentions.Add(typeof(T));
        }

        public virtual void OnMemoryWarning()
        {
        }
    }

    /// <summary>
    /// The running application and its model.
    /// </summary>
    public static class AppContext
    {
        public static ApplicationContext Application { get; private set; }

        /// <summary>
        /// Sets the application model and binds its controllers.
        /// </summary>
        public static void Start(ApplicationVM model)
        {
            Application = new ApplicationContext(model);
            FrameBinder.Bind(model);
        }
    }

    public class ApplicationContext
    {
        public ApplicationContext(ApplicationVM model)
        {
            Model = model;
        }

        public ApplicationVM Model { get; }
    }
}
