/*
 * Requests a new avatar and reports the reply. CreateAvatar copies the name, the resource id and
 * both facade lists into a CreateAvatarReq and sends it. OnCreateAvatarRes checks the payload type
 * and hands the result code and callback to OnCreateAvatar.
 */
using System.Collections.Generic;
using ProtoBuf;

using com.weldanix.corgi.protocol;

using WeldaNix.ClientClass;
using WeldaNix.Common;


namespace WeldaNix.ClientHelper
{
    class CreateAvatarHandler 
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public CreateAvatarHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool CreateAvatar(string avatarName, int avatarResID, List<int> facades, List<int> additionalFacadeList, int callback)
        {
            CreateAvatarReq req = new CreateAvatarReq();
            req.callback = callback;
            req.name = avatarName;
            req.avatarResID = avatarResID;
            // AddRange throws ArgumentNullException on a null list, so pass an empty list when
            // there are no facades.
            req.facades.AddRange(facades);
            req.additionalFacade.AddRange(additionalFacadeList);

            bool result = transmitter.Send<CreateAvatarReq>(req, (int)Protocol.PROTOCOL_CREATE_AVATAR_REQ);
            return result;
        }

        public HandlerAction OnCreateAvatarRes(Message message)
        {
            // A type mismatch reports the server-process-exception error with callback 0. GetType
            // is called directly on message.Protocol, so a null payload throws here.
            if (message.Protocol.GetType() != typeof(CreateAvatarRes))
            {
                Logger.Error("Protocol object doesn't match the protocol id {0}", message.ProtocolID);
                clientHelper.OnCreateAvatar(com.weldanix.corgi.protocol.Error.ERR_SERVER_PROCESS_EXCEPTION, 0);
                return HandlerAction.TERMINAL;
            }
            CreateAvatarRes res = (CreateAvatarRes)message.Protocol;
            clientHelper.OnCreateAvatar(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
