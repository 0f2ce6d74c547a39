/*
 * Pairs a delta type with the amount of a change and builds the matching protocol DeltaValue. Both
 * values are fixed at construction.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class DeltaValue
    {
        // types of this delta
        int type;

        // value of the delta
        int deltaValue;

        public DeltaValue(int type, int deltaValue)
        {
            this.type = type;
            this.deltaValue = deltaValue;
        }

        // convert to protobuf class
        public com.weldanix.corgi.protocol.DeltaValue toProtobufClass()
        {
            com.weldanix.corgi.protocol.DeltaValue deltaValue = new com.weldanix.corgi.protocol.DeltaValue();
            deltaValue.type = type;
            // this. is needed because the local protocol object is also named deltaValue and hides
            // the field.
            deltaValue.deltaValue = this.deltaValue;

            return deltaValue;
        }
    }
}
