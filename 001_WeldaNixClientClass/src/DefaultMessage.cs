/*
 * Read-only client copy of a generic server message: its ID, receiver, avatar, type, text, status,
 * time and an optional raw byte payload. FromProtoBufClass is the only member that fills it.
 */
using System;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class DefaultMessage
    {
        long messageID;
        int receiverID;
        int avatarID;
        int type;
        string message;
        int status;
        long time;
        // 保存消息信息到byte[]，解析由客户端实现
        byte[] buffer;

        public long MessageID
        {
          get { return messageID; } 
        }

        public int AvatarID
        {
            get { return avatarID; }
        }

        public int Type
        {
            get { return type; }
        }

        public string Message
        {
            get { return message; }
        }

        public int Status
        {
            get { return status; }
        }

        public long Time
        {
            get { return time; }
        }

        public byte[] Buffer
        {
            get { return buffer; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.DefaultMessage defaultMessageData)
        {
            // A null message leaves all fields as they were.
            if (defaultMessageData == null)
            {
                return;
            }
            messageID = defaultMessageData.messageID;
            receiverID = defaultMessageData.receiverID;
            avatarID = defaultMessageData.avatarID;
            type = defaultMessageData.type;
            message = defaultMessageData.message;
            status = defaultMessageData.status;
            time = defaultMessageData.time;
            // buffer is set only when the protocol carries a non-empty payload; a null or
            // zero-length payload leaves the field at its previous value, which is null on a new
            // object. After this block the field refers to the protocol's own array.
            if (defaultMessageData.buffer != null && defaultMessageData.buffer.GetLength(0) > 0)
            {
                buffer = new byte[defaultMessageData.buffer.GetLength(0)];
                buffer = defaultMessageData.buffer;
            }
        }
    }
}
