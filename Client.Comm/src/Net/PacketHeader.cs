/*
 * Frames binary messages with a 10-byte header: a 2-byte flag, a 2-byte message type, a 2-byte
 * transaction number and a 4-byte body length, all in network (big-endian) byte order.
 * DataPacket.BuildDataPacket writes the header followed by the body.
 * PacketHeader.LoadHeaderByReceive parses those first 10 bytes back. NetworkOrderDataParse swaps
 * byte order in both directions.
 */
using System;
using System.Text;
using System.Net;

namespace Client.Comm.Net
{
    public class PacketHeader
    {
        public const ushort HEAD_FLAG = 0x4040;	//包头标识
        /// <summary>
        /// Header size in bytes: 2 + 2 + 2 + 4.
        /// </summary>
        public const int LENGTH = 10;
        /// <summary>
        /// Starts at HEAD_FLAG for packets built locally. LoadHeaderByReceive overwrites it with
        /// the received value as-is.
        /// </summary>
        ushort _heaerFlag = HEAD_FLAG;
        public ushort HeaerFlag
        {
            set { _heaerFlag = value; }
            get { return _heaerFlag; }
        }
        DataPacketType _DpType;
        public DataPacketType MsgType
        {
            set { _DpType = value; }
            get { return _DpType; }
        }
        ushort _TransactionNo;
        public ushort TransactionNo
        {
            set { _TransactionNo = value; }
            get { return _TransactionNo; }
        }
        int _Length;
        public int Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        /// <summary>
        /// Needs at least 10 bytes in data, or Array.Copy throws. Fields are read at offsets 0, 2,
        /// 4 and 6, and each one is swapped from network to host order. Length ends up as the body
        /// length only, which matches what BuildDataPacket writes.
        /// </summary>
        public void LoadHeaderByReceive(byte[] data)
        {
            byte[] uHeaderFlag = new byte[2];
            Array.Copy(data, 0, uHeaderFlag, 0, 2);
            _heaerFlag = BitConverter.ToUInt16(uHeaderFlag, 0);
            _heaerFlag = NetworkOrderDataParse.NetworkToHostOrder(_heaerFlag);
            byte[] uMsgType = new byte[2];
            Array.Copy(data, 2, uMsgType, 0, 2);
            Int16 nMsgType = BitConverter.ToInt16(uMsgType, 0);
            // The type arrives as a signed 16-bit value and is cast to DataPacketType after
            // swapping.
            _DpType = (DataPacketType)NetworkOrderDataParse.NetworkToHostOrder(nMsgType);
            byte[] uTransactionNo = new byte[2];
            Array.Copy(data, 4, uTransactionNo, 0, 2);
            _TransactionNo = BitConverter.ToUInt16(uTransactionNo, 0);
            _TransactionNo = NetworkOrderDataParse.NetworkToHostOrder(_TransactionNo);
            byte[] iLength = new byte[4];
            Array.Copy(data, 6, iLength, 0, 4);
            _Length = BitConverter.ToInt32(iLength, 0);
            _Length = NetworkOrderDataParse.NetworkToHostOrder(_Length);
        }
    }
    public class DataPacket
    {
        PacketHeader _header = new PacketHeader();
        public PacketHeader Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        byte[] _Data;
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// The output is 10 header bytes followed by Data. A null Data gives a header-only packet
        /// whose length field is 0. For example, a 5-byte Data produces 15 bytes, with bytes 6 to 9
        /// holding 00 00 00 05.
        /// </summary>
        public byte[] BuildDataPacket()
        {
            byte[] uFlag = new byte[2];
            byte[] uType = new byte[2];
            byte[] uTransactionNo = new byte[2];
            byte[] nLength = new byte[4];
            // HostToNetworkOrder followed by BitConverter.GetBytes yields big-endian bytes
            // whatever the host's byte order.
            uFlag = BitConverter.GetBytes(NetworkOrderDataParse.HostToNetworkOrder(Header.HeaerFlag));
            uType = BitConverter.GetBytes(NetworkOrderDataParse.HostToNetworkOrder((ushort)Header.MsgType));
            uTransactionNo = BitConverter.GetBytes(NetworkOrderDataParse.HostToNetworkOrder(Header.TransactionNo));

            int nDataLen = PacketHeader.LENGTH;//本身头部的长度
            int nBodyLen = 0;
            if (Data != null)
            {
                nDataLen += Data.Length;//数据长度 = 头部长度 + 报文长度
                nBodyLen = Data.Length;
            }
            // The length field carries only the body size, nBodyLen, not the total nDataLen
            // counted above.
            nLength = BitConverter.GetBytes(NetworkOrderDataParse.HostToNetworkOrder(nBodyLen));
            byte[] tmp = new byte[nDataLen];
            int index = 0;
            Array.Copy(uFlag, 0, tmp, index, 2);
            index += 2;
            Array.Copy(uType, 0, tmp, index, 2);
            index += 2;
            Array.Copy(uTransactionNo, 0, tmp, index, 2);
            index += 2;
            Array.Copy(nLength, 0, tmp, index, 4);
            // The index only needs to advance past the length field when a body follows, so the
            // advance sits inside this check.
            if (Data != null)
            {
                index += 4;
                Array.Copy(Data, 0, tmp, index, Data.Length);
            }
            return tmp;

        }
        /// <summary>
        /// The copy and the original share the Header object and the Data array, so setting a
        /// Header property on the copy also changes the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();  //浅表复制     
        }
    }
    /// <summary>
    /// Each overload returns 0 if the conversion throws.
    /// </summary>
    public class NetworkOrderDataParse
    {
        public static Int16 NetworkToHostOrder(Int16 uData)
        {
            try
            {
                return (IPAddress.NetworkToHostOrder(uData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
        /// <summary>
        /// IPAddress has no unsigned overload, so the bits are reinterpreted as Int16, swapped and
        /// cast back. In the default unchecked context no overflow occurs: 0x1234 becomes 0x3412 on
        /// a little-endian host.
        /// </summary>
        public static UInt16 NetworkToHostOrder(UInt16 uData)
        {
            try
            {
                return (UInt16)(IPAddress.NetworkToHostOrder((Int16)uData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
        public static Int32 NetworkToHostOrder(Int32 nData)
        {
            try
            {
                return (IPAddress.NetworkToHostOrder(nData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
        public static Int64 NetworkToHostOrder(Int64 nData)
        {
            try
            {
                return (IPAddress.NetworkToHostOrder(nData));
            }
            catch (Exception ex)
            { }
            return 0;
        }

        public static Int16 HostToNetworkOrder(Int16 uData)
        {
            try
            {
                return (IPAddress.HostToNetworkOrder(uData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
        public static UInt16 HostToNetworkOrder(UInt16 uData)
        {
            try
            {
                return (UInt16)(IPAddress.HostToNetworkOrder((Int16)uData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
        public static Int32 HostToNetworkOrder(Int32 nData)
        {
            try
            {
                return (IPAddress.HostToNetworkOrder(nData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
        public static Int64 HostToNetworkOrder(Int64 nData)
        {
            try
            {
                return (IPAddress.HostToNetworkOrder(nData));
            }
            catch (Exception ex)
            { }
            return 0;
        }
    }
}
