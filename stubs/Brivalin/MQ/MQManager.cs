// Stand-in for the platform's message-queue client: topic subscriptions on the in-process bus (com.adaptiveMQ2.LocalBus)
using System;
using System.Collections.Generic;
using com.adaptiveMQ2;
using com.adaptiveMQ2.message;
using Brivalin.MQ.Imp;

namespace Brivalin.MQ.Imp
{
    /// <summary>Receives the messages of the topics it subscribed through MQManager.</summary>
    public partial interface IMessageProcessor
    {
        void ProcessMessage(Message msg);
        /// <summary>Connection events (the in-process bus has none to report).</summary>
        void OnEvent(int nCode);
    }
}

namespace Brivalin.MQ
{
    public partial class MQManager
    {
        static readonly MQManager instance = new MQManager();
        readonly Dictionary<Tuple<string, IMessageProcessor>, Action<Message>> subs = new Dictionary<Tuple<string, IMessageProcessor>, Action<Message>>();

        public static MQManager GetInstance() { return instance; }

        /// <summary>Delivers each message published on the topic ('*' wildcards allowed) to the processor, off the GUI thread.</summary>
        public void SubScribe(string topic, IMessageProcessor processor)
        {
            var key = Tuple.Create(topic, processor);
            Action<Message> handler = processor.ProcessMessage;
            lock (subs) { if (subs.ContainsKey(key)) return; subs[key] = handler; }
            LocalBus.Subscribe(topic, handler);
        }

        public void UnsubScribe(string topic, IMessageProcessor processor)
        {
            var key = Tuple.Create(topic, processor);
            Action<Message> handler;
            lock (subs) { if (!subs.TryGetValue(key, out handler)) return; subs.Remove(key); }
            LocalBus.Unsubscribe(topic, handler);
        }

        public void RemoveProcessor(string topic, IMessageProcessor processor) { UnsubScribe(topic, processor); }

    }
}
