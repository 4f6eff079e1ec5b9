namespace Vector.CANalyzer.Wlan
{
    using System.Text;

    /// <summary>
    /// RSS control protocol packet object
    /// </summary>
    class RssPacket
    {
        // RSS signature
        readonly byte[] Signature = { 0x50, 0x54, 0x56, 0x65, 0x6f, 0x4e, 0x41, 0x43 };

        /// <summary>
        /// Create an empty packet with the given buffer capacity
        /// </summary>
        /// <param name="capacity"></param>
        public RssPacket(int capacity)
        {
            mData = new byte[capacity];
            mDataLength = 0;
        }

        /// <summary>
        /// Create packet with data obtained otherwise
        /// </summary>
        /// <param name="data"></param>
        public RssPacket(byte[] data)
        {
            mData = data;
            mDataLength = data.Length;
        }

        /// <summary>
        /// Direct data access to the packet
        /// </summary>
        public byte[] Data
        {
            get
            {
                return mData;
            }
        }

        /// <summary>
        /// Current data length of the packet
        /// </summary>
        public int DataLength
        {
            get
            {
                return mDataLength;
            }
        }

        /// <summary>
        /// Access RSS command count (2 bytes at offset 14)
        /// </summary>
        public ushort CommandCount
        {
            get
            {
                return GetWord(14);
            }
            set
            {
                SetWord(14, value);
            }
        }

        /// <summary>
        /// Check if the content is valid (signature, version, minimum length)
        /// </summary>
        public bool Valid 
        {
            get
            {
                // Packet too short
                if (mData.Length < 16)
                {
                    return false;
                }

                // Check the RSS signature
                for (int i = 0; i < Signature.Length; i++)
                {
                    if (mData[i] != Signature[i])
                    {
                        return false;
                    }
                }

                // Check the RSS version
                if (this.mData[8] != 0x01)
                {
                    return false;
                }

                // Packet is fine
                return true;
            }
        }
     
        /// <summary>
        /// Initialize packet
        /// </summary>
        public void Init()
        {
            // Init value
            mDataLength = 0;

            // write RSS signature
            WriteData(Signature);

            // write RSS version
            WriteByte(0x01);

            // write control flags
            WriteByte(0x02);
            
            // session info (low word)
            WriteWord(0x0000);
            
            // session info (high word)
            WriteWord(0x8000);
            
            // init empty command list
            WriteWord(0x0000);
        }

        /// <summary>
        /// Append request to command buffer
        /// </summary>
        public void AddCommand(Command cmd)
        {
            // A command's length word counts its own 4-byte header, so a bare command is 4 and one
            // with two byte parameters is 6.
            WriteWord(0x0004);
            WriteWord((ushort)cmd);
            CommandCount++;
        }

    	/// <summary>
    	/// Append a request to command buffer with two one-byte parameters
    	/// </summary>
    	public void AddCommand(Command cmd, byte val1, byte val2)
    	{
    		WriteWord(0x0006);
    		WriteWord((ushort)cmd);
    		WriteByte(val1);
    		WriteByte(val2);
    		CommandCount++;
    	}

    	/// <summary>
    	/// Obtain next command in this packet
    	/// </summary>
        public RssCommand NextCommand(RssCommand command)
        {
            RssCommand result;
            if (command == null)
            {
                // start with first command
                result = new RssCommand(this, 16);
            }
            else
            {
                // select next command if valid offset
                if ((command.Offset + command.Length) < mDataLength)
                {
                    result = new RssCommand(this, command.Offset + command.Length);
                }
                else
                {
                    result = null;
                }
            }

            // Be careful to check the length. May be a faulty or incomplete packet.
            if (result != null)
            {
                // A length below the 4-byte command header is rejected, which also stops an endless
                // loop on a zero length; commands reaching past the data end are dropped along with
                // all after them.
                if (result.Length < 4 || (result.Length + result.Offset) > mDataLength)
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
		/// Append raw data at the current position
		/// </summary>
		/// <param name="data"></param>
        internal void WriteData(byte[] data)
        {
            foreach (byte b in data)
            {
                // No bounds check: writing beyond the capacity given to the constructor throws
                // IndexOutOfRangeException.
                mData[mDataLength++] = b;
            }
        }

		/// <summary>
		/// Write a direct data byte
		/// </summary>
        internal void WriteByte(byte value)
        {
            mData[mDataLength++] = value;
        }

		/// <summary>
		/// Write a two-byte value to the current position
		/// </summary>
        internal void WriteWord(ushort value)
        {
            SetWord(mDataLength, value);
            mDataLength += 2;
        }

		/// <summary>
		/// Read the byte at a given offset
		/// </summary>
        internal byte GetByte(int offset)
        {
            return mData[offset];
        }

		/// <summary>
		/// Write two bytes to the given offset
		/// </summary>
        internal void SetWord(int offset, ushort value)
        {
            // Words are big-endian: 0x8000 becomes the bytes 0x80, 0x00.
            mData[offset] = (byte)((value >> 8) & 0xFF);
            mData[offset + 1] = (byte)((value) & 0xFF);
        }

		/// <summary>
		/// Read two bytes from the given offset
		/// </summary>
        internal ushort GetWord(int offset)
        {
            ushort result = 0;
            result = this.mData[offset];
            result <<= 8;
            result |= this.mData[offset + 1];
            return result;
        }

        // RSS commands
        public enum Command
        {
            ScanReq         = 0x08,
            ScanResp        = 0x09,
            MacIdReq        = 0x0e,
            MacIdRsp        = 0x0f,
            ChannelInfoReq  = 0x10,
            ChannelInfoRsp  = 0x12,
            Halt            = 0x3e,
			HardwareReq     = 0x0a,
            HardwareRsp     = 0x0B,
        }

        // flat packet data
        byte[] mData;

        // data length in valid bytes
        int mDataLength;

    }

    /// <summary>
    /// A view on one command inside a packet; it holds no data of its own and reads through the
    /// packet.
    /// </summary>
    class RssCommand
    {
		/// <summary>
		/// Create a command view on the given packet at the given offset
		/// </summary>
        public RssCommand(RssPacket packet, int offset)
        {
            mPacket = packet;
            mOffset = offset;
        }

		/// <summary>
		/// Command access
		/// </summary>
        public RssPacket.Command Command
        {
            get
            {
                return (RssPacket.Command)mPacket.GetWord(mOffset + 2);
            }
        }

		/// <summary>
        /// Length of command in packet
        /// </summary>
        public int Length
        {
            get
            {
                return mPacket.GetWord(mOffset);
            }
        }
		
        /// <summary>
        /// Byte offset of command in packet
        /// </summary>
        public int Offset
        {
            get
            {
                return mOffset;
            }
        }

        /// <summary>
        /// Read a byte from the command's payload
        /// </summary>
        internal byte GetByte(int offset)
        {
            // Payload offsets are counted after the 4-byte length and command header.
            return mPacket.GetByte(mOffset + 4 + offset);
        }

        /// <summary>
        /// Read a word from the command's packet payload
        /// </summary>
        internal ushort GetWord(int offset)
        {
            return mPacket.GetWord(mOffset + 4 + offset);
        }

        /// <summary>
        /// Get string from a command
        /// </summary>
        internal string GetString(int fromOffset, int toOffset)
        {
            StringBuilder strBuilder = new StringBuilder();
            for (int pos = fromOffset; pos < toOffset; pos++)
            {
                // do not read out of range
                if (mOffset + 4 + pos < mPacket.DataLength)
                {
                    // Each byte is taken as one character, which suits single-byte text only.
                    strBuilder.Append((char)GetByte(pos));
                }
            }
            return strBuilder.ToString();
        }

        // the packet this command belongs to
        private RssPacket mPacket;

        // the offset of this command within the packet
        private int mOffset;
    }
}
