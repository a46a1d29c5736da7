/*
 * Helpers added onto standard types. They cover null-tolerant checks, parsing with defaults,
 * secure string, JSON and Base64 conversion, list edits, and rewriting a predicate onto another
 * parameter type. Most accept null and return null or a default. The hash, exception, list and
 * expression helpers need a non-null argument.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Security;
using Newtonsoft.Json;

namespace System
{
    public static class SystemExtentions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> values)
        {
            // Any reads at most one element, so a lazy sequence is started but not walked.
            return values == null || !values.Any();
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static string StringNotEmptyOrDefault(this string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        public static bool FastIgnoreCaseContains(this string value, string part)
        {
            // Null on either side gives false. An empty part gives true, since IndexOf finds it at
            // 0.
            return value != null && part != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static bool IsNull<T>(this T value)
        {
            return value == null;
        }

        /// <summary>
        /// Picks one of three values by whether the flag is unset, true or false.
        /// </summary>
        public static T OfValue<T>(this bool? value, T nullValue, T trueValue, T falseValue)
        {
            return value == null ? nullValue : value.Value ? trueValue : falseValue;
        }

        public static TResult Let<T, TResult>(this T value, Func<T, TResult> func)
        {
            return func(value);
        }

        public static long ParseToLongOrDefault(this string value, long defaultValue = default(long))
        {
            // Parses with the current culture. Null, empty, non-numeric or out-of-range text gives
            // defaultValue.
            return long.TryParse(value, out var result) ? result : defaultValue;
        }

        public static TEnum ParseToEnumOrDefault<TEnum>(this string value, TEnum defaultValue = default(TEnum)) where TEnum : struct
        {
            // Names match ignoring case. Numeric text also parses, even to a value the enum does
            // not define.
            return Enum.TryParse(value, true, out TEnum result) ? result : defaultValue;
        }

        public static SecureString ToSecureString(this string value)
        {
            var secure = new SecureString();
            // Null becomes an empty secure string.
            foreach (var c in value ?? string.Empty)
                secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }

        public static string MarshalToString(this SecureString value)
        {
            if (value == null)
                return null;
            // The unmanaged copy is zeroed and freed in finally, even if conversion fails.
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        public static string AsJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T OfJson<T>(this string json)
        {
            // Null JSON gives default(T) without calling the serializer.
            return json == null ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToBase64(this byte[] data)
        {
            return data == null ? null : Convert.ToBase64String(data);
        }

        public static byte[] FromBase64(this string value)
        {
            // Null passes through; text that is not valid Base64 throws FormatException.
            return value == null ? null : Convert.FromBase64String(value);
        }

        /// <summary>
        /// A hash of the length and of bytes sampled across the array, cheap for large images.
        /// </summary>
        public static int GetFastImageHashCode(this byte[] data)
        {
            var hash = new HashCode();
            hash.Add(data.Length);
            // Example: 1000 bytes give step 3, reading indexes 0, 3, up to 999; 100 bytes give
            // step 1 and read all bytes. HashCode is seeded per process, so results differ between
            // runs.
            var step = Math.Max(1, data.Length / 256);
            for (var i = 0; i < data.Length; i += step)
                hash.Add(data[i]);
            return hash.ToHashCode();
        }

        public static Exception GetLowestBaseException(this Exception exception)
        {
            var lowest = exception;
            // Follows only InnerException, so the other inner exceptions of an AggregateException
            // are not visited.
            while (lowest.InnerException != null)
                lowest = lowest.InnerException;
            return lowest;
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> values)
        {
            return new ObservableCollection<T>(values);
        }

        public static void Foreach<T>(this IEnumerable<T> values, Action<T> action)
        {
            // Copies the values first, so the action may change the source collection.
            foreach (var value in values.ToList())
                action(value);
        }

        public static void RemoveAll<T>(this IList<T> values, Func<T, bool> predicate)
        {
            // Walks backwards so that removals do not shift items not yet checked.
            for (var i = values.Count - 1; i >= 0; i--)
            {
                if (predicate(values[i]))
                    values.RemoveAt(i);
            }
        }

        public static void Move<T>(this IList<T> values, int oldIndex, int newIndex)
        {
            // Other lists remove and then insert, so newIndex counts positions after the removal.
            if (values is ObservableCollection<T> observable)
            {
                observable.Move(oldIndex, newIndex);
                return;
            }
            var item = values[oldIndex];
            values.RemoveAt(oldIndex);
            values.Insert(newIndex, item);
        }

        /// <summary>
        /// The same predicate over another type whose members have the same names.
        /// </summary>
        public static Expression<Func<TTo, bool>> ChangeParamType<TFrom, TTo>(this Expression<Func<TFrom, bool>> predicate)
        {
            // Keeps the parameter's name. A member missing on TTo makes PropertyOrField throw.
            var parameter = Expression.Parameter(typeof(TTo), predicate.Parameters[0].Name);
            var body = new ParameterTypeChanger(predicate.Parameters[0], parameter).Visit(predicate.Body);
            return Expression.Lambda<Func<TTo, bool>>(body, parameter);
        }

        private class ParameterTypeChanger : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterTypeChanger(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _from ? _to : base.VisitParameter(node);
            }

            protected override Expression VisitMember(MemberExpression node)
            {
                // Only members read directly off the parameter are looked up by name; other uses
                // of the parameter are swapped by VisitParameter.
                if (node.Expression == _from)
                    return Expression.PropertyOrField(_to, node.Member.Name);
                return base.VisitMember(node);
            }
        }
    }
}
