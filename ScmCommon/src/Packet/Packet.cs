/*
 * Defines the message types exchanged with the game server. Each message is a PacketBase subclass
 * whose Code comes from EventCode for server notifications or RequestCode for client requests.
 * Each property carries a PacketParameter attribute that gives its byte key and whether it is
 * optional. The parameterless constructor is used to build a message for sending. The constructor
 * taking a Dictionary<byte, object> hands received data to PacketBase. Some properties keep a raw
 * wire value (an underscore-named byte, Int16 or Int16 array) behind a typed view, and lists of
 * sub-records travel as arrays of nested dictionaries.
 */
using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using Scm.Common.Packet;
using System;
using System.Collections.Generic;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
    /// <summary>
    /// Reward notification carrying experience, gold, energy and coin totals, plus one nested
    /// parameter dictionary per rewarded character.
    /// </summary>
    public class RewardEvent : PacketBase
    {
        /// <summary>
        /// The Code override is what ties each class to its message id. Every class below follows
        /// the same pattern, so two classes returning the same code would be indistinguishable to
        /// whatever dispatches on it.
        /// </summary>
        public override byte Code
        {
            get { return (byte)EventCode.Reward; }
        }
        private Int32 mExp;
        [PacketParameter(Code = (byte)ParameterCode.Exp, IsOptional = false)]
        public Int32 Exp { get { return mExp; } set { mExp = value; } }
        private Int32 mGold;
        [PacketParameter(Code = (byte)131, IsOptional = false)]
        public Int32 Gold { get { return mGold; } set { mGold = value; } }
        private Int32 mEnergy;
        /// <summary>
        /// PacketParameterAttribute and PacketParameter name the same attribute, because C# lets
        /// the Attribute suffix be dropped. The mixed spellings in this file make no difference.
        /// </summary>
        [PacketParameterAttribute(Code = (byte)120, IsOptional = false)]
        public Int32 Energy { get { return mEnergy; } set { mEnergy = value; } }
        private Int32 mCoin;
        [PacketParameterAttribute(Code = (byte)191, IsOptional = false)]
        public Int32 Coin { get { return mCoin; } set { mCoin = value; } }
        /// <summary>
        /// Holds the character list in wire form, one dictionary per character. Use SetCharacters
        /// and GetCharacters rather than filling it directly, so that each entry matches what
        /// RewardCharacterParameter produces and reads.
        /// </summary>
        private Dictionary<byte, object>[] mParameters;
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get { return mParameters; } set { mParameters = value; } }
        public RewardEvent() { }
        public RewardEvent(Dictionary<byte, object> parameters) : base(parameters) { }
        /// <summary>
        /// Replaces any previous list rather than appending to it. The array is sized to list.Count
        /// and keeps the input order, so an empty list gives a zero-length array, and a null list
        /// throws before Parameters changes.
        /// </summary>
        public void SetCharacters(IList<RewardCharacterParameter> list)
        {
            Parameters = new Dictionary<byte, object>[list.Count];
            for( int i=0; i<list.Count; ++i ) {
                // Each character is flattened by its own GetPacket. This event only stores the
                // resulting dictionaries and never inspects them.
                Parameters[i] = list[i].GetPacket();
            }
        }
        /// <summary>
        /// Rebuilds one RewardCharacterParameter per stored dictionary, in the same order. For
        /// example, three dictionaries give a three-element array whose index 0 wraps
        /// Parameters[0].
        /// </summary>
        public RewardCharacterParameter[] GetCharacters()
        {
            // A packet that has no character collection yields an empty array rather than null, so
            // callers can loop over the result without a null check.
            if( Parameters == null ) {
                return new RewardCharacterParameter[0];
            }
            RewardCharacterParameter[] list = new RewardCharacterParameter[Parameters.Length];
            for( int i=0; i<Parameters.Length; ++i ) {
                list[i] = new RewardCharacterParameter(Parameters[i]);
            }
            return list;
        }
    }
    /// <summary>
    /// Reports a percentage for one team's side gauge, keyed by the team it applies to.
    /// </summary>
    public class SideGaugePercentEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.SideGaugePercent; }
        }
        private byte mTeamType;
        [PacketParameter(Code = (byte)ParameterCode.TeamType, IsOptional = false)]
        public byte _teamType { get { return mTeamType; } set { mTeamType = value; } }
        /// <summary>
        /// Casting in either direction does no range check. A received byte with no matching
        /// TeamType member comes back as an unnamed enum value instead of failing.
        /// </summary>
        public TeamType TeamType { get { return (TeamType)(_teamType); } set { _teamType = (byte)value; } }
        private Int32 mPercent;
        [PacketParameter(Code = (byte)195, IsOptional = false)]
        public Int32 Percent { get { return mPercent; } set { mPercent = value; } }
        public SideGaugePercentEvent() { }
    }
    
    // This shows skill-gauge. 
    public class SkillGaugeEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.SkillGauge; }
        }
        private Int32 mGaugeValue;
        /// <summary>
        /// The gauge value is sent as a plain Int32 with no scaling, so any range rules belong to
        /// the code that produces or displays it.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.SkillGauge, IsOptional = false)]
        public Int32 GaugeValue { get { return mGaugeValue; } set { mGaugeValue = value; } }
        public SkillGaugeEvent() { }
        public SkillGaugeEvent(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // Notification of changes in status of the player (e.g. gold or coin change).
    public class StatusChangedEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.StatusChanged; }
        }
        private Int32 mGold;
        [PacketParameterAttribute(Code = (byte)131, IsOptional = false)]
        public Int32 Gold { get { return mGold; } set { mGold = value; } }
        private Int32 mCoin;
        [PacketParameterAttribute(Code = (byte)15, IsOptional = false)]
        public Int32 Coin { get { return mCoin; } set { mCoin = value; } }
        private Int32 mEnergy;
        [PacketParameterAttribute(Code = (byte)120, IsOptional = false)]
        public Int32 Energy { get { return mEnergy; } set { mEnergy = value; } }
        public StatusChangedEvent() { }
        public StatusChangedEvent(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // This event is notification when a party has beeen invited. 
    public class TeamInviteEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.TeamInvite; }
        }
        private String mPlayerName;
        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public String PlayerName { get { return mPlayerName; } set { mPlayerName = value; } }
        private Int64 mPlayerId;
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int64 PlayerId { get { return mPlayerId; } set { mPlayerId = value; } }
        private Int32 mCharacterId;
        [PacketParameter(Code = (byte)181, IsOptional = false)]
        public Int32 CharacterId { get { return mCharacterId; } set { mCharacterId = value; } }
        private Int32 mSkinId;
        /// <summary>
        /// SkinId is the one optional field in this invite. A receiver that finds it absent is left
        /// with whatever PacketBase assigns, which is 0 if the field is never set.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.SkinId, IsOptional = true)]
        public Int32 SkinId { get { return mSkinId; } set { mSkinId = value; } }
        private Int64 mTeamId;
        [PacketParameter(Code = (byte)94, IsOptional = false)]
        public Int64 TeamId { get { return mTeamId; } set { mTeamId = value; } }
        public TeamInviteEvent() { }
        public TeamInviteEvent(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class TeamMemberEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.TeamMember; }
        }
        /// <summary>
        /// The named event values start at 1. A default, never-set byte of 0 therefore matches no
        /// member and can be told apart from a real event.
        /// </summary>
        public enum EventType : byte
        {
            Reject = 1,
            Join = 2,
            Exit = 3,
            Remove = 4,
            Dismiss = 5,
            Login = 6,
            Logout = 7
        }
        private byte mEventType;
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _event { get { return mEventType; } set { mEventType = value; } }
        /// <summary>
        /// Like the other enum views, this casts the stored byte without validation. Setting Event
        /// writes straight through to _event.
        /// </summary>
        public EventType Event { get { return (EventType)(_event); } set { _event = (byte)value; } }
        private Dictionary<byte, object>[] mParameters;
        /// <summary>
        /// Optional because only some member events carry player details. When present it is meant
        /// to hold exactly one dictionary, which SetPlayerParameter writes and GetPlayerParameter
        /// reads.
        /// </summary>
        [PacketParameter(Code = (byte)127, IsOptional = true)]
        public Dictionary<byte, object>[] Parameters { get { return mParameters; } set { mParameters = value; } }
        private Int32 mOldVersion;
        /// <summary>
        /// OldVersion and Version are both required. A receiver can compare them with its own copy
        /// to judge whether it saw the change before this one; the second constructor is the usual
        /// way to fill both.
        /// </summary>
        [PacketParameter(Code = (byte)9, IsOptional = false)]
        public Int32 OldVersion { get { return mOldVersion; } set { mOldVersion = value; } }
        private Int32 mVersion;
        [PacketParameter(Code = (byte)14, IsOptional = false)]
        public Int32 Version { get { return mVersion; } set { mVersion = value; } }
        public TeamMemberEvent() { }
        public TeamMemberEvent(int oldVersion, int version) { OldVersion = oldVersion; Version = version; }
        public TeamMemberEvent(Dictionary<byte, object> parameters) : base(parameters) { }
        /// <summary>
        /// Wraps one member record in a one-element array. Any exception is passed to
        /// SetErrorMessage instead of propagating, so callers must check the error state rather
        /// than rely on a throw.
        /// </summary>
        public void SetPlayerParameter(GroupMemberParameter param)
        {
            try
            {
                // The array is allocated before GetPacket runs. If param is null or GetPacket
                // throws, Parameters stays as a one-element array whose only entry is null.
                Parameters = new Dictionary<byte, object>[1];
                Parameters[0] = param.GetPacket();
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
        }
        /// <summary>
        /// Returns null when the collection is missing or empty, or when GroupMemberParameter
        /// cannot be built from it. The exception text is recorded through SetErrorMessage.
        /// </summary>
        public GroupMemberParameter GetPlayerParameter()
        {
            GroupMemberParameter param = null;
            try
            {
                // Only the first entry is read. Any further dictionaries in Parameters are
                // ignored.
                param = new GroupMemberParameter(Parameters[0]);
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
            return param;
        }
    }
    
    /// <summary>
    /// Request to redeem a gift code. The code string is sent exactly as given, and this class does
    /// no trimming or format checking.
    /// </summary>
    public class GiftPackageReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.GiftPackage; }
        }
        private String mGiftCode;
        [PacketParameter(Code = (byte)136, IsOptional = false)]
        public String GiftCode { get { return mGiftCode; } set { mGiftCode = value; } }
        public GiftPackageReq() { }
        public GiftPackageReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    /// <summary>
    /// Requests with no parameter properties, like this one, send only their Code. The dictionary
    /// constructor exists so a received copy can still be wrapped.
    /// </summary>
    public class LoginBonusRewardReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.LoginBonusReward; }
        }
        public LoginBonusRewardReq() { }
        public LoginBonusRewardReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class BattleHistoryDetailReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.BattleHistoryDetail; }
        }
        private Int64 mBattleID;
        /// <summary>
        /// The battle id is an Int64 under literal key 70. It is expected to be an id the client
        /// received earlier, such as from a BattleHistoryReq reply.
        /// </summary>
        [PacketParameterAttribute(Code=(byte)70, IsOptional=false)]
        public Int64 BattleID { get { return mBattleID; } set { mBattleID = value; } }
        public BattleHistoryDetailReq() { }
        public BattleHistoryDetailReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class BattleHistoryReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.BattleHistory; }
        }
        public BattleHistoryReq() { }
        public BattleHistoryReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    /// <summary>
    /// Movement confirmation. The position travels as three Int16 values and is exposed to callers
    /// as floats through Position.
    /// </summary>
    public class ConfirmMoveReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.ConfirmMove; }
        }
        private Int16[] mPosition;
        [PacketParameter(Code = (byte)ParameterCode.DestPos, IsOptional = false)]
        public Int16[] _position { get { return mPosition; } set { mPosition = value; } }
        /// <summary>
        /// The getter and setter both go through Utility conversions, so a float written and then
        /// read back may not equal the original once it has been stored as Int16.
        /// </summary>
        public float[] Position
        {
            get
            {
                // Refills the shared floatPosition buffer from _position on every read, then
                // returns that same array. A reference kept from an earlier read changes on the
                // next read.
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set
            {
                // The setter writes into the existing _position array instead of replacing it. The
                // array must already exist, which is why the parameterless constructor allocates
                // three shorts.
                Utility.SetFloatToRoundShort(_position, value);
            }
        }
        private bool mCollision;
        [PacketParameter(Code = (byte)119, IsOptional = false)]
        public bool Collision { get { return mCollision; } set { mCollision = value; } }
        /// <summary>
        /// One reusable three-float buffer per instance, so reading Position does not allocate.
        /// </summary>
        private float[] floatPosition = new float[3];
        /// <summary>
        /// Sizes _position to three entries so Position can be set on a freshly built request
        /// before sending.
        /// </summary>
        public ConfirmMoveReq() { 
            this._position = new short[3];
        }
        public ConfirmMoveReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    /// <summary>
    /// Friend-list request with a command number and a target player id. The Set*Parameter helpers
    /// fill both fields together so the pair stays consistent.
    /// </summary>
    public class FriendReq : PacketBase
    {
        /// <summary>
        /// Command values sent in the Type parameter. Command is a plain Int32, so any number
        /// outside these constants is sent unchanged.
        /// </summary>
        public const int COMMAND_ADD_FRIEND = 0;
        public const int COMMAND_GET_REQUEST_LIST = 1;
        public const int COMMAND_GET_FRIEND_LIST = 2;
        public const int COMMAND_ACCEPT_REQUEST = 3;
        public const int COMMAND_REJECT_REQUEST = 4;
        public const int COMMAND_DEL_FRIEND = 5;
        public const int COMMAND_IGNORE_REQUEST = 6;
        public override byte Code
        {
            get { return (byte)RequestCode.FriendReq; }
        }
        private Int32 mCommand;
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public Int32 Command { get { return mCommand; } set { mCommand = value; } }
        private Int64 mTargetID;
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int64 TargetID { get { return mTargetID; } set { mTargetID = value; } }
        public FriendReq() { }
        public FriendReq(Dictionary<byte, object> parameters) : base(parameters) { }
        /// <summary>
        /// Each helper overwrites both Command and TargetID, so when several are called on one
        /// instance the last call decides what is sent.
        /// </summary>
        public void SetAddFriendParameter(long friendId)
        {
            this.Command = COMMAND_ADD_FRIEND;
            this.TargetID = friendId;
        }
        public void SetGetRequestListParameter()
        {
            // The list queries have no target, so TargetID is set to 0 explicitly; the field is
            // still required on the wire.
            this.Command = COMMAND_GET_REQUEST_LIST;
            this.TargetID = 0;
        }
        public void SetGetFriendListParameter()
        {
            this.Command = COMMAND_GET_FRIEND_LIST;
            this.TargetID = 0;
        }
        public void SetAcceptParameter(long id)
        {
            this.Command = COMMAND_ACCEPT_REQUEST;
            this.TargetID = id;
        }
        public void SetRejectParameter(long id)
        {
            this.Command = COMMAND_REJECT_REQUEST;
            this.TargetID = id;
        }
        public void SetDeleteFriendParameter(long friendId)
        {
            this.Command = COMMAND_DEL_FRIEND;
            this.TargetID = friendId;
        }
        public void SetIgnoreParameter(long id)
        {
            this.Command = COMMAND_IGNORE_REQUEST;
            this.TargetID = id;
        }
    }
    
    public class SearchPlayerReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.SearchPlayer; }
        }
        private String mPlayerName;
        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public String PlayerName { get { return mPlayerName; } set { mPlayerName = value; } }
        public SearchPlayerReq() { }
        public SearchPlayerReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // DungeonList
    // There are no specific parameters required for request. 
    public class DungeonListReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.DungeonList; }
        }
        public DungeonListReq() { }
        public DungeonListReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    /// <summary>
    /// Reports whether a motion has finished, together with the position and facing at that moment.
    /// The position uses the same Int16 packing and shared float buffer as ConfirmMoveReq.
    /// </summary>
    public class MotionStatusReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.MotionStatus; }
        }
        private bool mFinished;
        [PacketParameter(Code = (byte)118, IsOptional = false)]
        public bool Finished { get { return mFinished; } set { mFinished = value; } }
        private Int16[] mPosition;
        [PacketParameter(Code = (byte)ParameterCode.DestPos, IsOptional = false)]
        public Int16[] _position { get { return mPosition; } set { mPosition = value; } }
        public float[] Position
        {
            get
            {
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set
            {
                Utility.SetFloatToRoundShort(_position, value);
            }
        }
        private Int16 mRotation;
        [PacketParameter(Code = (byte)ParameterCode.Direction, IsOptional = false)]
        public Int16 _rotation { get { return mRotation; } set { mRotation = value; } }
        /// <summary>
        /// Rotation has no cached buffer. Every read converts _rotation with Utility.ToDeployFloat,
        /// and every write stores the result of Utility.ToRoundShort.
        /// </summary>
        public float Rotation { get { return Utility.ToDeployFloat(_rotation); } set { _rotation = Utility.ToRoundShort(value); } }
        private float[] floatPosition = new float[3];
        public MotionStatusReq() { 
            // Allocates the three-entry position array needed before the Position setter can write
            // into it.
            this._position = new short[3];
        }
        public MotionStatusReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class PlayerMiscInfoReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.PlayerMiscInfo; }
        }
        private Int64 mPlayerId;
        [PacketParameter(Code = (byte)137, IsOptional = false)]
        public Int64 PlayerId { get { return mPlayerId; } set { mPlayerId = value; } }
        private Int32 mSerial;
        /// <summary>
        /// Serial is optional, so a request can carry only the player id. Key 137 is used for the
        /// id here, not ParameterCode.Id.
        /// </summary>
        [PacketParameter(Code = (byte)197, IsOptional = true)]
        public Int32 Serial { get { return mSerial; } set { mSerial = value; } }
        public PlayerMiscInfoReq() { }
        public PlayerMiscInfoReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class ShareRewardReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.ShareReward; }
        }
        public ShareRewardReq() { }
        public ShareRewardReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class ObtainedCharacterAvatarAllReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.ObtainedAllCharacterAvatar; }
        }
        private Int32[] mAvatarIds;
        /// <summary>
        /// The avatar ids go under the same Collection key that RewardEvent uses for its dictionary
        /// array. What that key holds depends on the message code, so a reader must know which
        /// class it is decoding.
        /// </summary>
        [PacketParameterAttribute(Code=(byte)ParameterCode.Collection, IsOptional=false)]
        public Int32[] AvatarIds { get { return mAvatarIds; } set { mAvatarIds = value; } }
        public ObtainedCharacterAvatarAllReq() { }
        public ObtainedCharacterAvatarAllReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // Get all the CharacterMasterData wallpaper data. 
    public class GetCharacterWallpaperAllReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.GetCharacterWallpaperAll; }
        }
        /// <summary>
        /// The wallpaper, avatar, replay-voice and story requests each send a single Int64
        /// character uuid under literal key 148 and differ only in Code.
        /// </summary>
        private Int64 mCharacterUuid;
        [PacketParameterAttribute(Code=(byte)148, IsOptional=false)]
        public Int64 CharacterUuid { get { return mCharacterUuid; } set { mCharacterUuid = value; } }
        public GetCharacterWallpaperAllReq() { }
        public GetCharacterWallpaperAllReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // Get all the "CharacterMasterData/Avatar" data. 
    public class GetCharacterAvatarAllReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.GetCharacterAvatarAll; }
        }
        private Int64 mCharacterUuid;
        [PacketParameterAttribute(Code=(byte)148, IsOptional=false)]
        public Int64 CharacterUuid { get { return mCharacterUuid; } set { mCharacterUuid = value; } }
        public GetCharacterAvatarAllReq() { }
        public GetCharacterAvatarAllReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    public class GetCharacterReplayVoiceAllReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.GetCharacterReplayVoiceAll; }
        }
        private Int64 mCharacterUuid;
        [PacketParameterAttribute(Code=(byte)148, IsOptional=false)]
        public Int64 CharacterUuid { get { return mCharacterUuid; } set { mCharacterUuid = value; } }
        public GetCharacterReplayVoiceAllReq() { }
        public GetCharacterReplayVoiceAllReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // Get all the story data of CharacterMasterData. 
    public class GetCharacterStoryAllReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.GetCharacterStoryAll; }
        }
        private Int64 mCharacterUuid;
        [PacketParameterAttribute(Code=(byte)148, IsOptional=false)]
        public Int64 CharacterUuid { get { return mCharacterUuid; } set { mCharacterUuid = value; } }
        public GetCharacterStoryAllReq() { }
        public GetCharacterStoryAllReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // To update the guide step of the player. 
    public class SetGuideReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.SetGuideStep; }
        }
        private Int32 mStep;
        /// <summary>
        /// The guide step is sent under ParameterCode.Number as a plain Int32. Nothing here checks
        /// it against the step returned by GetGuideReq.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public Int32 Step { get { return mStep; } set { mStep = value; } }
        public SetGuideReq() { }
        public SetGuideReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // To retrieve guide step of the player. 
    public class GetGuideReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.GetGuideStep; }
        }
        public GetGuideReq() { }
        public GetGuideReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    // Update the avatar used for the character of the user. 
    public class SetCurrentAvatarReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.SetCurrentAvatar; }
        }
        private Int64 mCharacterUuid;
        /// <summary>
        /// Unlike the Get*AllReq classes, this request sends the character uuid under
        /// ParameterCode.Id rather than key 148.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int64 CharacterUuid { get { return mCharacterUuid; } set { mCharacterUuid = value; } }
        private Int32 mAvatarId;
        [PacketParameter(Code = (byte)199, IsOptional = false)]
        public Int32 AvatarId { get { return mAvatarId; } set { mAvatarId = value; } }
        public SetCurrentAvatarReq() { }
        public SetCurrentAvatarReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    /// <summary>
    /// Envelope that carries another request's code and parameter dictionary inside it, together
    /// with an in-field id. ActualPacket is stored as a reference and passed through without being
    /// checked against ActualCode.
    /// </summary>
    public class ProxyReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.ProxyReq; }
        }
        private byte mActualCode;
        [PacketParameter(Code = (byte)16, IsOptional = false)]
        public byte ActualCode { get { return mActualCode; } set { mActualCode = value; } }
        private Int32 mInFieldId;
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public Int32 InFieldId { get { return mInFieldId; } set { mInFieldId = value; } }
        private Dictionary<byte, object> mActualPacket;
        [PacketParameter(Code = (byte)179, IsOptional = false)]
        public Dictionary<byte, object> ActualPacket { get { return mActualPacket; } set { mActualPacket = value; } }
        public ProxyReq() { }
        public ProxyReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
    
    /// <summary>
    /// Quest request with a command number, plus an optional category and quest id.
    /// </summary>
    public class QuestReq : PacketBase
    {
        public const int COMMAND_LIST = 0;
        public const int COMMAND_CONFIRM = 1;
        public override byte Code
        {
            get { return (byte)RequestCode.Quest; }
        }
        private byte mQuestCategory;
        /// <summary>
        /// The category is optional on the wire, so a request built without setting it leaves the
        /// raw byte at 0.
        /// </summary>
        [PacketParameter(Code = (byte)178, IsOptional = true)]
        public byte _questCategory { get { return mQuestCategory; } set { mQuestCategory = value; } }
        public QuestCategory QuestCategory { get { return (QuestCategory)(_questCategory); } set { _questCategory = (byte)value; } }
        private Int32 mCommand;
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public Int32 Command { get { return mCommand; } set { mCommand = value; } }
        private Int32 mQuestId;
        /// <summary>
        /// QuestId is also optional. A receiver cannot tell an unset id from an explicit 0, since
        /// both are left as 0 here.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = true)]
        public Int32 QuestId { get { return mQuestId; } set { mQuestId = value; } }
        public QuestReq() { }
        public QuestReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
