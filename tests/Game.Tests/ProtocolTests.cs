/*
 * Checks that MyProtobufSerializer writes messages in the protobuf wire format and reads them
 * back. Bytes encodes a message into a fresh MemoryStream and RoundTrip decodes those bytes as the
 * requested type, so every round-trip test passes through both directions of the one shared
 * serializer. The byte-level tests fix the exact encoding: a field header followed by a varint,
 * nothing written for an empty QueryFriendListReq, QueryPlayerInfoReq's accountID kept even at
 * zero, and unknown fields skipped on read.
 */
using System.IO;
using com.weldanix.corgi.protocol;
using Xunit;

namespace Game.Tests;

public class ProtocolTests
{
    // Used as 002's MySerializer uses it: Serialize(stream, instance), Deserialize(stream, null, type).
    private static readonly MyProtobufSerializer serializer = new MyProtobufSerializer();

    /// <summary>
    /// ToArray copies the stream's whole contents whatever its position, so the stream needs no
    /// rewind after Serialize.
    /// </summary>
    private static byte[] Bytes(object msg)
    {
        var stream = new MemoryStream();
        serializer.Serialize(stream, msg);
        return stream.ToArray();
    }

    /// <summary>
    /// The new stream starts at position 0, so Deserialize reads the message from its first byte;
    /// the cast relies on typeof(T) naming the same type.
    /// </summary>
    private static T RoundTrip<T>(T msg)
    {
        return (T)serializer.Deserialize(new MemoryStream(Bytes(msg)), null, typeof(T));
    }

    [Fact]
    public void LoginReq_RoundTripsEqual()
    {
        // qq is negative, so the trip must also carry a negative int, and qqPriviledge gets one
        // entry so its list is not empty on the wire.
        var req = new LoginReq { callback = 7, loginType = 2, version = 105, UDID = "dev-1", name = "alice", password = "secret", qq = -3, device = 1 };
        req.qqPriviledge.Add(4);

        var back = RoundTrip(req);

        Assert.Equal(7, back.callback);
        Assert.Equal(2, back.loginType);
        Assert.Equal(105, back.version);
        Assert.Equal("dev-1", back.UDID);
        Assert.Equal("alice", back.name);
        Assert.Equal("secret", back.password);
        Assert.Equal(-3, back.qq);
        Assert.Equal(1, back.device);
        Assert.Equal(new[] { 4 }, back.qqPriviledge);
    }

    [Fact]
    public void QueryFriendListRes_WithFriends_RoundTrips()
    {
        var res = new QueryFriendListRes { callback = 3, result = 0, type = 1 };
        // The first friend has no friendUnit and the second has one, so nested messages are
        // checked both present and absent.
        res.friend.Add(new Friend { friendType = 1, socialUnit = new SocialUnit { gameAccountID = 11, kodName = "bob", battlePower = 900 } });
        res.friend.Add(new Friend { friendType = 2, socialUnit = new SocialUnit { gameAccountID = 12, kodName = "carol" }, friendUnit = new FriendUnit { isSeekSaveHelp = true } });

        var back = RoundTrip(res);

        Assert.Equal(3, back.callback);
        Assert.Equal(1, back.type);
        Assert.Equal(2, back.friend.Count);
        Assert.Equal("bob", back.friend[0].socialUnit.kodName);
        Assert.Equal(900, back.friend[0].socialUnit.battlePower);
        Assert.Equal(12, back.friend[1].socialUnit.gameAccountID);
        Assert.True(back.friend[1].friendUnit.isSeekSaveHelp);
        // requestedFriend was never filled, so it must decode empty and must not pick up the
        // friend entries.
        Assert.Empty(back.requestedFriend);
    }

    [Fact]
    public void IntField_IsWrittenAsHeaderAndVarint()
    {
        // Field 1, wire type Variant -> header 0x08; 150 -> varint 0x96 0x01.
        Assert.Equal(new byte[] { 0x08, 0x96, 0x01 }, Bytes(new QueryFriendListReq { callback = 150 }));
    }

    [Fact]
    public void ZeroFields_AreLeftOut()
    {
        // With callback left at 0 nothing is written, so the encoding is zero bytes long.
        Assert.Empty(Bytes(new QueryFriendListReq()));
    }

    [Fact]
    public void RequiredField_IsWrittenEvenWhenZero()
    {
        // Header 0x08 for field 1, then the varint byte 0x00: unlike callback above, accountID is
        // written even at zero.
        Assert.Equal(new byte[] { 0x08, 0x00 }, Bytes(new QueryPlayerInfoReq { accountID = 0 }));
    }

    [Fact]
    public void Guild_WithMembers_RoundTrips()
    {
        // bossHP is negative to check that sign survives inside a message that also holds a list
        // of nested members.
        var guild = new Guild { guildID = 5, name = "north", bossHP = -40 };
        guild.members.Add(new GuildUnit { authorityID = 1, totalContribution = 300, miniSocialUnit = new MiniSocialUnit { gameAccountID = 21 } });

        var back = RoundTrip(guild);

        Assert.Equal(5, back.guildID);
        Assert.Equal("north", back.name);
        Assert.Equal(-40, back.bossHP);
        Assert.Equal(300, back.members[0].totalContribution);
        Assert.Equal(21, back.members[0].miniSocialUnit.gameAccountID);
    }

    [Fact]
    public void UnknownField_IsSkipped()
    {
        // Field 9 (unknown to ChatRes) then field 2 = 4.
        var back = (ChatRes)serializer.Deserialize(new MemoryStream(new byte[] { 0x48, 0x01, 0x10, 0x04 }), null, typeof(ChatRes));
        // The reader must step over field 9's value byte and still read the field 2 that follows
        // it.
        Assert.Equal(4, back.result);
    }
}
