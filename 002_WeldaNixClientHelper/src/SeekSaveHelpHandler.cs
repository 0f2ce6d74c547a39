/*
 * Handles only the reply to a request for help with a save. OnSeekSaveHelp casts the payload,
 * forwards the result code and echoed callback to the client helper, and returns TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    public class SeekSaveHelpHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SeekSaveHelpHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnSeekSaveHelp(Message message)
        {
            com.weldanix.corgi.protocol.SeekSaveHelpRes response = (com.weldanix.corgi.protocol.SeekSaveHelpRes) message.Protocol;

            clientHelper.OnSeekSaveHelp(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
