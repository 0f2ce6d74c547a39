/*
 * Sends a player property training request and reports the result code. TrainPlayerProperty copies
 * the training type, the save flag and each DeltaValue in protocol form into the request, then
 * sends it. OnTrainPlayerProperty forwards the result and echoed callback to the client helper.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientHelper
{
    public class TrainPlayerPropertyHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;


        public TrainPlayerPropertyHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool TrainPlayerProperty(int trainType, bool isSave,List<WeldaNix.ClientClass.DeltaValue> deltaValues, int callback)
        {
            com.weldanix.corgi.protocol.TrainPlayerPropertyReq request = new com.weldanix.corgi.protocol.TrainPlayerPropertyReq();
            request.trainType = trainType;
            request.isSave = isSave;
            // Each DeltaValue is converted with toProtobufClass and appended in list order. An
            // empty list sends no deltas, and a null list throws NullReferenceException before
            // anything is sent.
            foreach (WeldaNix.ClientClass.DeltaValue deltaValue in deltaValues)
            {
                request.deltaValues.Add(deltaValue.toProtobufClass());
            }
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_TRAIN_PLAYER_PROPERTY_REQ);
        }

        public HandlerAction OnTrainPlayerProperty(Message message)
        {
            com.weldanix.corgi.protocol.TrainPlayerPropertyRes response =(com.weldanix.corgi.protocol.TrainPlayerPropertyRes)message.Protocol;
            // No trained values are read from the reply, only the result code.
            clientHelper.OnTrainPlayerProperty(response.result,response.callback);
            return HandlerAction.TERMINAL;
        }

    }
}
