// Stand-in for the platform's conversions between feed messages (ATSFeedMessage) and objects
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Ats.Message;

namespace Brivalin.Common
{
    public static partial class DSKHelper
    {
        /// <summary>One T per component of the message.</summary>
        public static IList<T> ATSFeedMessageToObject<T>(ATSFeedMessage msg) where T : new()
        {
            return msg == null ? new List<T>() : msg.ToObjects<T>();
        }

        /// <summary>One object of the given type per component of the message.</summary>
        public static IList ATSFeedMessageToObject(ATSFeedMessage msg, Type type)
        {
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            if (msg == null) return list;
            var one = typeof(ATSFeedMessage).GetMethod("ToObject", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(MessageComponent) }, null).MakeGenericMethod(type);
            foreach (var c in msg.Components) list.Add(one.Invoke(null, new object[] { c }));
            return list;
        }

        /// <summary>The first component of the message as T.</summary>
        public static T ATSFeedMessageToObject2<T>(ATSFeedMessage msg) where T : new()
        {
            return msg == null ? new T() : msg.ToObject<T>();
        }

        /// <summary>The record XML of the object (its public properties as fields); a list gives the records of its items one after another.</summary>
        public static string ObjectToXml(object po)
        {
            var items = po as IEnumerable;
            if (items == null || po is string) return ATSFeedMessage.ObjectToXml(po);
            var sb = new System.Text.StringBuilder();
            foreach (var o in items) sb.Append(ATSFeedMessage.ObjectToXml(o));
            return sb.ToString();
        }

        /// <summary>A message with one component per object (a list gives one per item).</summary>
        public static ATSFeedMessage ObjectToATSFeedMessage(object po)
        {
            var items = po as IEnumerable;
            return ATSFeedMessage.FromObjects(items != null && !(po is string) ? items : new[] { po });
        }

        /// <summary>A message with one component per object (a list gives one per item), each component named componentName.</summary>
        public static ATSFeedMessage ObjectToATSFeedMessage(object po, string componentName)
        {
            var m = ObjectToATSFeedMessage(po);
            foreach (var c in m.Components) c.Name = componentName;
            return m;
        }
    }
}
