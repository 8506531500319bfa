/*
 * Holds an order's identifiers, amount, OrderStatus, four timestamps and feed and market IDs,
 * exchanged with ProtoByteBuffer as thirteen fields in a fixed order. On the wire ordStatus sits
 * between amount and the timestamps as one signed byte, and serialize and deserialize must keep
 * that exact sequence. Equals, GetHashCode and dump each cover all thirteen fields, and ToString
 * wraps dump's output between "<OrderSubmitted " and ">".
 */
using System;
using System.IO;
using System.Text;

namespace com.norlelix.api
{
    public sealed class OrderSubmitted : IMessage
    {
        public int sequenceID;
        public long orderID;
        public string clOrdID;
        public string exOrdID;
        public string modelID;
        public MFFloat amount;
        public OrderStatus ordStatus;
        public long timeExchange;
        public long timeHandler;
        public long timeApiServer;
        public long timeApiClient;
        public int feedID;
        public int marketID;

        public int getMsgType()
        {
            // -1 because serialize appends bare fields and writes no message header.
            return -1;
        }

        public OrderSubmitted()
        {
            // Default status for the parameterless constructor only; the other constructors
            // overwrite it.
            this.ordStatus = OrderStatus.PARTIALLY_FILLED;
        }

        public OrderSubmitted(ProtoByteBuffer buffer)
        {
            this.deserialize(buffer);
        }

        public OrderSubmitted(int sequenceID, long orderID, string clOrdID, string exOrdID, string modelID, MFFloat amount, OrderStatus ordStatus, long timeExchange, long timeHandler, long timeApiServer, long timeApiClient, int feedID, int marketID)
        {
            this.sequenceID = sequenceID;
            this.orderID = orderID;
            this.clOrdID = clOrdID;
            this.exOrdID = exOrdID;
            this.modelID = modelID;
            this.amount = amount;
            this.ordStatus = ordStatus;
            this.timeExchange = timeExchange;
            this.timeHandler = timeHandler;
            this.timeApiServer = timeApiServer;
            this.timeApiClient = timeApiClient;
            this.feedID = feedID;
            this.marketID = marketID;
        }

        public override bool Equals(object rhs)
        {
            // Reference short-cut. A null rhs or one of another type ends with _rhs null and a
            // false result.
            if(this == rhs) return true;
            OrderSubmitted _rhs = null;
            try{ _rhs = (OrderSubmitted)rhs; } catch(InvalidCastException){}
            if(_rhs != null)
            {
                if(this.sequenceID != _rhs.sequenceID) return false;
                if(this.orderID != _rhs.orderID) return false;
                // Strings pass when both are null or equal by string Equals.
                if(this.clOrdID != _rhs.clOrdID && (this.clOrdID == null || !this.clOrdID.Equals(_rhs.clOrdID))) return false;
                if(this.exOrdID != _rhs.exOrdID && (this.exOrdID == null || !this.exOrdID.Equals(_rhs.exOrdID))) return false;
                if(this.modelID != _rhs.modelID && (this.modelID == null || !this.modelID.Equals(_rhs.modelID))) return false;
                // amount goes through MFFloat's != operator, not the null-aware string pattern.
                if(this.amount != _rhs.amount) return false;
                if(this.ordStatus != _rhs.ordStatus) return false;
                if(this.timeExchange != _rhs.timeExchange) return false;
                if(this.timeHandler != _rhs.timeHandler) return false;
                if(this.timeApiServer != _rhs.timeApiServer) return false;
                if(this.timeApiClient != _rhs.timeApiClient) return false;
                if(this.feedID != _rhs.feedID) return false;
                if(this.marketID != _rhs.marketID) return false;
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // Fields fold in declaration order as 5*result + value, wrapping on overflow. Example:
            // sequenceID 3 then orderID 2 gives 3, then 17.
            result = 5 * result + sequenceID;
            // Only the low 32 bits of the long count; the four timestamps below are cut the same
            // way.
            result = 5 * result + (int)orderID;
            if(clOrdID != null) result = 5 * result + clOrdID.GetHashCode();
            if(exOrdID != null) result = 5 * result + exOrdID.GetHashCode();
            if(modelID != null) result = 5 * result + modelID.GetHashCode();
            result = 5 * result + amount.GetHashCode();
            // The status adds its byte value, so -1 from an unknown wire byte adds 255.
            result = 5 * result + (byte)ordStatus;
            result = 5 * result + (int)timeExchange;
            result = 5 * result + (int)timeHandler;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeApiClient;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            return result;
        }

        public void deserialize(ProtoByteBuffer buffer)
        {
            // Must mirror serialize field for field; a change on one side shifts every later read.
            this.sequenceID = buffer.getInt();
            this.orderID = buffer.getLong();
            this.clOrdID = buffer.getString();
            this.exOrdID = buffer.getString();
            this.modelID = buffer.getString();
            this.amount = buffer.getMFFloat();
            sbyte _ordStatus = buffer.getByte();
            // A byte that names no OrderStatus member is stored as -1.
            this.ordStatus = (OrderStatus)(Enum.IsDefined(typeof(OrderStatus), _ordStatus) ? _ordStatus : -1);
            this.timeExchange = buffer.getLong();
            this.timeHandler = buffer.getLong();
            this.timeApiServer = buffer.getLong();
            this.timeApiClient = buffer.getLong();
            this.feedID = buffer.getInt();
            this.marketID = buffer.getInt();
        }

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putInt(this.sequenceID);
            buffer.putLong(this.orderID);
            buffer.putString(this.clOrdID);
            buffer.putString(this.exOrdID);
            buffer.putString(this.modelID);
            buffer.putMFFloat(this.amount);
            // ordStatus is narrowed to one signed byte, the single byte getByte reads back.
            buffer.putByte((sbyte)this.ordStatus);
            buffer.putLong(this.timeExchange);
            buffer.putLong(this.timeHandler);
            buffer.putLong(this.timeApiServer);
            buffer.putLong(this.timeApiClient);
            buffer.putInt(this.feedID);
            buffer.putInt(this.marketID);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw("<OrderSubmitted ");
            this.dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        }

        public void dump(TextWriter wr)
        {
            // Opens a bracketed group; pop with the returned state closes it after the last field.
            TextWriter.State state = wr.push("(", true);
            wr.newfield(); wr.write_raw("sequenceID="); wr.write(this.sequenceID);
            wr.newfield(); wr.write_raw("orderID="); wr.write(this.orderID);
            wr.newfield(); wr.write_raw("clOrdID="); wr.write(this.clOrdID);
            wr.newfield(); wr.write_raw("exOrdID="); wr.write(this.exOrdID);
            wr.newfield(); wr.write_raw("modelID="); wr.write(this.modelID);
            wr.newfield(); wr.write_raw("amount="); if(this.amount != null) wr.write_raw(this.amount.ToString()); else wr.write_raw("null");
            // The status prints by name, or as its number when undefined (for example -1).
            wr.newfield(); wr.write_raw("ordStatus="); wr.write_raw(this.ordStatus.ToString());
            wr.newfield(); wr.write_raw("timeExchange="); wr.write(this.timeExchange);
            wr.newfield(); wr.write_raw("timeHandler="); wr.write(this.timeHandler);
            wr.newfield(); wr.write_raw("timeApiServer="); wr.write(this.timeApiServer);
            wr.newfield(); wr.write_raw("timeApiClient="); wr.write(this.timeApiClient);
            wr.newfield(); wr.write_raw("feedID="); wr.write(this.feedID);
            wr.newfield(); wr.write_raw("marketID="); wr.write(this.marketID);
            wr.pop(")", state);
        }
    }
}
