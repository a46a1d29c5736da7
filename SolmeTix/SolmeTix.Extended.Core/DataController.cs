using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// A page controller whose inputs are linked to the page's values by key.
    /// </summary>
    public abstract class DataController<TFrame> : FrameController<TFrame> where TFrame : ExtendedPageVM
    {
        protected bool Active
        {
            get { return Frame.Active; }
        }

        /// <summary>
        /// Keeps the property that source reads and the page value under key equal: a change of
        /// either is copied to the other. The owner's change of propertyName copies it too.
        /// </summary>
        protected void Link<T>(Expression<Func<T>> source, string propertyName, string key)
        {
            var member = (MemberExpression)source.Body;
            var property = (PropertyInfo)member.Member;
            var owner = Expression.Lambda<Func<object>>(member.Expression).Compile()();

            var notifier = owner as INotifyPropertyChanged;
            if (notifier != null)
            {
                PropertyChangedEventHandler onChanged = (sender, e) =>
                {
                    if (e.PropertyName == property.Name || e.PropertyName == propertyName)
                    {
                        var value = property.GetValue(owner);
                        if (!Equals(value, Frame.Get<object>(key)))
                            Frame.Set(key, value);
                    }
                };
                notifier.PropertyChanged += onChanged;
                RunWhenUnbind(() => notifier.PropertyChanged -= onChanged);
            }

            Action<string> onValueChanged = changedKey =>
            {
                if (changedKey == key && !Equals(property.GetValue(owner), Frame.Get<object>(key)))
                    property.SetValue(owner, Frame.Get<T>(key));
            };
            Frame.ValueChanged += onValueChanged;
            RunWhenUnbind(() => Frame.ValueChanged -= onValueChanged);
        }
    }
}
