using System;
using System.Text;
using ShareUse;
namespace tlbb
{
    class RetChat
    {
        //后边可能还有对象的
        private const int maxContentByteCount = 512;
        //聊天内容

        public byte m_ChatType;

        public int m_ContexSize;

        public string m_Contex;
        //发言人名称
        public string m_SourName;
        //发言人GUID
        public UInt64 m_SourGuid;


        public bool isOK = false;
        public string pltName;

        public RetChat(string pltName)
        {
            this.pltName = pltName;
        }

        /// <summary>
        /// Reads up to five 7-bit groups, stops after a byte with the high bit set, and stores the
        /// count in offset. It returns (v &amp; 1) ^ (v &gt;&gt; 1), so 0x8C gives 12 and then 6.
        /// </summary>
        public int readByteToInt(byte[] data, int index, ref int offset)
        {
            int count = 0;
            int endInt = 0;
            while (true)
            {
                endInt |= ((data[index + count] & 127) << 7 * count);

                count++;

                if (count > 4 || (data[index + count - 1] & 127) != data[index + count - 1])
                {
                    break;
                }
            }

            offset = count;

            return (endInt & 1) ^ (endInt >> 1);
        }

        /// <summary>
        /// A 0xff in dstBytes is a wildcard that matches any byte.
        /// </summary>
        public static int getBytesIndex(byte[] sourceBytes, byte[] dstBytes)
        {
            for (int i = 0; i <= sourceBytes.Length - dstBytes.Length; i++)
            {
                int j = 0;
                for (; j < dstBytes.Length; j++)
                {
                    if (dstBytes[j] != sourceBytes[i + j] && dstBytes[j] != 0xff)
                    {
                        break;
                    }
                }

                if (j == dstBytes.Length)
                {
                    return i;
                }

            }

            return -1;
        }

        public byte[] getBytes(byte[] sourceBuf, int index, int len)
        {
            byte[] buf = new byte[len];


            Array.Copy(sourceBuf, index, buf, 0, len);

            return buf;
        }
        //反序列化
        public void ReadStream(byte[] data, SGameLogic.Log log)
        {
            try
            {
                m_ChatType = data[0];
                int offset = 0;
                switch (data[0])
                {
                    //公共
                    case 0x03:
                        {
                            offset = 0;
                            // For 0x8C, the size is 6 and offset is 1: content sits at data[2..7],
                            // the name length at data[8], and the name starts at data[9].
                            m_ContexSize = readByteToInt(data, 1, ref offset);
                            
                            m_Contex = Encoding.Default.GetString(getBytes(data, offset + 1, m_ContexSize));

                            m_SourName = Encoding.Default.GetString(data, 1 + offset + m_ContexSize + 1, data[1 + offset + m_ContexSize]);
                            //获得发言人ID
                            int offsetIndex = -1;
                            if ("QQ".Equals(pltName))
                                offsetIndex = getBytesIndex(data, new byte[] { 0x00, 0xFF, 0xFF, 0x80, 0x00 });
                            else
                                offsetIndex = getBytesIndex(data, new byte[] { 0x00, 0xFF, 0xFF, 0x80, 0x00 });
                            if (offsetIndex != -1)
                            {
                                m_SourGuid = BitConverter.ToUInt64(data, offsetIndex + 5);
                                isOK = true;
                            }



                        }
                        break;
                    //组队
                    case 0x02:
                    //帮派
                    case 0x06:

                        offset = 0;
                        int lenInt = readByteToInt(data, 1, ref offset);

                        int curOffset = 0;

                        if (lenInt > 0)
                        {
                            m_Contex = Encoding.Default.GetString(data, 1 + offset, lenInt);

                            curOffset = 1 + offset + lenInt;
                            // A name length of 0 or above 30 leaves the name and guid unset.
                            if (data[curOffset] > 0 && data[curOffset] <= 30)
                            {
                                lenInt = data[curOffset];
                                m_SourName = Encoding.Default.GetString(data, curOffset + 1, lenInt);
                                // Skips the name and 10 more bytes before the guid.
                                curOffset = curOffset + 1 + lenInt + 2 + 8;

                                m_SourGuid = BitConverter.ToUInt64(data, curOffset);

                                isOK = true;
                            }

                        }
                        break;
                }
            }
            catch
            {

            }
        }

       
    }
}
