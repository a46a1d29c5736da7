/*
 * Keeps a registry of controller types by the frame type they serve. Bind creates each matching
 * controller in attribute order, starts it, then binds every frame held in the frame's public
 * properties. Unbind walks the same tree and stops controllers in reverse start order. Weak tables
 * hold the bound controllers and view links, so an entry lasts no longer than its frame or view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SolmeTix
{
    /// <summary>
    /// Creates and binds the registered controllers of a frame when it is shown, together with
    /// those of the frames it holds, and unbinds them when it closes.
    /// </summary>
    public static class FrameBinder
    {
        private static readonly List<(Type FrameType, Type ControllerType)> _controllers = new List<(Type, Type)>();
        private static readonly ConditionalWeakTable<object, List<IFrameControllerLifetime>> _bound = new ConditionalWeakTable<object, List<IFrameControllerLifetime>>();
        private static readonly ConditionalWeakTable<object, object> _views = new ConditionalWeakTable<object, object>();

        internal static void RegisterController(Type controllerType)
        {
            // Walks up the base types to the first FrameController<>; a type deriving from none is
            // not registered, and a type is registered only once.
            for (var type = controllerType.BaseType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(FrameController<>))
                {
                    lock (_controllers)
                    {
                        if (!_controllers.Any(x => x.ControllerType == controllerType))
                            _controllers.Add((type.GetGenericArguments()[0], controllerType));
                    }
                    return;
                }
            }
        }

        public static bool IsBound(object frame)
        {
            return _bound.TryGetValue(frame, out _);
        }

        /// <summary>
        /// Binds the frame's controllers; a frame already bound gets the view for its controllers
        /// that wait for one.
        /// </summary>
        public static void Bind(object frame, object view = null)
        {
            if (frame == null)
                return;
            // The link is set even for a frame already bound, and binding the same view again
            // replaces its frame.
            if (view != null)
                _views.AddOrUpdate(view, frame);
            // A second Bind creates no controllers; it only hands the new view to the existing
            // ones.
            if (_bound.TryGetValue(frame, out var bound))
            {
                if (view != null)
                    bound.ForEach(x => x.AttachView(view));
                return;
            }

            List<Type> controllerTypes;
            lock (_controllers)
            {
                // Matching by IsInstanceOfType also picks controllers of base frame types, and the
                // stable OrderBy keeps registration order within each rank.
                controllerTypes = _controllers
                    .Where(x => x.FrameType.IsInstanceOfType(frame))
                    .Select(x => x.ControllerType)
                    .OrderBy(Order)
                    .ToList();
            }
            var controllers = new List<IFrameControllerLifetime>();
            // The list is registered before any controller starts, so a nested Bind of this frame
            // returns as already bound.
            _bound.Add(frame, controllers);
            foreach (var type in controllerTypes)
            {
                var controller = (IFrameControllerLifetime)Activator.CreateInstance(type);
                controllers.Add(controller);
                controller.Start(frame, view);
            }
            // Subframes bind without the view, so their controllers get one only from a later
            // Bind.
            foreach (var subFrame in GetSubFrames(frame))
                Bind(subFrame);
            (frame as IBindableList)?.OnShown();
        }

        public static void Unbind(object frame)
        {
            if (frame == null || !_bound.TryGetValue(frame, out var controllers))
                return;
            // Removing the entry first makes a nested Unbind of the same frame return at once;
            // subframes then unbind before these controllers stop, the reverse of Bind.
            _bound.Remove(frame);
            (frame as IBindableList)?.OnClosed();
            foreach (var subFrame in GetSubFrames(frame))
                Unbind(subFrame);
            for (var i = controllers.Count - 1; i >= 0; i--)
                controllers[i].Stop();
        }

        /// <summary>
        /// The frame that a view was bound to; a frame shown with no view stands for itself.
        /// </summary>
        public static object GetBindedFrame(object view)
        {
            if (view != null && _views.TryGetValue(view, out var frame))
                return frame;
            // With no link, a view that is itself a Frame is returned, else null.
            return view as Frame;
        }

        private static int Order(Type controllerType)
        {
            // RunsBeforeAll ranks 0, plain 1 and RunsAfterAll 2; a class with both attributes
            // counts as before.
            if (controllerType.GetCustomAttribute<RunsBeforeAllAttribute>() != null)
                return 0;
            if (controllerType.GetCustomAttribute<RunsAfterAllAttribute>() != null)
                return 2;
            return 1;
        }

        private static IEnumerable<object> GetSubFrames(object frame)
        {
            // Reads each public non-indexed property whose declared type is a frame type, so a
            // frame held in a property typed as object is skipped; self-references and duplicates
            // are dropped.
            return frame.GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(x => x.GetIndexParameters().Length == 0 && IsFrameType(x.PropertyType))
                .Select(x => x.GetValue(frame))
                .Where(x => x != null && x != frame)
                .Distinct()
                .ToList();
        }

        private static bool IsFrameType(Type type)
        {
            // Frame subclasses count, but of the interfaces only these three exact types do.
            return typeof(Frame).IsAssignableFrom(type) || type == typeof(ITextFrame) || type == typeof(ITextEditorFrame) || type == typeof(IRadioGroupFrame);
        }
    }
}
