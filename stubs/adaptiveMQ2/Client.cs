// Stand-in for the adaptiveMQ2 client API (connection, session, listeners), connected to the in-process LocalBus
using System;
using System.Collections.Generic;
using com.adaptiveMQ2.event_c;
using com.adaptiveMQ2.message;
using com.adaptiveMQ2.transport;

namespace com.adaptiveMQ2.transport
{
    public enum Protocol { PROTOCOL_TCP = 0, PROTOCOL_TCPS, PROTOCOL_HTTP, PROTOCOL_HTTPS }
}

namespace com.adaptiveMQ2.event_c
{
    public static partial class Events
    {
        public const int CONNECTION_LOGIN_SUCCESS = 1;
        public const int CONNECTION_CLOSED = 2;
    }

    /// <summary>Receives connection events (Events.*).</summary>
    public abstract partial class IEventListener
    {
        public abstract void onEvent(int nCode);
    }
}

namespace com.adaptiveMQ2.client
{
    public partial interface IMessageListener
    {
        void onMessage(Message msg);
    }

    public partial class ClientInfo
    {
        public Protocol Protocol { get; set; }
        public string User { get; private set; }
        public string Password { get; private set; }
        public string Host { get; private set; }
        public int Port { get; private set; }
        public void setUser(string user, string password) { User = user; Password = password; }
        public void setAddress(string host, int port) { Host = host; Port = port; }
    }

    public partial interface IClientConnection
    {
        bool Connected { get; }
        void addEventListener(IEventListener listener);
        void start();
        void close();
        IClientSession createSession();
    }

    public partial interface IClientSession
    {
        void subscribe(List<string> topics, IMessageListener listener);
        void unsubscribe(List<string> topics);
        void publish(Message msg);
        void close();
    }

    public static partial class ClientConnectionFactory
    {
        /// <summary>A connection to the in-process bus.</summary>
        public static IClientConnection createConnection(ClientInfo info) { return new LocalConnection(info); }
    }

    partial class LocalConnection : IClientConnection
    {
        readonly List<IEventListener> listeners = new List<IEventListener>();
        readonly List<LocalSession> sessions = new List<LocalSession>();
        public LocalConnection(ClientInfo info) { Info = info; }
        public ClientInfo Info { get; private set; }
        public bool Connected { get; private set; }
        public void addEventListener(IEventListener listener) { lock (listeners) listeners.Add(listener); }
        public void start() { Connected = true; Raise(Events.CONNECTION_LOGIN_SUCCESS); }
        public void close()
        {
            if (!Connected) return;
            Connected = false;
            lock (sessions) { foreach (var s in sessions) s.close(); sessions.Clear(); }
            Raise(Events.CONNECTION_CLOSED);
        }
        public IClientSession createSession()
        {
            if (!Connected) throw new InvalidOperationException("Connection not started");
            var s = new LocalSession();
            lock (sessions) sessions.Add(s);
            return s;
        }
        void Raise(int code)
        {
            List<IEventListener> l;
            lock (listeners) l = new List<IEventListener>(listeners);
            foreach (var x in l) x.onEvent(code);
        }
    }

    partial class LocalSession : IClientSession
    {
        readonly List<KeyValuePair<string, Action<Message>>> subs = new List<KeyValuePair<string, Action<Message>>>();
        public void subscribe(List<string> topics, IMessageListener listener)
        {
            foreach (var t in topics ?? new List<string>())
            {
                Action<Message> h = listener.onMessage;
                lock (subs) subs.Add(new KeyValuePair<string, Action<Message>>(t, h));
                LocalBus.Subscribe(t, h);
            }
        }
        public void unsubscribe(List<string> topics)
        {
            lock (subs)
                foreach (var s in subs.FindAll(x => topics == null || topics.Contains(x.Key))) { LocalBus.Unsubscribe(s.Key, s.Value); subs.Remove(s); }
        }
        public void publish(Message msg) { LocalBus.Publish(msg); }
        public void close() { unsubscribe(null); }
    }
}

namespace MQIII
{
    using com.adaptiveMQ2.message;

    /// <summary>The mq3 client's message handler: MQMessage is raised for every message on the bus while handlers are attached.</summary>
    public partial class MessageHandler
    {
        public delegate void OnMQMessageDelegate(string app, string topic, Message msg);
        OnMQMessageDelegate handlers;
        readonly Action<Message> relay;
        public MessageHandler() { relay = m => { var h = handlers; if (h != null) h("", m.Destination, m); }; }
        public event OnMQMessageDelegate MQMessage
        {
            add { lock (relay) { if (handlers == null) com.adaptiveMQ2.LocalBus.Subscribe("*", relay); handlers += value; } }
            remove { lock (relay) { handlers -= value; if (handlers == null) com.adaptiveMQ2.LocalBus.Unsubscribe("*", relay); } }
        }
    }

    public partial class MQIIIManager
    {
        public static readonly MQIIIManager Instance = new MQIIIManager();
        public MessageHandler MQHandler { get; } = new MessageHandler();
    }
}
