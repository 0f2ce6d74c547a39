/*
 * Registry that maps protocol IDs to protobuf types and to chains of message handlers.
 * MySerializer.Deserialize looks types up here, and SendUpstream feeds a decoded Message to the
 * chain for its ID, where each handler decides whether the next one runs. A handler registered
 * under a type-wide ID, whose IdWithoutType is 0, is appended to every existing chain of that
 * type. It is also recorded in protocolTypeHandlers for chains created later.
 */
using System;
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	/// <summary>
	/// 协议处理管理类.
	/// </summary>
	public class ProtoBufController
	{
		/// <summary>
		/// 协议ID和协议类型的映射表.
		/// </summary>
		private Dictionary<int, Type> protocols;
		
		/// <summary>
		/// 协议ID和消息处理流的映射表.
		/// </summary>
		private Dictionary<int, MessageHandlerContext> handlers;
		
		/// <summary>
		/// 协议的类型和消息处理流的映射表,每种协议类型对应一个消息处理流，这个协议类型对应的用户会注册到handlers（有序集合）里．
		/// </summary>
		private Dictionary<int, MessageHandlerContext> protocolTypeHandlers;
		
		private ProtoBufController()
		{
			protocols =  new Dictionary<int, Type>();
			handlers =  new Dictionary<int, MessageHandlerContext>();
			protocolTypeHandlers =  new Dictionary<int, MessageHandlerContext>();
		}

		/// <summary>
		/// Created once on first use; the constructor is private, so all callers share this
		/// instance.
		/// </summary>
		private static ProtoBufController instance = new ProtoBufController();
		
		/// <summary>
		/// 消息处理的实例.
		/// </summary>
		/// <value>返回一个全局消息处理的实例.</value>
		public static ProtoBufController Instance
		{
			get {
				
				return instance;
			}
		}
		
		/// <summary>
		/// 根据协议ID去获取对应的协议对象.
		/// </summary>
		public Type GetProtocolType(int protocolID)
		{
			if (this.protocols.ContainsKey(protocolID))
			{
				return this.protocols[protocolID];
			}
			
			// Null for an unregistered ID; Deserialize passes this result on to the protobuf
			// serializer.
			return null;
		}
		
		/// <summary>
		/// 通过协议对象，通过协议ID，去选择对应的消息处理流.
		/// </summary>
		public bool SendUpstream(Message message)
		{
			MessageHandlerContext messageHandlerContext;
			// Only the chain head is stored; MessageHandlerContext.SendUpstream walks on from it.
			if (this.handlers.TryGetValue(message.ProtocolID, out messageHandlerContext) == true )
            {
                messageHandlerContext.SendUpstream(message);
                return true;
            }
			
            else
            {
                // Also reached when only type-wide handlers exist for this ID's type, since
                // type-wide registration never adds an entry to handlers.
                Logger.Error("don't support message id {0}", message.ProtocolID);
                return false;
            }
			
		}
		
		/// <summary>
		/// 把协议ID和对应的对象类型，全局的存储起来，通过对象API，通过这个协议类型的获得协议对象.
		/// </summary>
		/// <param name="protocolID">协议ID.</param>
		/// <param name="type">协议对应的类类型.</param>
		public void RegisterProtocol(int protocolID, Type type)
		{
			// Dictionary.Add throws ArgumentException if the ID is already registered.
			this.protocols.Add(protocolID, type);
		}
		
		/// <summary>
		/// 注册协议,全局的存储有序数集合.
		/// </summary>
		public void RegisterProtocolHandler(int protocolID, OnMessageReceived handler)
		{
			//如果包含这个协议ID.
			if(handlers.ContainsKey(protocolID))
			{
				// A further handler for an ID that already has a chain goes to the tail, so
				// handlers run in the order they were registered.
				MessageHandlerContext messageHandlerContext = new MessageHandlerContext(protocolID, handler);
				MessageHandlerContext messageHandlerContextPrev = handlers[protocolID];
				
				while(messageHandlerContextPrev.Next != null)
				{
					messageHandlerContextPrev = messageHandlerContextPrev.Next;
				}
				
				messageHandlerContextPrev.Next = messageHandlerContext;
				messageHandlerContext.Prev = messageHandlerContextPrev;
			}
			
			else if(com.weldanix.corgi.protocol.Protocols.Type(protocolID) != 0 &&  com.weldanix.corgi.protocol.Protocols.IdWithoutType(protocolID) != 0)
			{
				// Reached only for an ID whose Type and IdWithoutType are both non-zero; an ID
				// with Type 0 matches no branch and is ignored.
				MessageHandlerContext messageHandlerContext = new MessageHandlerContext(protocolID, handler);
				
				MessageHandlerContext protocolTypeMessageHandlerContext = null;
				MessageHandlerContext protocolTypePrev = null;
				MessageHandlerContext prev = null;
				MessageHandlerContext front = null;
				
				// Looks up type-wide handlers stored under Protocols.Type(protocolID); if there
				// are none, the loop is skipped.
				protocolTypeHandlers.TryGetValue(com.weldanix.corgi.protocol.Protocols.Type(protocolID), out protocolTypeMessageHandlerContext);
				while (protocolTypeMessageHandlerContext != null)
				{
					// Each type-wide handler is copied into a new node carrying this ID, so this
					// chain shares no nodes with protocolTypeHandlers.
					front = new MessageHandlerContext(protocolID, protocolTypeMessageHandlerContext.Handler);
					front.Prev = protocolTypePrev;
                                       
					if (protocolTypePrev != null)
					{
						protocolTypePrev.Next = front;
					}

					// prev keeps the first copy, which becomes the chain head.
					if (prev == null)
                    {
						prev = front;
                    }
					
					protocolTypePrev = front;
                    protocolTypeMessageHandlerContext = protocolTypeMessageHandlerContext.Next;
				}

				if (protocolTypePrev != null)
				{
					protocolTypePrev.Next = messageHandlerContext;
                    messageHandlerContext.Prev = front;
                }
				else
				{
					// With no type-wide handlers, the new handler alone forms the chain.
					prev = messageHandlerContext;
				}
				
				// For example, if A and B are stored under this ID's type, registering H gives the
				// chain A, B, H.
				handlers.Add(protocolID, prev);
			}
			
			else if(com.weldanix.corgi.protocol.Protocols.Type(protocolID) != 0 &&  com.weldanix.corgi.protocol.Protocols.IdWithoutType(protocolID) == 0)
			{
				// Chains that already exist get this type-wide handler at their tail, so it runs
				// after their handlers; for example, chain H becomes H, A.
				foreach (MessageHandlerContext mh in handlers.Values)
				{
					MessageHandlerContext protocolTypeMessageHandlerContext = mh;
					//如果想要这个协议ID，那么就把消息都加进去.
					if (com.weldanix.corgi.protocol.Protocols.Type(protocolTypeMessageHandlerContext.ProtocolID) == com.weldanix.corgi.protocol.Protocols.Type(protocolID))
                    {
                        while (protocolTypeMessageHandlerContext.Next != null)
                        {
                            protocolTypeMessageHandlerContext = protocolTypeMessageHandlerContext.Next;
                        }

                        MessageHandlerContext tmpMessageHandlerContext = new MessageHandlerContext(protocolID, handler);
                        protocolTypeMessageHandlerContext.Next = tmpMessageHandlerContext;
                        tmpMessageHandlerContext.Prev = protocolTypeMessageHandlerContext;
                    }
				}

				// Kept here too, so a specific ID registered later can copy it to the front of its
				// new chain.
				if(protocolTypeHandlers.ContainsKey(protocolID))
				{
					MessageHandlerContext messageHandlerContext = new MessageHandlerContext(protocolID, handler);

					MessageHandlerContext handlerFromNew = protocolTypeHandlers[protocolID];
					while (handlerFromNew.Next != null)
					{
						handlerFromNew = handlerFromNew.Next;
					}
					
					handlerFromNew.Next = messageHandlerContext;
					messageHandlerContext.Prev = handlerFromNew;
					
				}
				else
				{
					MessageHandlerContext messageHandlerContext = new MessageHandlerContext(protocolID, handler);
					protocolTypeHandlers.Add(protocolID, messageHandlerContext);
				}
			}
		}
	}
}
