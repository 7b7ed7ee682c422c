/*
 * Fans out messages from message-queue topic subscriptions to every registered IMessageCenter
 * handler. One lazily created instance is subscribed to topics through MQManager, and each message
 * it receives is passed to the handlers in registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.Plugin.Quariro.Rk.MessageCenter.SysMessage
{
    public class MQReceiver : Brivalin.MQ.Imp.IMessageProcessor
    {
        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static MQReceiver _instance;
        private string _topic = "";
        private IList<IMessageCenter> _plugins = new List<IMessageCenter>();

        private  MQReceiver() { }
        /// <summary>
        /// Duplicates are kept, so a handler registered twice receives each message twice.
        /// </summary>
        public bool Registor(IMessageCenter handler)
        {
            _plugins.Add(handler);
            return true;
        }

        /// <summary>
        /// Returns true when the handler was never registered; Remove drops only the first copy of
        /// a duplicate.
        /// </summary>
        public bool UnRegistor(IMessageCenter handler)
        {
            if (_plugins.Contains(handler))
            {
                return _plugins.Remove(handler);
            }
            return true;
        }

        public static MQReceiver Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MQReceiver();
                }
                return _instance;
            }
        }

        public void OnEvent(int nCode)
        {
            
        }

        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            // An exception thrown by one handler stops delivery to the handlers after it.
            foreach(IMessageCenter i in _plugins)
            {
                i.ProcessMessage(msg);
            }
        }

        public void Subscribe(string topic)
        {
            // Null or empty topics are ignored without subscribing.
            if(!string.IsNullOrEmpty(topic))
            {
                Console.WriteLine("Subscribe topic:" + topic);

                Brivalin.MQ.MQManager.GetInstance().SubScribe(topic, this);
            }
            
        }

        public void UnSubscribe(string topic)
        {
            if (!string.IsNullOrEmpty(topic))
            {
                Console.WriteLine("Subscribe topic:" + topic);

                Brivalin.MQ.MQManager.GetInstance().UnsubScribe(topic, this);
            }
        }
    }
}
