using System;

namespace com.norlelix.api
{
    public sealed class BatchesCompletedMessage : IMessage
    {
        public int[] batchesCompleted;


        public const ushort ID = 53330;

        public int getMsgType()
        {
            return ID;
        }

        public BatchesCompletedMessage()
        {
        } // end constructor 

        public BatchesCompletedMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public BatchesCompletedMessage(int[] batchesCompleted)
        {
            this.batchesCompleted = batchesCompleted;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            BatchesCompletedMessage that = null;
            try
            {
                that = (BatchesCompletedMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.batchesCompleted, that.batchesCompleted)) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            if (batchesCompleted != null)
            {
                for (int batchesCompleted__index = 0; batchesCompleted__index < batchesCompleted.Length;
                    batchesCompleted__index++)
                {
                    result = 5 * result + batchesCompleted[batchesCompleted__index];
                }
            }
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            int batchesCompleted__count = buffer.getLength();
            batchesCompleted = new int[batchesCompleted__count];
            for (int batchesCompleted__index = 0; batchesCompleted__index < batchesCompleted__count;
                batchesCompleted__index++)
            {
                batchesCompleted[batchesCompleted__index] = buffer.getInt();
            }
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            if (batchesCompleted != null)
            {
                buffer.putLength((ushort)batchesCompleted.Length);
                for (int batchesCompleted__index = 0; batchesCompleted__index < batchesCompleted.Length;
                    batchesCompleted__index++)
                {
                    buffer.putInt(batchesCompleted[batchesCompleted__index]);
                }
            }
            else buffer.putLength((ushort)0);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<BatchesCompletedMessage ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_902 = wr.push("(", false);
            wr.newfield();
            wr.write_raw("batchesCompleted=");
            TextWriter.State _entry_state_903 = wr.push("[", false);
            if (batchesCompleted != null)
            {
                foreach (int elem in batchesCompleted)
                {
                    wr.newfield();
                    wr.write(elem);
                }
            }
            wr.pop("]", _entry_state_903);
            wr.pop(")", _entry_state_902);
        } // end dump() 
    } // end class BatchesCompletedMessage 

    public sealed class AcceptOrderMessage : IMessage
    {
        public AcceptOrder contents;


        public const ushort ID = 61970;

        public int getMsgType()
        {
            return ID;
        }

        public AcceptOrderMessage()
        {
        } // end constructor 

        public AcceptOrderMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public AcceptOrderMessage(AcceptOrder contents)
        {
            this.contents = contents;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            AcceptOrderMessage that = null;
            try
            {
                that = (AcceptOrderMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if ((object)this.contents != (object)that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            contents = new AcceptOrder();
            contents.deserialize(buffer); // calls nested message's deserialize after constructing it 
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            if (contents != null)
                contents.serialize(buffer);
            else new AcceptOrder().serialize(buffer);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<AcceptOrderMessage ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_903 = wr.push("(", false);
            wr.newfield();
            wr.write_raw("contents=");
            if (contents != null) contents.dump(wr);
            wr.pop(")", _entry_state_903);
        } // end dump() 
    } // end class AcceptOrderMessage 

    public sealed class TradeLimit : IMessage
    {
        public string limitID;
        public string groupName;
        public int feedID;
        public int marketID;
        public CcyType ccyType;
        public MFDecimal nopAmount;
        public MFDecimal dslAmount;
        public MFDecimal positionAmount;
        public MFDecimal pendingAmount;
        public MFDecimal singleAmount;
        public MFDecimal throttleCap;
        public string adminName;
        public string contacts;
        public short nopWarnPct;
        public short dslWarnPct;


        public int getMsgType()
        {
            return -1;
        }

        public TradeLimit()
        {
            ccyType = CcyType.MARKET;
        } // end constructor 

        public TradeLimit(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public TradeLimit(string limitID, string groupName, int feedID, int marketID, CcyType ccyType, MFDecimal nopAmount, MFDecimal dslAmount, MFDecimal positionAmount, MFDecimal pendingAmount, MFDecimal singleAmount, MFDecimal throttleCap, string adminName, string contacts, short nopWarnPct, short dslWarnPct)
        {
            this.limitID = limitID;
            this.groupName = groupName;
            this.feedID = feedID;
            this.marketID = marketID;
            this.ccyType = ccyType;
            this.nopAmount = nopAmount;
            this.dslAmount = dslAmount;
            this.positionAmount = positionAmount;
            this.pendingAmount = pendingAmount;
            this.singleAmount = singleAmount;
            this.throttleCap = throttleCap;
            this.adminName = adminName;
            this.contacts = contacts;
            this.nopWarnPct = nopWarnPct;
            this.dslWarnPct = dslWarnPct;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            TradeLimit that = null;
            try
            {
                that = (TradeLimit)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.limitID != that.limitID && (this.limitID == null || !this.limitID.Equals(that.limitID))) return false;
                if (this.groupName != that.groupName && (this.groupName == null || !this.groupName.Equals(that.groupName))) return false;
                if (this.feedID != that.feedID) return false;
                if (this.marketID != that.marketID) return false;
                if (this.ccyType != that.ccyType) return false;
                if ((object)this.nopAmount != (object)that.nopAmount && (this.nopAmount == null || !this.nopAmount.Equals(that.nopAmount))) return false;
                if ((object)this.dslAmount != (object)that.dslAmount && (this.dslAmount == null || !this.dslAmount.Equals(that.dslAmount))) return false;
                if ((object)this.positionAmount != (object)that.positionAmount && (this.positionAmount == null || !this.positionAmount.Equals(that.positionAmount))) return false;
                if ((object)this.pendingAmount != (object)that.pendingAmount && (this.pendingAmount == null || !this.pendingAmount.Equals(that.pendingAmount))) return false;
                if ((object)this.singleAmount != (object)that.singleAmount && (this.singleAmount == null || !this.singleAmount.Equals(that.singleAmount))) return false;
                if ((object)this.throttleCap != (object)that.throttleCap && (this.throttleCap == null || !this.throttleCap.Equals(that.throttleCap))) return false;
                if (this.adminName != that.adminName && (this.adminName == null || !this.adminName.Equals(that.adminName))) return false;
                if (this.contacts != that.contacts && (this.contacts == null || !this.contacts.Equals(that.contacts))) return false;
                if (this.nopWarnPct != that.nopWarnPct) return false;
                if (this.dslWarnPct != that.dslWarnPct) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            if (limitID != null) result = 5 * result + limitID.GetHashCode();
            if (groupName != null) result = 5 * result + groupName.GetHashCode();
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            result = 5 * result + (byte)ccyType;
            if (nopAmount != null) result = 5 * result + nopAmount.GetHashCode();
            if (dslAmount != null) result = 5 * result + dslAmount.GetHashCode();
            if (positionAmount != null) result = 5 * result + positionAmount.GetHashCode();
            if (pendingAmount != null) result = 5 * result + pendingAmount.GetHashCode();
            if (singleAmount != null) result = 5 * result + singleAmount.GetHashCode();
            if (throttleCap != null) result = 5 * result + throttleCap.GetHashCode();
            if (adminName != null) result = 5 * result + adminName.GetHashCode();
            if (contacts != null) result = 5 * result + contacts.GetHashCode();
            result = 5 * result + nopWarnPct;
            result = 5 * result + dslWarnPct;
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            limitID = buffer.getString();
            groupName = buffer.getString();
            feedID = buffer.getInt();
            marketID = buffer.getInt();
            sbyte _ccyType = (sbyte)buffer.getByte();
            ccyType = (CcyType)(System.Enum.IsDefined(typeof(CcyType), _ccyType)
                         ? _ccyType : (int)-1);
            nopAmount = buffer.getMFDecimal();
            dslAmount = buffer.getMFDecimal();
            positionAmount = buffer.getMFDecimal();
            pendingAmount = buffer.getMFDecimal();
            singleAmount = buffer.getMFDecimal();
            throttleCap = buffer.getMFDecimal();
            adminName = buffer.getString();
            contacts = buffer.getString();
            nopWarnPct = buffer.getShort();
            dslWarnPct = buffer.getShort();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putString(limitID);
            buffer.putString(groupName);
            buffer.putInt(feedID);
            buffer.putInt(marketID);
            buffer.putByte((sbyte)ccyType);
            buffer.putMFDecimal(nopAmount);
            buffer.putMFDecimal(dslAmount);
            buffer.putMFDecimal(positionAmount);
            buffer.putMFDecimal(pendingAmount);
            buffer.putMFDecimal(singleAmount);
            buffer.putMFDecimal(throttleCap);
            buffer.putString(adminName);
            buffer.putString(contacts);
            buffer.putShort(nopWarnPct);
            buffer.putShort(dslWarnPct);
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<TradeLimit ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_904 = wr.push("(", true);
            wr.newfield();
            wr.write_raw("limitID=");
            wr.write(limitID);
            wr.newfield();
            wr.write_raw("groupName=");
            wr.write(groupName);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(marketID);
            wr.newfield();
            wr.write_raw("ccyType=");
            wr.write_raw(ccyType.ToString());
            wr.newfield();
            wr.write_raw("nopAmount=");
            if (nopAmount != null)
                wr.write_raw(nopAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("dslAmount=");
            if (dslAmount != null)
                wr.write_raw(dslAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("positionAmount=");
            if (positionAmount != null)
                wr.write_raw(positionAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("pendingAmount=");
            if (pendingAmount != null)
                wr.write_raw(pendingAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("singleAmount=");
            if (singleAmount != null)
                wr.write_raw(singleAmount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("throttleCap=");
            if (throttleCap != null)
                wr.write_raw(throttleCap.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("adminName=");
            wr.write(adminName);
            wr.newfield();
            wr.write_raw("contacts=");
            wr.write(contacts);
            wr.newfield();
            wr.write_raw("nopWarnPct=");
            wr.write(nopWarnPct);
            wr.newfield();
            wr.write_raw("dslWarnPct=");
            wr.write(dslWarnPct);
            wr.pop(")", _entry_state_904);
        } // end dump() 
    } // end class TradeLimit 

    public sealed class TradeCaptureAck : IMessage
    {
        public int sequenceID;
        public int feedID;
        public int marketID;
        public string execID;
        public TradeStatus status;
        public string text;
        public long timeHandler;
        public long timeApiServer;
        public long timeApiClient;
        public string detail;


        public int getMsgType()
        {
            return -1;
        }

        public TradeCaptureAck()
        {
            status = TradeStatus.REJECTED;
        } // end constructor 

        public TradeCaptureAck(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public TradeCaptureAck(int sequenceID, int feedID, int marketID, string execID, TradeStatus status, string text, long timeHandler, long timeApiServer, long timeApiClient, string detail)
        {
            this.sequenceID = sequenceID;
            this.feedID = feedID;
            this.marketID = marketID;
            this.execID = execID;
            this.status = status;
            this.text = text;
            this.timeHandler = timeHandler;
            this.timeApiServer = timeApiServer;
            this.timeApiClient = timeApiClient;
            this.detail = detail;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            TradeCaptureAck that = null;
            try
            {
                that = (TradeCaptureAck)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.sequenceID != that.sequenceID) return false;
                if (this.feedID != that.feedID) return false;
                if (this.marketID != that.marketID) return false;
                if (this.execID != that.execID && (this.execID == null || !this.execID.Equals(that.execID))) return false;
                if (this.status != that.status) return false;
                if (this.text != that.text && (this.text == null || !this.text.Equals(that.text))) return false;
                if (this.timeHandler != that.timeHandler) return false;
                if (this.timeApiServer != that.timeApiServer) return false;
                if (this.timeApiClient != that.timeApiClient) return false;
                if (this.detail != that.detail && (this.detail == null || !this.detail.Equals(that.detail))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + sequenceID;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            if (execID != null) result = 5 * result + execID.GetHashCode();
            result = 5 * result + (byte)status;
            if (text != null) result = 5 * result + text.GetHashCode();
            result = 5 * result + (int)timeHandler;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeApiClient;
            if (detail != null) result = 5 * result + detail.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            sequenceID = buffer.getInt();
            feedID = buffer.getInt();
            marketID = buffer.getInt();
            execID = buffer.getString();
            sbyte _status = (sbyte)buffer.getByte();
            status = (TradeStatus)(System.Enum.IsDefined(typeof(TradeStatus), _status)
                         ? _status : (int)-1);
            text = buffer.getString();
            timeHandler = buffer.getLong();
            timeApiServer = buffer.getLong();
            timeApiClient = buffer.getLong();
            detail = buffer.getString();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putInt(sequenceID);
            buffer.putInt(feedID);
            buffer.putInt(marketID);
            buffer.putString(execID);
            buffer.putByte((sbyte)status);
            buffer.putString(text);
            buffer.putLong(timeHandler);
            buffer.putLong(timeApiServer);
            buffer.putLong(timeApiClient);
            buffer.putString(detail);
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<TradeCaptureAck ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_907 = wr.push("(", true);
            wr.newfield();
            wr.write_raw("sequenceID=");
            wr.write(sequenceID);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(marketID);
            wr.newfield();
            wr.write_raw("execID=");
            wr.write(execID);
            wr.newfield();
            wr.write_raw("status=");
            wr.write_raw(status.ToString());
            wr.newfield();
            wr.write_raw("text=");
            wr.write(text);
            wr.newfield();
            wr.write_raw("timeHandler=");
            wr.write(timeHandler);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write(timeApiServer);
            wr.newfield();
            wr.write_raw("timeApiClient=");
            wr.write(timeApiClient);
            wr.newfield();
            wr.write_raw("detail=");
            wr.write(detail);
            wr.pop(")", _entry_state_907);
        } // end dump() 
    } // end class TradeCaptureAck 

    public sealed class QuoteRequest : IMessage
    {
        public int feedID;
        public int marketID;
        public bool isBaseSpecified;
        public string quoteReqID;
        public string mdStreamID;
        public MFFloat amount;
        public Side side;
        public long settlDate;
        public long timeApiClient;
        public long timeApiServer;
        public long timeHandler;
        public string detail;

        public int getMsgType()
        {
            return -1;
        }

        public QuoteRequest()
        {
            side = Side.BID;
        } // end constructor 

        public QuoteRequest(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public QuoteRequest(int feedID, int marketID, bool isBaseSpecified, string quoteReqID, string mdStreamID, MFFloat amount, Side side, long settlDate, long timeApiClient, long timeApiServer, long timeHandler, string detail)
        {
            this.feedID = feedID;
            this.marketID = marketID;
            this.isBaseSpecified = isBaseSpecified;
            this.quoteReqID = quoteReqID;
            this.mdStreamID = mdStreamID;
            this.amount = amount;
            this.side = side;
            this.settlDate = settlDate;
            this.timeApiClient = timeApiClient;
            this.timeApiServer = timeApiServer;
            this.timeHandler = timeHandler;
            this.detail = detail;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            QuoteRequest that = null;
            try
            {
                that = (QuoteRequest)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.feedID != that.feedID) return false;
                if (this.marketID != that.marketID) return false;
                if (this.isBaseSpecified != that.isBaseSpecified) return false;
                if (this.quoteReqID != that.quoteReqID && (this.quoteReqID == null || !this.quoteReqID.Equals(that.quoteReqID))) return false;
                if (this.mdStreamID != that.mdStreamID && (this.mdStreamID == null || !this.mdStreamID.Equals(that.mdStreamID))) return false;
                if (this.amount != that.amount) return false;
                if (this.side != that.side) return false;
                if (this.settlDate != that.settlDate) return false;
                if (this.timeApiClient != that.timeApiClient) return false;
                if (this.timeApiServer != that.timeApiServer) return false;
                if (this.timeHandler != that.timeHandler) return false;
                if (this.detail != that.detail && (this.detail == null || !this.detail.Equals(that.detail))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + feedID;
            result = 5 * result + marketID;
            result = 5 * result + (isBaseSpecified ? 1 : 0);
            if (quoteReqID != null) result = 5 * result + quoteReqID.GetHashCode();
            if (mdStreamID != null) result = 5 * result + mdStreamID.GetHashCode();
            result = 5 * result + amount.GetHashCode();
            result = 5 * result + (byte)side;
            result = 5 * result + (int)settlDate;
            result = 5 * result + (int)timeApiClient;
            result = 5 * result + (int)timeApiServer;
            result = 5 * result + (int)timeHandler;
            if (detail != null) result = 5 * result + detail.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            feedID = buffer.getInt();
            marketID = buffer.getInt();
            isBaseSpecified = buffer.getBoolean();
            quoteReqID = buffer.getString();
            mdStreamID = buffer.getString();
            amount = buffer.getMFFloat();
            sbyte _side = (sbyte)buffer.getByte();
            side = (Side)(System.Enum.IsDefined(typeof(Side), _side)
                         ? _side : (int)-1);
            settlDate = buffer.getLong();
            timeApiClient = buffer.getLong();
            timeApiServer = buffer.getLong();
            timeHandler = buffer.getLong();
            detail = buffer.getString();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.putInt(feedID);
            buffer.putInt(marketID);
            buffer.putBoolean(isBaseSpecified);
            buffer.putString(quoteReqID);
            buffer.putString(mdStreamID);
            buffer.putMFFloat(amount);
            buffer.putByte((sbyte)side);
            buffer.putLong(settlDate);
            buffer.putLong(timeApiClient);
            buffer.putLong(timeApiServer);
            buffer.putLong(timeHandler);
            buffer.putString(detail);
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<QuoteRequest ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_906 = wr.push("(", true);
            wr.newfield();
            wr.write_raw("feedID=");
            wr.write(feedID);
            wr.newfield();
            wr.write_raw("marketID=");
            wr.write(marketID);
            wr.newfield();
            wr.write_raw("isBaseSpecified=");
            wr.write(isBaseSpecified);
            wr.newfield();
            wr.write_raw("quoteReqID=");
            wr.write(quoteReqID);
            wr.newfield();
            wr.write_raw("mdStreamID=");
            wr.write(mdStreamID);
            wr.newfield();
            wr.write_raw("amount=");
            if (amount != null)
                wr.write_raw(amount.ToString());
            else wr.write_raw("null");
            wr.newfield();
            wr.write_raw("side=");
            wr.write_raw(side.ToString());
            wr.newfield();
            wr.write_raw("settlDate=");
            wr.write(settlDate);
            wr.newfield();
            wr.write_raw("timeApiClient=");
            wr.write(timeApiClient);
            wr.newfield();
            wr.write_raw("timeApiServer=");
            wr.write(timeApiServer);
            wr.newfield();
            wr.write_raw("timeHandler=");
            wr.write(timeHandler);
            wr.newfield();
            wr.write_raw("detail=");
            wr.write(detail);
            wr.pop(")", _entry_state_906);
        } // end dump() 
    } // end class QuoteRequest 

    public sealed class EventReportMessage : IMessage
    {
        public int sequenceID;
        public EventReport contents;


        public const ushort ID = 61638;

        public int getMsgType()
        {
            return ID;
        }

        public EventReportMessage()
        {
        } // end constructor 

        public EventReportMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public EventReportMessage(int sequenceID, EventReport contents)
        {
            this.sequenceID = sequenceID;
            this.contents = contents;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            EventReportMessage that = null;
            try
            {
                that = (EventReportMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.sequenceID != that.sequenceID) return false;
                if ((object)this.contents != (object)that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + sequenceID;
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            sequenceID = buffer.getInt();
            contents = new EventReport();
            contents.deserialize(buffer); // calls nested message's deserialize after constructing it 
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(sequenceID);
            if (contents != null)
                contents.serialize(buffer);
            else new EventReport().serialize(buffer);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<EventReportMessage ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_907 = wr.push("(", false);
            wr.newfield();
            wr.write_raw("sequenceID=");
            wr.write(sequenceID);
            wr.newfield();
            wr.write_raw("contents=");
            if (contents != null) contents.dump(wr);
            wr.pop(")", _entry_state_907);
        } // end dump() 
    } // end class EventReportMessage 

    public sealed class OrderRejectedMessage : IMessage
    {
        public int userID;
        public OrderRejected contents;


        public const ushort ID = 61671;

        public int getMsgType()
        {
            return ID;
        }

        public OrderRejectedMessage()
        {
        } // end constructor 

        public OrderRejectedMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public OrderRejectedMessage(int userID, OrderRejected contents)
        {
            this.userID = userID;
            this.contents = contents;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            OrderRejectedMessage that = null;
            try
            {
                that = (OrderRejectedMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.userID != that.userID) return false;
                if ((object)this.contents != (object)that.contents && (this.contents == null || !this.contents.Equals(that.contents))) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            result = 5 * result + userID;
            if (contents != null) result = 5 * result + contents.GetHashCode();
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            userID = buffer.getInt();
            contents = new OrderRejected();
            contents.deserialize(buffer); // calls nested message's deserialize after constructing it 
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putInt(userID);
            if (contents != null)
                contents.serialize(buffer);
            else new OrderRejected().serialize(buffer);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<OrderRejectedMessage ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_907 = wr.push("(", false);
            wr.newfield();
            wr.write_raw("userID=");
            wr.write(userID);
            wr.newfield();
            wr.write_raw("contents=");
            if (contents != null) contents.dump(wr);
            wr.pop(")", _entry_state_907);
        } // end dump() 
    } // end class OrderRejectedMessage 

    public sealed class UnsubscribeAllMessage : IMessage
    {
        public string clSubID;
        public int sessionID;
        public long timestamp;


        public const ushort ID = 64005;

        public int getMsgType()
        {
            return ID;
        }

        public UnsubscribeAllMessage()
        {
        } // end constructor 

        public UnsubscribeAllMessage(ProtoByteBuffer buffer)
        {
            deserialize(buffer);
        } // end constructor 

        public UnsubscribeAllMessage(string clSubID, int sessionID, long timestamp)
        {
            this.clSubID = clSubID;
            this.sessionID = sessionID;
            this.timestamp = timestamp;
        } // end constructor 

        public override bool Equals(object rhs)
        {
            if (this == rhs) return true;
            UnsubscribeAllMessage that = null;
            try
            {
                that = (UnsubscribeAllMessage)rhs;
            }
            catch (System.InvalidCastException)
            {
            }

            if (that != null)
            {
                if (this.clSubID != that.clSubID && (this.clSubID == null || !this.clSubID.Equals(that.clSubID))) return false;
                if (this.sessionID != that.sessionID) return false;
                if (this.timestamp != that.timestamp) return false;
                return true;
            }
            return false;
        } // end Equals() 

        public override int GetHashCode()
        {
            int result = 0;
            if (clSubID != null) result = 5 * result + clSubID.GetHashCode();
            result = 5 * result + sessionID;
            result = 5 * result + (int)timestamp;
            return result;
        } // end GetHashCode() 

        public void deserialize(ProtoByteBuffer buffer)
        {
            clSubID = buffer.getString();
            sessionID = buffer.getInt();
            timestamp = buffer.getLong();
        } // end deserialize() 

        public void serialize(ProtoByteBuffer buffer)
        {
            buffer.clear();
            buffer.initializeMessage(ID);
            buffer.putString(clSubID);
            buffer.putInt(sessionID);
            buffer.putLong(timestamp);
            buffer.finalizeMessage();
        } // end serialize() 

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.String sBanner = "<UnsubscribeAllMessage ";
            TextWriter wr = new TextWriter(sb, true, 0);
            wr.write_raw(sBanner);
            dump(wr);
            wr.write_raw(">");
            return sb.ToString();
        } // end ToString() 

        public void dump(TextWriter wr)
        {
            TextWriter.State _entry_state_921 = wr.push("(", true);
            wr.newfield();
            wr.write_raw("clSubID=");
            wr.write(clSubID);
            wr.newfield();
            wr.write_raw("sessionID=");
            wr.write(sessionID);
            wr.newfield();
            wr.write_raw("timestamp=");
            wr.write(timestamp);
            wr.pop(")", _entry_state_921);
        } // end dump() 
    } // end class UnsubscribeAllMessage 
} // end namespace com.norlelix.api
