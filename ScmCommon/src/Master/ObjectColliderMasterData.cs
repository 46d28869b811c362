/*
 * Parses one row of the object collider table into an id, the id of the object it belongs to, a
 * collider type and two float values. Every field is set once in the constructor and read through
 * getters. Short or badly formatted rows are re-thrown with the row's first column.
 */
using System;
using Scm.Common.GameParameter;


namespace Scm.Common.Master
{
    public class ObjectColliderMasterData : IScmMasterData
	{
		// フィールド
		#region Private Field

        private readonly int id;
        private readonly int objectId;
        private readonly ColliderType colliderType;
        private readonly float x;
        private readonly float y;

		#endregion
		
		// プロパティ
		#region Public Property

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// オブジェクトデータ(マスタデータ)のId
        /// </summary>
        public int ObjectID { get { return objectId; } }

        /// <summary>
        /// 形状
        /// </summary>
        public ColliderType ColliderType { get { return colliderType; } }

        /// <summary>
        /// Xサイズ
        /// </summary>
        public float X { get { return x; } }

        /// <summary>
        /// Y座標
        /// </summary>
        public float Y { get { return y; } }

        #endregion

		// メソッド
		#region Constructor

		/// <summary>
		/// 配列から値を取り出して、ユーザーデータインスタンスを生成
		/// </summary>
		/// <param name="masterData"></param>
		public ObjectColliderMasterData(string[] masterData)
		{
            try
			{
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.objectId = Utility.TryParseInt(masterData[(int)Column.ObjectId], 0);
                // The collider type is parsed with TryParseByte and then cast. Any byte value
                // becomes a ColliderType, including values with no member.
                this.colliderType = (ColliderType)Utility.TryParseByte(masterData[(int)Column.ColliderType], 0);
                // X and Y are stored as parsed floats with no range check.
                this.x = Utility.TryParseFloat(masterData[(int)Column.X], 0);
                this.y = Utility.TryParseFloat(masterData[(int)Column.Y], 0);
          }
      	catch (IndexOutOfRangeException iore)
      	{
          	// The guard keeps the message from reading index 0 of an empty row and throwing inside
          	// this catch.
          	if (0 < masterData.Length)
          	{
            	throw new IndexOutOfRangeException(" ObjectColliderMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
          	}
          	else
          	{
            	throw new IndexOutOfRangeException(" ObjectColliderMasterData:Num Of Column Error Empty", iore);
          	}
      	}
      	catch (FormatException fe)
      	{
          	if (0 < masterData.Length)
          	{
            	throw new FormatException(" ObjectColliderMasterData : " + masterData[(int)Column.Id], fe);
          	}
          	else
          	{
            	throw new FormatException(" ObjectColliderMasterData : Empty", fe);
          	}
      	}
        }

		#endregion
		
        /// <summary>
        /// Five columns, from Id at 0 to Y at 4; a four-entry row fails when Y is read.
        /// </summary>
        private enum Column : byte
        { 
            Id = 0,
            ObjectId,
            ColliderType,
            X,
            Y,
        }
	}
}
