namespace Scm.Common.PacketCode
{
    /// <summary>
    /// リクエストコードリスト
    /// 追加する場合は必ず登録してください。
    /// </summary>
    public enum RequestCode : byte
    {
        #region Admin リクエスト
        
        // メンテナンス(オペレータイベント用)
        AdminCmd = 4,

        // 管理用 
        Admin = 5,

        // GM用... Admin に含めても良い
        GmCommand = 6,

        // 認証リクエスト
        Auth = 7,

        // ログインリクエスト
        Login = 8,

        // ログアウトリクエスト
        Logout = 9,

        // エコーリクエスト
        Echo = 10,

        // チャットリクエスト
        Chat = 11,

        // 以下Front 系割り当て
        #endregion

        #region Mypage リクエスト
        //----------69---------

        // ログインボーナスリクエスト
        LoginBonus = 69,

        // ログインボーナス報酬受取コマンド
        LoginBonusReward = 70,

        #endregion

        #region アチーブメント リクエスト
        
        // アチーブメントメニュー取得リクエスト
        Achievement = 71,
        
        // アチーブメント新着フラグ全消去リクエスト
        SetAchievementNewFlagAll = 72,
        
        // アチーブメント達成処理リクエスト
        CompleteAchievement = 73,
        
        // アチーブメント報酬受け取りリクエスト
        ReceiveAchievementReward = 74,
        
        // アチーブメント報酬一括受取リクエスト
        ReceiveAchievementRewardAll = 75,
        
        #endregion

        #region メールボックス リクエスト
        
        // 運営メールロック状態更新リクエスト
        SetLockAdminMail = 76,
        
        // プレゼントメールロック状態更新リクエスト
        SetLockPresentMail = 77,
        
        // メールボックスメニュー取得リクエスト
        MailBox = 78,

        // 運営メールリクエスト
        AdminMail = 79,
        
        // 運営メール日付別べつ一括新着フラグクリアリクエスト
        SetAdminMailReadFlag = 80,
        
        // 運営メールメール全新着フラグ削除リクエスト
        SetAdminMailReadFlagAll = 81,
        
        // 運営メール日付別べつ一括削除リクエスト
        DeleteAdminMail = 82,
        
        // 運営メールメール全削除リクエスト
        DeleteAdminMailAll = 83,
        
        // プレゼントメールリクエスト
        PresentMail = 84,
        
        // プレゼントメール日付別べつ一括新着フラグクリアリクエスト
        SetPresentMailReadFlag = 85,
        
        // プレゼントメール全新着フラグクリアリクエスト
        SetPresentMailReadFlagAll = 86,
        
        // プレゼントメール日付別べつ一括削除リクエスト
        DeletePresentMail = 87,
        
        // プレゼントメール全削除リクエスト
        DeletePresentMailAll = 88,
        
        // プレゼントメール報酬受け取りリクエスト
        ReceivePresentMailItem = 89,
        
        // プレゼントメール報酬一括受け取リリクエスト
        ReceivePresentMailItemAll = 90,
        
        #endregion

        #region クエスト選択 リクエスト
        // フィールド入場リクエスト
        EnterField = 91,

        // 入場者一覧リクエスト
        Entrant = 92,

        // フィールド退場リクエスト
        ExitField = 93,

        // 入場者取得通知リクエスト
        EntrantAll = 94,

        // ロビー入場リクエスト
        EnterLobby = 95,

        // ロビー退場リクエスト
        ExitLobby = 96,

        // パワーアップリクエスト
        Powerup = 97,

        // パワーアップ計算リクエスト
        PowerupCalc = 98,

        // パワーアップスロット取得リクエスト
        GetPowerupSlot = 99,

        // パワーアップスロット設定リクエスト
        SetPowerupSlot = 100,

        // パワーアップスロット設定計算リクエスト
        SetPowerupSlotCalc = 101,

        // パワーアップスロット開放リクエスト
        AddPowerupSlot = 102,

        // 進化リクエスト
        Evolution = 103,

        // 進化計算リクエスト
        EvolutionCalc = 104,

        // シンクロニゼーション可能リスト
        SynchroFusion = 105,

        // シンクロニゼーション可能リスト計算リクエスト
        SynchroFusionCalc = 106,

        // 所有キャラクターインスタンス ロック状態更新リクエスト
        SetLockPlayerCharacter = 107,

        // 所有アイテムインスタンス ロック状態更新リクエスト
        SetLockPlayerItem = 108,

        #endregion

        #region 操作系 リクエスト
        // 移動リクエスト
        Move = 111,

        // 攻撃リクエスト
        Attack = 112,

        // 被弾リクエスト
        Hit = 113,

        // リスポーン要求リクエスト
        Respawn = 116,

        // スキルモーションリクエスト
        SkillMotion = 117,

        // ジャッジ（ブレイク判定要求）リクエスト
        Judge = 118,

        // 残り時間取得リクエスト
        RemainingTime = 119,

        // ワープ要求リクエスト
        Warp = 120,

        // レベルアップ要求リクエスト
        LevelUp = 121,

        // 自殺リクエスト
        KillSelf = 122,

        // チームスキル要求リクエスト
        TeamSkill = 123,

        // チームスキルポイント要求リクエスト
        TeamSkillPoint = 125,

        // アイテム取得ジャッジリクエスト
        ItemGet = 126,

        // ゲームリザルトリクエスト
        GameResult = 127,

        // PC動作
        // アクションモーションリクエスト
        Motion = 128,

        // スキルチャージリクエスト
        SkillCharge = 129,

        // クエストスコアランキングリクエスト
        Score = 131,

        // ロビーリストリクエスト
        LobbyList = 133,

        // ロビー人数リクエスト
        LobbyNum = 134,

        // バフ情報リクエスト
        Buff = 135,

        // ランキングリクエスト
        Ranking = 136,

        // ランキングリストリクエスト
        RankingList = 138,

        // サーバーステータスリクエスト
        ServerStatus = 141,

        // 再入場可能か問い合わせるリクエスト
        ReEnterField = 142,

        // スキル範囲表示リクエスト
        SkillCastMarker = 143,
        #endregion

        #region プレイヤー情報取得・更新 リクエスト
        //------------ユーザ/アイテム関連リクエストコード-------------
        // ユーザ作成コマンド
        CreatePlayer = 144,

        // ユーザ取得コマンド
        RetainPlayer = 145,

        // ユーザ取得コマンド(全)
        RetainPlayerAll = 146,

        // ユーザ選択コマンド
        SelectPlayer = 147,

        // キャラ所持情報取得コマンド
        PlayerCharacter = 148,

        // キャラ所持情報取得コマンド(全)
        PlayerCharacterAll = 149,

        // アイテム所持情報取得(全)
        PlayerItemAll = 150,

        // アイテム使用コマンド
        UsePlayerItem = 151,

        // アイテム所持情報BOX取得コマンド
        PlayerItemBox = 152,

        // アイテム(素材)削除
        DeletePlayerItem = 153,

        // 表示用キャラクタ情報取得コマンド
        PlayerCharacterBox = 154,

        // 所持キャラクタ削除 (売却)
        DeletePlayerCharacter = 155,

        // アイテム所持情報取得
        PlayerItem = 156,

        // プレイヤステータス(フロント専用)
        PlayerDisplayState = 157,

        // シンボルキャラ変更リクエストコード
        SetSymbolPlayerCharacter = 158,

        // プレイヤーステータス(フロント・バックエンド共通で使用)
        PlayerStatus = 162,
        #endregion



        // フィールド一覧取得リクエスト
        FieldList = 163,

        // ターゲットマーカーリクエスト
        TargetMarker = 164,

        // ターゲットマーカー一括リクエスト
        TargetMarkerAll = 165,

        //-----------編成関連-----------------
        // デッキ数取得コマンド
        CharacterDeckNum = 166,

        // 編成情報取得コマンド
        CharacterDeck = 167,

        // 編成情報変更コマンド
        SetCharacterDeck = 168,

        // デッキ変更コマンド
        SelectCharacterDeck = 169,

        // キャラクタ変更コマンド
        SelectCharacter = 170,

        // 編成一覧
        CharacterDeckList = 172,

        // パーティー搬送リクエスト
        Transport = 173,

        //------チーム情報取得/操作関連------
        // チーム情報取得コマンド
        TeamInfo = 174,

        // チームメンバー情報取得コマンド
        TeamMember = 175,

        // チーム作成コマンド
        TeamCreate = 176,

        // チーム検索コマンド
        TeamSearch = 177,

        // チーム入隊コマンド
        TeamJoin = 178,

        // チームメンバー除名コマンド
        TeamRemoveMember = 179,

        // チームメンバー検索コマンド
        TeamMemberSearch = 180,

        // スカウトコマンド
        TeamInvite = 181,

        // マッチング中表示用
        Matching = 182,

        // サイドゲージリクエスト
        SideGauge = 183,

        // 経験値追加リクエスト
        Exp = 184,

        // ダメージリクエスト
        Damage = 185,
        
        // 素材アイテム売却リクエスト
        SellPlayerItem = 186,

        // 素材アイテム一括売却リクエスト
        SellMultiPlayerItem = 187,

        // 操作プレイヤの所持アイテムの新着フラグを解除する
        SetPlayerItemNewFlagAll = 188,

        // 操作プレイヤの所持キャラクターの新着フラグを解除する
        SetPlayerCharacterNewFlagAll = 189,

        // キャラクター売却価格一括計算リクエスト
        SellMultiPlayerCharacterCalc = 190,

        // キャラクター一括売却リクエスト
        SellMultiPlayerCharacter = 191,

        // ウェブストアから受け取る
        ReceiveWebStore = 192,

        // スキルゲージで必要な記録数を数えてもらう
        SkillGauge = 193,

        // 土地ゲージを数えてもらう
        ResidentAreaSideGauge = 194,

        // サイドゲージのパーセントを数えてもらう。
        SideGaugePercent = 195,

        // バトル履歴リクエスト
        BattleHistory = 196,

        // バトル履歴詳細リクエスト
        BattleHistoryDetail = 197,

        // バトル履歴イベントリクエスト
        BattleHistoryEvent = 198,

        // アバター変更リクエスト
        SetCurrentAvatar = 199,

        // 取得済みキャラクター情報リクエスト
        GetCharacterAvatarAll = 200,

        // 取得済みキャラクター情報リクエスト
        GetCharacterReplayVoiceAll = 201,

        // 取得済みキャラクター情報リクエスト
        GetCharacterStoryAll = 202,

        // ボーナスイベント開催状況リクエスト
        BonusTime = 203,

        //アイキャン同時出場数上限数,チームログ履歴、フレンドIDをリクエストする
        PlayerMiscInfo = 204,

        // フレンドリクエスト
        FriendReq = 205,

        // チーム加入承認コマンド
        TeamInviteAck = 206,

        // チーム操作コマンド
        TeamOperation = 207,
        
        // プレイヤー検索コマンド
        SearchPlayer = 208,
        
        // ダンジョン情報リクエスト
        DungeonList = 209,

        // クエスト情報リクエスト: タッチフィードバックゲーム
        Quest = 210,

        // 報酬取得リクエスト
        Reward = 211,
        
        // 状態変化要求リクエスト
        StatusChanged = 212,

        // プロキシ(管理用)リクエスト
        ProxyReq = 213,
        
        // 取得済み壁紙情報
        GetCharacterWallpaperAll = 214,

        // モーションステータスのキャンセル
        MotionStatus = 215,

        // 位置補正確認通知
        ConfirmMove = 216,

        // チュートリアルガイドの進行状態の読出
        GetGuideStep = 217,

        // チュートリアルガイドの進行状態の設定
        SetGuideStep = 218,

        // サーバーマッピングリクエスト
        ServerMapping = 219,

        // フィールド同時進入要求リクエスト
        EntrantActive = 220,

        // 追一リクエスト
        Recruitment = 221,

        // ギフトパッケージ
        GiftPackage = 222,

        // 取得済みキャラクター全報酬アバターリクエスト
        ObtainedAllCharacterAvatar = 223,

        // JID毎の共有報酬リクエスト
        ShareReward = 224,

        // 自分の所属する村の情報取得
        OwnSocityInfo = 225,

        // デッキ内のキャラクターライフをリセットする
        ResetDeckCharaLife = 226,
    }
}
