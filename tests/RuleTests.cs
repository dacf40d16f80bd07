/*
 * Pins the encoding rules the job tests depend on: AbsPacket's plain varint, GAbsPack's zigzag and
 * plain varints, fixed-width string padding, and AbsPacket's readers and byte search. It also
 * covers reader paths that give null or a not-OK result: an empty character list, a guild reply of
 * another type, and team or guild chat with a bad name length.
 */
using System;
using tlbb;
using tlbb.Entity.Game.Request;
using tlbb.Entity.Game.Response;
using Xunit;
using static Packets.Tests.JobTests;

namespace Packets.Tests
{
    // The rules that the jobs rest on, and the error paths of the readers.
    public class RuleTests
    {
        [Fact]
        public void AbsPacketVarIntRoundTripsAcrossTheSevenBitBoundary()
        {
            AbsPacket packet = new GuildGetList();
            // 127 fits one byte and so carries the 0x80 end mark (0xFF); 128 needs a second byte,
            // giving 0x00 then 0x81.
            Assert.Equal(Bytes(0xFF), packet.IntConvertBytes(127));
            Assert.Equal(Bytes(0x00, 0x81), packet.IntConvertBytes(128));
            Assert.Equal(127, packet.BytesConvertInt(packet.IntConvertBytes(127)));
            Assert.Equal(128, packet.BytesConvertInt(packet.IntConvertBytes(128)));

            int index = 1;
            // readInt returns the varint's raw bytes, not a number. Starting at index 1, it stops
            // after the 0x81 end byte, so index lands on 3 and 0x05 is left unread.
            Assert.Equal(Bytes(0x00, 0x81), packet.readInt(Bytes(0xFF, 0x00, 0x81, 0x05), ref index));
            Assert.Equal(3, index);
        }

        [Fact]
        public void GAbsPackVarIntIsZigzagForIntAndPlainForUInt()
        {
            // -65 zigzags to 129 (0x01 0x81), while UInt32.MaxValue written plain takes five
            // bytes, the last holding the top four bits as 0x0F | 0x80.
            Assert.Equal(Bytes(0x01, 0x81), new CGCharAskImpactList { m_ObjID = -65 }.GetPackContent());
            Assert.Equal(Bytes(0x7F, 0x7F, 0x7F, 0x7F, 0x8F), new CGAskQuit { Key = UInt32.MaxValue }.GetPackContent());
        }

        [Fact]
        public void CharListReplyWithNoCharacterLeavesRoleListNull()
        {
            LCRetCharList reply = new LCRetCharList();
            int index = 0;
            // 0x01 0x81 reads as result -65, and a count byte of 0 ends the reply with no records.
            reply.Read(Cat(Bytes(0x01, 0x81), Field("acc", 128), Bytes(0)), ref index);
            Assert.Equal((-65, "acc", (byte)0), (reply.result, reply.szAccount, reply.Count));
            Assert.Null(reply.RoleList);
        }

        [Fact]
        public void FixedStringFieldIsPaddedOrRefused()
        {
            // The field is the text, one zero, then 0xFF filler; a length that leaves no room for
            // the zero gives null.
            Assert.Equal(Bytes(0x61, 0x62, 0x00, 0xFF, 0xFF), TLString.ToCharArray("ab", 5));
            Assert.Equal(Bytes(0x61, 0x62, 0x00), TLString.ToCharArray("ab", 3));
            Assert.Null(TLString.ToCharArray("ab", 2));
        }

        [Fact]
        public void AbsPacketReaders()
        {
            AbsPacket packet = new GuildGetList();
            byte[] buf = Cat("ab", Bytes(0, 0x51, 0x02), BitConverter.GetBytes(TargetGuid));
            int index = 0;
            // readString stops at the zero but leaves index on it, so the test steps past it
            // before reading the short.
            Assert.Equal("ab", packet.readString(buf, ref index));
            Assert.Equal(2, index);
            index++;
            Assert.Equal(593, packet.readUint16(buf, ref index));
            Assert.Equal(BitConverter.GetBytes(TargetGuid), packet.readGuid(buf, ref index));
            Assert.Equal(buf.Length, index);

            // getBytesIndex gives the first match (1, not 3) and -1 when the pattern is absent.
            Assert.Equal(1, packet.getBytesIndex(Bytes(1, 2, 3, 2, 3), Bytes(2, 3)));
            Assert.Equal(3, packet.getBytesIndex(Bytes(1, 2, 3, 4, 5), Bytes(4, 5)));
            Assert.Equal(-1, packet.getBytesIndex(Bytes(1, 2, 3), Bytes(3, 1)));
        }

        [Fact]
        public void GuildReplyOfAnotherTypeGivesNull()
        {
            byte[] reply = Cat(GuildReplyHead, Member("boss", 1, 0x0A));
            // Changing only the type byte from 0x57 to 0x58 makes readStream return null instead
            // of a list.
            reply[0] = 0x58;
            Assert.Null(new RetGuild().readStream(reply));
        }

        [Fact]
        public void TeamOrGuildChatWithANameLengthOutOfRangeIsNotOK()
        {
            foreach (byte type in new byte[] { 0x02, 0x06 })
            {
                foreach (byte nameLength in new byte[] { 0, 31 })
                {
                    RetChat chat = new RetChat("QQ");
                    // Name lengths 0 and 31 are each rejected for both chat types, with zeros
                    // filling the rest of the buffer.
                    chat.ReadStream(Cat(Bytes(type, 0x88), "good", Bytes(nameLength), new byte[50]), null);
                    Assert.False(chat.isOK);
                }
            }
        }
    }
}
