/*
 * Requests a dungeon reset and reports the result code. ResetDungeon sends the dungeon ID, reset
 * type and callback through the Transmitter. OnResetDungeon forwards the result and echoed
 * callback to the client helper and returns TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    class ResetDungeonHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public ResetDungeonHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// The reset type is passed through as an int and is not checked here.
        /// </summary>
        public bool ResetDungeon(int dungeonID, int resetType, int callback)
        {
            com.weldanix.corgi.protocol.ResetDungeonReq request = new com.weldanix.corgi.protocol.ResetDungeonReq();
            request.dungeonID = dungeonID;
            request.resetType = resetType;
            request.callback = callback;

            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_RESET_DUNGEON_REQ);
        }

        public HandlerAction OnResetDungeon(Message message)
        {
            com.weldanix.corgi.protocol.ResetDungeonRes response = (com.weldanix.corgi.protocol.ResetDungeonRes)message.Protocol;

            clientHelper.OnResetDungeon(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
