/*
 * Parses one row of skill-bullet master data, 39 text cells, into an immutable record of the
 * bullet's type, timing, motion, collision, effect files, sounds, hit reactions and scripts. Each
 * field reads the cell at its Column position. Numbers go through the Utility parse helpers with a
 * per-field second argument: mostly 0, but Normal for the bullet type, Enemy for the attack type
 * and 100 for the collision ratio. The constructor ends by fetching the referenced blow pattern
 * from the SkillBlowPatternMaster singleton, so that table must be loaded first. The two Compile
 * methods pass the stored script text to a delegate the caller supplies.
 */
using System;

namespace Scm.Common.Master
{
    /// <summary>
    /// スキル バレットマスタ格納クラス
    /// </summary>
    public class SkillBulletMasterData : IScmMasterData
    {
        /// <summary>
        /// バレットタイプ
        /// </summary>
        public enum BulletType : byte
        {
            /// <summary> 通常 </summary>
            Normal = 1,
            /// <summary> 貫通 </summary>
            Pierce = 2,
            /// <summary> 誕生 </summary>
            Birth = 3,
            /// <summary> 自身を原点に通常 </summary>
            SelfNormal = 4,
            /// <summary> 自身を原点に貫通 </summary>
            SelfPierce = 5,
            /// <summary> 降ってくる通常 </summary>
            FallNormal = 6,
            /// <summary> 降ってくる貫通 </summary>
            FallPierce = 7,
            /// <summary> 壁貫通 </summary>
            WallPierce = 8,
            /// <summary> 味方の一番近いプレイヤー</summary>
            Nearest = 9,
            /// <summary>使用したプレイヤーのまわりに留まります</summary>
            WallAlong = 10,

        }

        /// <summary>
        /// アタックタイプ
        /// </summary>
        public enum AttackType : byte
        {
            /// <summary> なし </summary>
            None = 0,
            /// <summary> 敵のみ </summary>
            Enemy = 1,
            /// <summary> 味方のみ  </summary>
            Friend = 2,
            /// <summary> 全て </summary>
            All = 3,
        }

        /// <summary>
        /// Cell order of the input row, counting up from Id at 0. _not_used_AttributeId still takes
        /// cell 15, so Script reads cell 16; removing that member would shift every later column by
        /// one. VerticalAngle is cell 38, so a row needs at least 39 cells.
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,
            Name,
            Description,
            BulletType,
            Range,
            CollisionStartTimer,
            CollisionEndTimer,
            DestroyTimer,
            Speed,
            Homing,
            CollisionRatio,
            FileAssetPath,
            File,
            AttachNull,
            AttackType,
            _not_used_AttributeId,
            Script,
            CasterScript,
            ShotSeFile,
            PassSeFile,
            BackTime,
            BackDirectionX,
            BackDirectionY,
            BackSpeed,
            BackAccel,
            BackTimeLag,
            LostFileAssetPath,
            LostFile,
            LostSeFile,
            HitFileAssetPath,
            HitFile,
            HitSeFile,
            Falter,
            Down,
            BlowPatternId,
            HitInterval,
            Critical,
            IsVanishable,
			VerticalAngle
        }

        /// <summary>
        /// ID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// Name
        /// </summary>
        private readonly string name;
        public string Name { get { return this.name; } }

        /// <summary>
        /// Description
        /// </summary>
        private readonly string description;
        public string Description { get { return this.description; } }

        /// <summary>
        /// バレットタイプ
        /// </summary>
        private readonly BulletType bulletType;
        public BulletType Type { get { return this.bulletType; } }

        /// <summary>
        /// Range
        /// </summary>
        private readonly byte range;
        /// <summary>
        /// Stored as a byte, so only values from 0 to 255 can be held.
        /// </summary>
        public byte Range { get { return this.range; } }

        /// <summary>
        /// CollisionStartTimer
        /// </summary>
        private readonly float collisionStartTimer;
        public float CollisionStartTimer { get { return this.collisionStartTimer; } }

        /// <summary>
        /// CollisionEndTimer
        /// </summary>
        private readonly float collisionEndTimer;
        public float CollisionEndTimer { get { return this.collisionEndTimer; } }

        /// <summary>
        /// DestroyTimer
        /// </summary>
        private readonly float destroyTimer;
        public float DestroyTimer { get { return this.destroyTimer; } }

        /// <summary>
        /// Speed
        /// </summary>
        private readonly byte speed;
        /// <summary>
        /// Also a byte, parsed with Utility.TryParseByte just like Range.
        /// </summary>
        public byte Speed { get { return this.speed; } }

        /// <summary>
        /// Homing
        /// </summary>
        private readonly int homing;
        public int Homing { get { return this.homing; } }

        /// <summary>
        /// CollisionRatio
        /// </summary>
        private readonly int collisionRatio;
        public int CollisionRatio { get { return this.collisionRatio; } }

        /// <summary>
        /// FileAssetPath
        /// </summary>
        private readonly string fileAssetPath;
        public string FileAssetPath { get { return this.fileAssetPath; } }

        /// <summary>
        /// File
        /// </summary>
        private readonly string file;
        public string File { get { return this.file; } }

        /// <summary>
        /// AttachNull
        /// </summary>
        private readonly string attachNull;
        public string AttachNull { get { return this.attachNull; } }

        /// <summary>
        /// アタックタイプ
        /// </summary>
        private readonly AttackType attackType;
        public AttackType Attacktype { get { return this.attackType; } }

        /// <summary>
        /// バレットオフセットID
        /// </summary>
        protected readonly int bulletOffsetId;
        public int BulletOffsetID { get { return this.bulletOffsetId; } }


        /// <summary>
        /// スクリプトパス
		/// </summary>
        private readonly string hitScript;
		/// <summary>
		/// Filled from the Script column, and handed out by CompileHitScript.
		/// </summary>
		public string HitScript { get { return this.hitScript; } }


        /// <summary>
        /// スクリプトパス
        /// </summary>
        private readonly string casterScript;
        public string CasterScript { get { return this.casterScript; } }

        /// <summary>
        /// ShotSeFile
        /// </summary>
        private readonly string shotSeFile;
        public string ShotSeFile { get { return this.shotSeFile; } }

        /// <summary>
        /// PassSeFile
        /// </summary>
        private readonly string passSeFile;
        public string PassSeFile { get { return this.passSeFile; } }

        /// <summary>
        /// BackTime
        /// </summary>
        private readonly float backTime;
        public float BackTime { get { return this.backTime; } }

        /// <summary>
        /// BackDirectionX
        /// </summary>
        private readonly float backDirectionX;
        public float BackDirectionX { get { return this.backDirectionX; } }


        /// <summary>
        /// BackDirectionY
        /// </summary>
        private readonly float backDirectionY;
        public float BackDirectionY { get { return this.backDirectionY; } }
        public float BackDirection { get { return this.backDirectionY; } }


        /// <summary>
        /// BackSpeed
        /// </summary>
        private readonly float backSpeed;
        public float BackSpeed { get { return this.backSpeed; } }

        /// <summary>
        /// BackAccel
        /// </summary>
        private readonly float backAccel;
        public float BackAccel { get { return this.backAccel; } }

        /// <summary>
        /// BackTimeLag
        /// </summary>
        private readonly float backTimeLag;
        public float BackTimeLag { get { return this.backTimeLag; } }

        /// <summary>
        /// LostFileAssetPath
        /// </summary>
        private readonly string lostFileAssetPath;
        public string LostFileAssetPath { get { return this.lostFileAssetPath; } }

        /// <summary>
        /// LostFile
        /// </summary>
        private readonly string lostFile;
        public string LostFile { get { return this.lostFile; } }


        /// <summary>
        /// LostSeFile
        /// </summary>
        private readonly string lostSeFile;
        public string LostSeFile { get { return this.lostSeFile; } }

        /// <summary>
        /// HitFileAssetPath
        /// </summary>
        private readonly string hitFileAssetPath;
        public string HitFileAssetPath { get { return this.hitFileAssetPath; } }

        /// <summary>
        /// HitFile
        /// </summary>
        private readonly string hitFile;
        public string HitFile { get { return this.hitFile; } }

        /// <summary>
        /// HitSeFile
        /// </summary>
        private readonly string hitSeFile;
        public string HitSeFile { get { return this.hitSeFile; } }

		/// <summary>
		/// Falter
		/// </summary>
		private readonly int falter;
        public int Falter { get { return this.falter; } }

		/// <summary>
		/// Down
		/// </summary>
		private readonly int down;
        public int Down { get { return this.down; } }

		/// <summary>
		/// BlowPatternId
		/// </summary>
		private readonly int blowPatternId;
        public int BlowPatternID { get { return this.blowPatternId; } }

        /// <summary>
        /// HitInterval
        /// </summary>
        private readonly float hitInterval;
        public float HitInterval { get { return this.hitInterval; } }

		/// <summary>
		/// Critical
		/// </summary>
		private readonly int critical;
        public int Critical { get { return this.critical; } }

		/// <summary>
		/// IsVanishable
		/// </summary>
		private readonly bool isVanishable;
        public bool IsVanishable { get { return this.isVanishable; } }

		/// <summary>
		/// VerticalAngle
		/// </summary>
		private readonly int verticalAngle;
        public int VerticalAngle { get { return this.verticalAngle; } }

		/// <summary>
		/// 吹き飛びパターン
		/// </summary>
		private readonly SkillBlowPatternMasterData blowPattern;
        /// <summary>
        /// Resolved once in the constructor from BlowPatternID. The field is readonly, so a blow
        /// pattern loaded after this record is built never reaches it.
        /// </summary>
        public SkillBlowPatternMasterData BlowPattern { get { return this.blowPattern; } }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">マスタデータ</param>
        public SkillBulletMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.description = masterData[(int)Column.Description];
                // The parsed integer is cast to BulletType with no range check, so a number with
                // no named member, such as 0 or 11, is stored as that raw value. The second
                // argument is Normal, which is 1.
                this.bulletType = (BulletType)Utility.TryParseInt(masterData[(int)Column.BulletType], (int)BulletType.Normal);
                // Range and Speed use the byte parser because their fields are bytes.
                this.range = Utility.TryParseByte(masterData[(int)Column.Range], 0);
                this.collisionStartTimer = Utility.TryParseFloat(masterData[(int)Column.CollisionStartTimer], 0);
                this.collisionEndTimer = Utility.TryParseFloat(masterData[(int)Column.CollisionEndTimer], 0);
                this.destroyTimer = Utility.TryParseFloat(masterData[(int)Column.DestroyTimer], 0);
                this.speed = Utility.TryParseByte(masterData[(int)Column.Speed], 0);
                this.homing = Utility.TryParseInt(masterData[(int)Column.Homing], 0);
                // The second argument here is 100, unlike the 0 used for most numeric cells.
                this.collisionRatio = Utility.TryParseInt(masterData[(int)Column.CollisionRatio], 100);
                this.fileAssetPath = masterData[(int)Column.FileAssetPath];
				this.file = masterData [(int)Column.File];
                this.attachNull = masterData[(int)Column.AttachNull];
                // Uses the same unchecked cast as the bullet type, with Enemy (1) as the second
                // argument; the named members span 0 to 3.
                this.attackType = (AttackType)Utility.TryParseInt(masterData[(int)Column.AttackType], (int)AttackType.Enemy);
                // The Script column fills hitScript, which CompileHitScript passes on later.
                this.hitScript = masterData[(int)Column.Script];
                this.casterScript = masterData [(int)Column.CasterScript];
                this.shotSeFile = masterData[(int)Column.ShotSeFile];
                this.passSeFile = masterData [(int)Column.PassSeFile];
				this.backTime = Utility.TryParseFloat(masterData[(int)Column.BackTime],0);
				this.backDirectionX = Utility.TryParseFloat(masterData[(int)Column.BackDirectionX],0);
				this.backDirectionY = Utility.TryParseFloat(masterData[(int)Column.BackDirectionY],0);
                this.backSpeed = Utility.TryParseFloat(masterData[(int)Column.BackSpeed], 0);
                this.backAccel = Utility.TryParseFloat(masterData[(int)Column.BackAccel], 0);
                this.backTimeLag = Utility.TryParseFloat(masterData[(int)Column.BackTimeLag], 0);
				this.lostFileAssetPath = masterData[(int)Column.LostFileAssetPath];
				this.lostFile = masterData[(int)Column.LostFile];
				this.lostSeFile = masterData[(int)Column.LostSeFile];
				this.hitFileAssetPath = masterData[(int)Column.HitFileAssetPath];
				this.hitFile = masterData[(int)Column.HitFile];
				this.hitSeFile = masterData[(int)Column.HitSeFile];
                this.falter = Utility.TryParseInt(masterData[(int)Column.Falter], 0);
                this.down = Utility.TryParseInt(masterData[(int)Column.Down], 0);
                this.blowPatternId = Utility.TryParseInt(masterData[(int)Column.BlowPatternId], 0);
                this.hitInterval = Utility.TryParseFloat(masterData[(int)Column.HitInterval],0);
                this.critical = Utility.TryParseInt(masterData[(int)Column.Critical], 0);
                // True only when the cell parses to exactly 1. Values such as 0, 2 or -1 all give
                // false.
                this.isVanishable = Utility.TryParseInt(masterData[(int)Column.IsVanishable],0)==1;
                this.verticalAngle = Utility.TryParseInt(masterData[(int)Column.VerticalAngle],0);
                // Must stay after the blowPatternId assignment, because BlowPatternID reads that
                // field. The return value is not checked, so a missing id leaves whatever
                // TryGetMasterData assigned to the out field.
                SkillBlowPatternMaster.Instance.TryGetMasterData(BlowPatternID, out this.blowPattern);
            }
            catch (IndexOutOfRangeException indexException)
            {
                // Both catch blocks wrap the original exception as the inner exception and name
                // cell 0, the id, unless the row is empty.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" SkillBulletMasterData:Num Of Column Error " + masterData[0], indexException);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillBulletMasterData:Num Of Column Error Empty", indexException);
                }
            }
            catch (FormatException formaterr)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" SkillBulletMasterData : " + masterData[0], formaterr);
                }
                else
                {
                    throw new FormatException(" SkillBulletMasterData : Empty", formaterr);
                }
            }
        }

		/// <summary>
		/// Gives the caller's delegate this bullet's ID and its hit script text; the class does no
		/// compiling itself. A null compiler raises NullReferenceException at Invoke.
		/// </summary>
		public void CompileHitScript(Action<int,string> compiler)
		{
			compiler.Invoke (this.ID, hitScript);
		}

		/// <summary>
		/// Works the same way as CompileHitScript, but passes the text read from the CasterScript
		/// column.
		/// </summary>
		public void CompileCasterScript(Action<int,string> compiler)
		{
			compiler.Invoke (this.ID, casterScript);
		}
    }
}
