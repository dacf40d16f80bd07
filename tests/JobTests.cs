/*
 * Checks each client task's packets byte for byte, mostly by building one packet with an older
 * AbsPacket class and again with a newer GAbsPack subclass and comparing id and body. Helpers
 * assemble expected bodies from text, raw bytes and fixed-width fields, and Body cuts an
 * AbsPacket's buffer to its written length. CharListReply and GuildReplyHead are shared reply
 * fixtures. The guild tests also share the static RetGuild.m_Serial, which reading a guild reply
 * sets and each older guild write advances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using tlbb;
using tlbb.Entity.Game.Request;
using tlbb.Entity.Game.Response;
using Xunit;

namespace Packets.Tests
{
    // One test a job of the README's table, in its order. They share RetGuild.m_Serial, so they stay in one class.
    public class JobTests
    {
        /// <summary>
        /// All eight bytes differ, so a GUID written in the wrong place or order changes the
        /// compared bytes.
        /// </summary>
        public const UInt64 TargetGuid = 0x0102030405060708;

        /// <summary>
        /// Strings are encoded with Encoding.Default; any other part is cast to byte[], so passing
        /// an int or another type throws InvalidCastException.
        /// </summary>
        public static byte[] Cat(params object[] parts)
        {
            List<byte> list = new List<byte>();
            foreach (object part in parts)
            {
                if (part is string)
                {
                    list.AddRange(Encoding.Default.GetBytes((string)part));
                }
                else
                {
                    list.AddRange((byte[])part);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Each value is cut to its low byte, so callers can write 150 or 0x80 without casts.
        /// </summary>
        public static byte[] Bytes(params int[] values)
        {
            return values.Select(v => (byte)v).ToArray();
        }

        public static byte[] Field(string str, int len)
        {
            return TLString.ToCharArray(str, len);
        }

        public static byte[] Body(AbsPacket packet)
        {
            // Only the first DataLen bytes of Data count as the written body.
            return packet.Data.Take(packet.DataLen).ToArray();
        }

        // result 0, account, two characters: (5, 7, scene 2, hero, level 10) and (300, 1, scene 593, mage, level 70)
        public static readonly byte[] CharListReply = Cat(Bytes(0x80), Field("acc", 128), Bytes(2),
            Bytes(0x8A, 0x8E, 0x02, 0x00), Field("hero", 30), Bytes(0x94),
            Bytes(0x58, 0x84, 0x82, 0x51, 0x02), Field("mage", 30), Bytes(0x0C, 0x81));

        [Fact]
        public void Job1_LogInToTheLoginServer()
        {
            CLConnect connect = new CLConnect { OpenID = "acc", PlatId = 1, DeviceId = "dev", RegChannel = "reg", ClientVersion = "1.0.200.3", TelecomOper = "tel", InstallChannelId = "ins", SystemHardware = "hw", SystemSoftware = "sw", PlayerNewWork = "wifi", AccessToken = "tok" };
            byte[] version = new GuildGetList().getClientVersion("1.0.200.3");
            // Each dotted part is a zigzag varint: 1 gives 0x82, 0 gives 0x80, 200 gives 400 as
            // 0x10 0x83, and 3 gives 0x86.
            Assert.Equal(Bytes(0x82, 0x80, 0x10, 0x83, 0x86), version);
            Assert.Equal(355, connect.GetPackId());
            // PlatId 1 appears as 0x82 in zigzag form, and the version bytes sit between the
            // install-channel field and the hardware field.
            Assert.Equal(Cat(Field("acc", 128), Bytes(0x82), Field("dev", 64), Field("reg", 64), Field("1.0.200.3", 64), Field("tel", 64), Field("ins", 64),
                version, Field("hw", 64), Field("sw", 64), Field("wifi", 64), Field("tok", 128)), connect.GetPackContent());

            CLAskLogin login = new CLAskLogin { OpenID = "acc", Version = 3, KickUser = 1, AccessToken = "tok" };
            Assert.Equal(299, login.GetPackId());
            Assert.Equal(Cat(Field("acc", 128), Bytes(0x83, 0x82), Field("tok", 128), Bytes(0x80)), login.GetPackContent());
        }

        [Fact]
        public void Job2_AskForTheCharacterListAndReadTheReply()
        {
            CLAskCharList ask = new CLAskCharList { OpenId = "acc" };
            Assert.Equal(711, ask.GetPackId());
            Assert.Equal(Field("acc", 128), ask.GetPackContent());

            LCRetCharList reply = new LCRetCharList();
            int index = 0;
            reply.Read(CharListReply, ref index);
            // The reader must consume the fixture exactly; a different index means a field width
            // or count is off.
            Assert.Equal(CharListReply.Length, index);
            Assert.Equal(0, reply.result);
            Assert.Equal("acc", reply.szAccount);
            Assert.Equal(2, reply.RoleList.Length);
            DB_CHAR_BASE_INFO hero = reply.RoleList[0], mage = reply.RoleList[1];
            // hero's bytes are 0x8A and 0x8E for 5 and 7 zigzagged, 0x02 0x00 for scene 2 as a
            // little-endian short, and 0x94 for level 10 (20). m_Index is not in the bytes and
            // matches the record's position.
            Assert.Equal((0, 5, 7, (short)2, "hero", 10), (hero.m_Index, hero.m_HGuid, hero.m_LGuid, hero.m_StartScene, hero.m_Name, hero.m_Level));
            // mage's bytes are 300 as 600 (0x58 0x84), 1 as 0x82, 593 = 0x0251 as 0x51 0x02, and
            // 70 as 140 (0x0C 0x81).
            Assert.Equal((1, 300, 1, (short)593, "mage", 70), (mage.m_Index, mage.m_HGuid, mage.m_LGuid, mage.m_StartScene, mage.m_Name, mage.m_Level));
        }

        [Fact]
        public void Job3_LogInACharacterFromTheList()
        {
            LCRetCharList reply = new LCRetCharList();
            int index = 0;
            reply.Read(CharListReply, ref index);

            // The second record is used so that every value differs from the first one's.
            CLAskCharLogin login = new CLAskCharLogin(reply.RoleList[1]) { SzAccount = "acc" };
            Assert.Equal(426, login.GetPackId());
            // The GUID varints and the scene keep their received form. Level 70 is written as a
            // plain varint, 0x46 | 0x80 = 0xC6, instead of the zigzag 0x0C 0x81 it arrived as.
            Assert.Equal(Cat(Bytes(0x58, 0x84, 0x82, 0x00, 0x00, 0x51, 0x02), Field("acc", 128), Field("mage", 30), Bytes(0xC6)), login.GetPackContent());
        }

        [Fact]
        public void Job4_ConnectToTheGameServerAndEnterTheScene()
        {
            CGConnect connect = new CGConnect { Key = 5, HGuid = 300, LGuid = 1, ZoonId = 9, name = "mage", sex = 1, menPai = 2, IsReconnect = 1, AccessToken = "tok", DeviceID = "dev", ClientVersion = "1.0.200.3" };
            Assert.Equal(1166, connect.GetPackId());
            // Key 5 is a plain varint (0x85), HGuid 300 and LGuid 1 are zigzag (0x58 0x84, 0x82),
            // and ZoonId 9 is a two-byte short (0x09 0x00).
            Assert.Equal(Cat(Bytes(0x85, 0x58, 0x84, 0x82, 0x09, 0x00), Field("mage", 128), Bytes(0x82, 0x84, 0x80, 0x80, 0x80, 0x82, 0x80, 0x80, 0x80, 0x80),
                Field("tok", 128), Field("dev", 64), new GuildGetList().getClientVersion("1.0.200.3")), connect.GetPackContent());

            CGEnterScen older = new CGEnterScen();
            // The older packet takes no arguments, so the newer one's fields are set to the values
            // that reproduce its body.
            older.WriteStream();
            CGEnterScene newer = new CGEnterScene { sceneID = 1, enterType = 1, m_AOIMaxCount = 30, TeamLeaderSceneID = -1 };
            Assert.Equal(older.get_PacketID(), newer.GetPackId());
            Assert.Equal(Body(older), newer.GetPackContent());
        }

        [Fact]
        public void Job5_ChangeLine()
        {
            CGExecScript script = new CGExecScript(3);
            CGExecuteScript_ChangeLine changeLine = new CGExecuteScript_ChangeLine(3);
            Assert.Equal(script.get_PacketID(), changeLine.GetPackId());
            Assert.Equal(Body(script), changeLine.GetPackContent());

            tlbb.CGAskChangeScene olderAsk = new tlbb.CGAskChangeScene();
            // WriteStream(1, 2) on the older class pairs with scene ids 1 and 593 on the newer
            // one, and also leaves 2 in the static dstLine.
            olderAsk.WriteStream(1, 2);
            tlbb.Entity.Game.Request.CGAskChangeScene newerAsk = new tlbb.Entity.Game.Request.CGAskChangeScene(1, 593);
            Assert.Equal(olderAsk.get_PacketID(), newerAsk.GetPackId());
            Assert.Equal(Body(olderAsk), newerAsk.GetPackContent());
            Assert.Equal(2, tlbb.CGAskChangeScene.dstLine);
            olderAsk = new tlbb.CGAskChangeScene();
            olderAsk.WriteStream(2, 1);
            // Swapping the arguments swaps the scene ids, so the pairing holds in both directions.
            Assert.Equal(Body(olderAsk), new tlbb.Entity.Game.Request.CGAskChangeScene(593, 1).GetPackContent());

            CGEnterScen enter = new CGEnterScen();
            enter.writeNewLine(2);
            Assert.Equal(Body(enter), new CGEnterScene { sceneID = 593, enterType = 1, m_AOIMaxCount = 30, TeamLeaderSceneID = -1 }.GetPackContent());
        }

        [Fact]
        public void Job6_SendAChatMessage()
        {
            CGChat chat = new CGChat { m_Contex = "hi", m_TargetGuid = TargetGuid };
            byte[] body = chat.GetPackContent();
            Assert.Equal(469, chat.GetPackId());
            Assert.Equal(3, body[0]);
            // The second byte is checked only against a range, so its exact value is not pinned.
            // Everything after it is fixed: 0x86 is the zigzag length 3 of "hi" with its zero, and
            // the target GUID follows in BitConverter order.
            Assert.InRange(body[1], 0x80, 0x80 + 59);
            Assert.Equal(Cat(Bytes(0x86), "hi", Bytes(0, 1, 0, 1, 0), BitConverter.GetBytes(TargetGuid), Bytes(0, 0, 0x80, 0x80, 0, 0, 0, 0, 0, 0x81)), body.Skip(2));

            CGChat_Guild guildChat = new CGChat_Guild { m_Contex = "hi", m_GuildID = 17 };
            body = guildChat.GetPackContent();
            Assert.Equal(469, guildChat.GetPackId());
            Assert.Equal(6, body[0]);
            Assert.InRange(body[1], 0x80, 0x80 + 59);
            // Guild chat has type 6 and carries guild id 17 as 17, 0 where private chat carries
            // the target GUID.
            Assert.Equal(Cat(Bytes(0x86), "hi", Bytes(0, 1, 0, 17, 0, 0x81, 0, 0, 1, 0, 0, 0, 0x81)), body.Skip(2));

            GuildMsg older = new GuildMsg();
            older.writeStream("hi");
            body = Body(older);
            Assert.Equal(469, older.get_PacketID());
            Assert.Equal(6, body[0]);
            // The older guild message has a narrower second-byte range and ends with its own wei
            // array, so the expected tail is taken from that array.
            Assert.InRange(body[1], 0x81, 0xBF);
            Assert.Equal(Cat(Bytes(0x86), "hi", Bytes(0), older.wei), body.Skip(2));
        }

        [Fact]
        public void Job7_ReadAReceivedChatMessage()
        {
            string text = new string('a', 70);
            RetChat chat = new RetChat("QQ");
            // The 70-character text needs a two-byte length, 0x0C 0x81, which is 70 in GResPack's
            // zigzag form. The name length is one raw byte, 4, with no terminator after "mage".
            chat.ReadStream(Cat(Bytes(0x03, 0x0C, 0x81), text, Bytes(4), "mage", Bytes(1, 0, 0xAA, 0xBB, 0x80, 0), BitConverter.GetBytes(TargetGuid)), null);
            Assert.Equal((true, (byte)3, text, "mage", TargetGuid), (chat.isOK, chat.m_ChatType, chat.m_Contex, chat.m_SourName, chat.m_SourGuid));

            foreach (byte type in new byte[] { 0x02, 0x06 })
            {
                chat = new RetChat("QQ");
                // Team (0x02) and guild (0x06) chat put ten bytes between the name and the GUID
                // instead of six, and must still yield the same fields.
                chat.ReadStream(Cat(Bytes(type, 0x0C, 0x81), text, Bytes(4), "mage", new byte[10], BitConverter.GetBytes(TargetGuid)), null);
                Assert.Equal((true, type, text, "mage", TargetGuid), (chat.isOK, chat.m_ChatType, chat.m_Contex, chat.m_SourName, chat.m_SourGuid));
            }
        }

        // One member of a guild list reply, as MemberInfo.readStream takes it.
        public static byte[] Member(string name, byte online, byte job)
        {
            // The name field is padded with zeros, unlike TLString's 0xFF filler; the online and
            // job bytes sit among fixed filler after the GUID.
            byte[] nameField = new byte[30];
            Encoding.Default.GetBytes(name).CopyTo(nameField, 0);
            return Cat(nameField, BitConverter.GetBytes(TargetGuid), Bytes(1, 0, 0x80, 0x80, 0x80, 0x80, 0x80, 0x80, online, job, 0, 0x80, 0x80, 0x80, 0, 0, 0x80),
                new byte[30], Bytes(0x80, 0x80, 0x80, 0x80, 0));
        }

        /// <summary>
        /// 0x57 is the type byte RetGuild accepts (see GuildReplyOfAnotherTypeGivesNull), and 0x2C
        /// 0x82 is 300 as a plain varint, which ends up in RetGuild.m_Serial.
        /// </summary>
        public static readonly byte[] GuildReplyHead = Cat(Bytes(0x57, 0x2C, 0x82, 82, 0, 2, 0, 150, 0, 0, 0), new byte[0x66 + 0x18 + 0x20], Bytes(0x80, 0x80, 0, 0));

        [Fact]
        public void Job8_AskForTheGuildMemberListAndReadIt()
        {
            GuildGetList older = new GuildGetList();
            older.writeStream();
            // The newer packet's field values are the ones that reproduce what the older
            // writeStream emits.
            CGGuild_CGW_ASKINFO ask = new CGGuild_CGW_ASKINFO { m_Serial = 218, m_GuildID = 82 };
            Assert.Equal(older.get_PacketID(), ask.GetPackId());
            Assert.Equal(Body(older), ask.GetPackContent());

            List<GameMgr.GuildMemberInfo> list = new RetGuild().readStream(Cat(GuildReplyHead, Member("boss", 1, 0x0A), Member("mage", 0, 0x03)));
            // Reading the reply overwrites the shared serial with the 300 carried in
            // GuildReplyHead.
            Assert.Equal(300, RetGuild.m_Serial);
            Assert.Equal(2, list.Count);
            // Job byte 0x0A maps to 帮主 and 0x03 to 帮众, while online bytes 1 and 0 map to 在线 and
            // 离线.
            Assert.Equal((TargetGuid, "boss", "在线", "帮主", "白名单"), (list[0].guid, list[0].name, list[0].inOfOffLine, list[0].job, list[0].isWhite));
            Assert.Equal(("mage", "离线", "帮众", (string)null), (list[1].name, list[1].inOfOffLine, list[1].job, list[1].isWhite));
        }

        [Fact]
        public void Job9_ManageGuildMembers()
        {
            // Job8 leaves 300 here and the tests in this class share the static, so the serial is
            // set first. Each older write below uses the current serial and then advances it.
            RetGuild.m_Serial = 218;
            AgreeGuildMember agree = new AgreeGuildMember();
            agree.WriteStream(TargetGuid);
            CGGuild_CGW_RECRUIT recruit = new CGGuild_CGW_RECRUIT { m_Serial = 218, m_DestGUID = TargetGuid };
            Assert.Equal(agree.get_PacketID(), recruit.GetPackId());
            Assert.Equal(Body(agree), recruit.GetPackContent());

            ExpelGuildMember expel = new ExpelGuildMember();
            expel.WriteStream(TargetGuid);
            // The newer expel is given 219 because the recruit write above advanced the serial
            // from 218.
            CGGuild_CGW_EXPEL newerExpel = new CGGuild_CGW_EXPEL { m_Serial = 219, m_DestGUID = TargetGuid };
            Assert.Equal(expel.get_PacketID(), newerExpel.GetPackId());
            Assert.Equal(Body(expel), newerExpel.GetPackContent());
            // Two older writes give two increments: 218 + 2.
            Assert.Equal(220, RetGuild.m_Serial);

            CGGuild_CGW_INVITE invite = new CGGuild_CGW_INVITE { m_Serial = 5, m_SrcObjID = 7, m_DestGUID = TargetGuid };
            Assert.Equal(746, invite.GetPackId());
            // 0x85 is 5 as a plain varint and 0x8E is 7 zigzagged (14); the GUID follows in
            // BitConverter order.
            Assert.Equal(Cat(Bytes(29, 0x85, 0x8E, 0), BitConverter.GetBytes(TargetGuid)), invite.GetPackContent());

            CGBangPaiOnyKeyApply apply = new CGBangPaiOnyKeyApply { mGuildID = 82 };
            Assert.Equal(2019, apply.GetPackId());
            // Guild id 82 is written as a two-byte little-endian short.
            Assert.Equal(Bytes(82, 0), apply.GetPackContent());
        }

        [Fact]
        public void Job10_ActOnAnotherPlayer()
        {
            byte[] guid = BitConverter.GetBytes(TargetGuid);
            CGRelation emote = new CGRelation(TargetGuid, 9);
            Assert.Equal(333, emote.GetPackId());
            // The two-argument constructor gives type 3 and a trailing 5 after the zone bytes 9,
            // 0.
            Assert.Equal(Cat(Bytes(3, 0x80), guid, Bytes(9, 0, 5)), emote.GetPackContent());

            CGRelation addFriend = new CGRelation(TargetGuid, 9, 4) { mTargetName = "mage" };
            byte[] body = addFriend.GetPackContent();
            // Type 4 appends the name, its zero, and 12, 0; CGRelation_AddFriend must produce
            // exactly these bytes.
            Assert.Equal(Cat(Bytes(4, 0x80), guid, Bytes(9, 0, 5), "mage", Bytes(0, 12, 0)), body);
            CGRelation_AddFriend friend = new CGRelation_AddFriend { mTargetGuid = TargetGuid, mTargetZoneWorldID = 9, mTargetName = "mage" };
            Assert.Equal(333, friend.GetPackId());
            Assert.Equal(body, friend.GetPackContent());

            // Type 9 leaves out the trailing 5.
            Assert.Equal(Cat(Bytes(9, 0x80), guid, Bytes(9, 0)), new CGRelation(TargetGuid, 9, 9).GetPackContent());
        }

        [Fact]
        public void Job11_AskAboutAPlayer()
        {
            // IntConvertBytes writes a plain varint, so the older packets get 300 * 2 = 600, the
            // zigzag form of 300, to match m_ObjID = 300 on the newer ones.
            byte[] objId = new GuildGetList().IntConvertBytes(300 * 2);
            AskPlayerInfo info = new AskPlayerInfo(objId.Length) { ObjId = objId };
            info.WriteStream();
            CGCharAskBaseAttrib attrib = new CGCharAskBaseAttrib { m_ObjID = 300 };
            Assert.Equal(info.get_PacketID(), attrib.GetPackId());
            Assert.Equal(Body(info), attrib.GetPackContent());

            AskPlayerPatInfo patInfo = new AskPlayerPatInfo(objId.Length) { ObjId = objId };
            patInfo.WriteStream();
            CGCharAskImpactList impacts = new CGCharAskImpactList { m_ObjID = 300 };
            Assert.Equal(patInfo.get_PacketID(), impacts.GetPackId());
            Assert.Equal(Body(patInfo), impacts.GetPackContent());
        }

        [Fact]
        public void Job12_KeepTheSessionAliveAndQuit()
        {
            CGHeartBeat beat = new CGHeartBeat(0x0102);
            Assert.Equal(1416, beat.GetPackId());
            // 0x0102 goes out low byte first as 2, 1.
            Assert.Equal(Bytes(2, 1), beat.GetPackContent());

            CGAskQuit quit = new CGAskQuit { Key = 300 };
            Assert.Equal(633, quit.GetPackId());
            // Key 300 is a plain varint here, 0x2C 0x82, not the zigzag 0x58 0x84.
            Assert.Equal(Bytes(0x2C, 0x82), quit.GetPackContent());
        }
    }
}
