// Stand-in for the adaptiveMQ2 message server: an in-process topic bus delivering on one background thread
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using com.adaptiveMQ2.message;

namespace com.adaptiveMQ2
{
    /// <summary>
    /// Publish(topic, message) delivers, in publishing order and off the publisher's thread, to every
    /// handler whose pattern matches the topic ('*' matches any run of characters).
    /// </summary>
    public static partial class LocalBus
    {
        class Sub { public string Pattern; public Regex Regex; public Action<Message> Handler; }
        static readonly List<Sub> subs = new List<Sub>();
        static readonly Queue<Message> queue = new Queue<Message>();
        static Thread worker;
        static int busy;

        public static void Subscribe(string pattern, Action<Message> handler)
        {
            if (string.IsNullOrEmpty(pattern) || handler == null) return;
            var rx = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$");
            lock (subs) subs.Add(new Sub { Pattern = pattern, Regex = rx, Handler = handler });
        }

        public static void Unsubscribe(string pattern, Action<Message> handler)
        {
            lock (subs) subs.RemoveAll(s => s.Pattern == pattern && s.Handler == handler);
        }

        public static bool Matches(string pattern, string topic)
        {
            return new Regex("^" + Regex.Escape(pattern ?? "").Replace("\\*", ".*") + "$").IsMatch(topic ?? "");
        }

        public static void Publish(Message msg)
        {
            if (msg == null) return;
            lock (queue)
            {
                queue.Enqueue(msg);
                if (worker == null) { worker = new Thread(Run) { IsBackground = true, Name = "LocalBus" }; worker.Start(); }
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>Publishes a text as field 3 of a MessageRecord, as the server's pushes carry it.</summary>
        public static void Publish(string topic, string content)
        {
            var body = new MessageRecord();
            body.setString(3, content);
            Publish(new Message(topic, body));
        }

        /// <summary>Waits until every message published so far has been delivered (false on timeout).</summary>
        public static bool Flush(int timeoutMs = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (queue)
            {
                while (queue.Count > 0 || busy > 0)
                {
                    var left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero || Thread.CurrentThread == worker) return false;
                    Monitor.Wait(queue, left);
                }
            }
            return true;
        }

        static void Run()
        {
            while (true)
            {
                Message msg;
                lock (queue)
                {
                    while (queue.Count == 0) Monitor.Wait(queue);
                    msg = queue.Dequeue();
                    busy = 1;
                }
                List<Sub> targets;
                lock (subs) targets = subs.FindAll(s => s.Regex.IsMatch(msg.Destination ?? ""));
                foreach (var s in targets)
                {
                    try { s.Handler(msg); }
                    catch (Exception ex) { Console.Error.WriteLine("LocalBus handler failed on " + msg.Destination + ": " + ex.Message); }
                }
                lock (queue) { busy = 0; Monitor.PulseAll(queue); }
            }
        }
    }
}
