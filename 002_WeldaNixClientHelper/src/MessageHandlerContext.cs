namespace WeldaNix.ClientHelper
{
	/// <summary>
	/// 这个类是消息总线的节点类，提供消息上行传输与对象的查询.
	/// </summary>
	internal class MessageHandlerContext
	{
		/// <summary>
		/// 协议的ID.
		/// </summary>
		private int protocolID;

		/// <summary>
		/// 某个协议对应的处理流程的方法.
		/// </summary>
		private OnMessageReceived handler;
		
		/// <summary>
		/// 前驱对象.
		/// </summary>
		private MessageHandlerContext prev;

		/// <summary>
		/// 后续对象.
		/// </summary>
		private MessageHandlerContext next;

		/// <summary>
		/// One node in a singly walked handler chain. Prev is write-only and is never used for
		/// traversal.
		/// </summary>
		internal MessageHandlerContext(int protocolID, OnMessageReceived handler)
		{
			this.protocolID = protocolID;
			this.handler = handler;
		}

		/// <summary>
		/// 获得协议的ID.
		/// </summary>
		/// <value>返回协议ID（因为此属性没有设置它的方法，所以全局不可以自己去改变对象的属性）.</value>
		public int ProtocolID
		{
			get {
				
				return this.protocolID;
			}
			
		}

		/// <summary>
		/// 获得消息处理对象的句柄.
		/// </summary>
		/// <value>返回的是OnMessageReceived类型的句柄.</value>
		public OnMessageReceived Handler
		{
			get {
				
				return this.handler;
			}

		}
		
		/// <summary>
		/// 设置上一个链条.
		/// </summary>
		/// <value>The previous.</value>
		internal MessageHandlerContext Prev
		{
			set { this.prev = value; }
		}

		/// <summary>
		/// 设置下一个链条.
		/// </summary>
		/// <value>The next.</value>
		internal MessageHandlerContext Next
		{
			get { return this.next; }
			set { this.next = value; }
		}

		/// <summary>
		/// 执行上行消息.
		/// </summary>
		internal void SendUpstream(Message message)
		{
			// The message goes on only while each handler returns CONTINUE, so a TERMINAL handler
			// hides the message from every later node.
			if (this.handler(message) == HandlerAction.CONTINUE && next != null)
			{
				this.next.SendUpstream(message);
			}
		}
	}
}
