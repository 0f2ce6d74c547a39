/*
 * Updates the guild declaration text. EditGuildDeclaration sends the new text with a callback
 * value. OnEditGuildDeclaration passes only the result code and callback back to the client
 * helper, so the text does not come back through this handler.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


namespace WeldaNix.ClientHelper
{
    public class EditGuildDeclarationHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public EditGuildDeclarationHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool EditGuildDeclaration(string declaration, int callback)
        {
            EditGuildDeclarationReq req = new EditGuildDeclarationReq();
            req.callback = callback;
            req.declaration = declaration;
            bool result = transmitter.Send<EditGuildDeclarationReq>(req, (int)Protocol.PROTOCOL_EDIT_GUILD_DECLARATION_REQ);
            return result;
        }

        public HandlerAction OnEditGuildDeclaration(Message message)
        {
            // The cast throws InvalidCastException when the payload is another type.
            EditGuildDeclarationRes res = (EditGuildDeclarationRes)message.Protocol;
            clientHelper.OnEditGuildDeclaration(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
