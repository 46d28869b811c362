namespace Scm.Common.PacketCode
{
    /// <summary>
    /// レスポンスコードリスト
    /// 追加する場合は必ず登録してください。
    /// </summary>
    public enum ResponseCode : byte
    {
        #region Admin リスポンス

        // メンテ切り替えレスポンス(オペレータイベント用)
        AdminCmd = 4,

        // 管理用
        Admin = 5,

        // GMコマンドレスポンス
        GmCommand = 6,

        // 認証レスポンス
        Auth = 7,

        // ログインレスポンス
        Login = 8,

        // ログアウトレスポンス
        Logout = 9,

        // エコーレスポンス
        Echo = 10,

        #endregion

        #region Mypage リスポンス
        //----------69---------

        // ログインボーナスレスポンス
        LoginBonus = 69,

        // ログインボーナス報酬受取レスポンス
        LoginBonusReward = 70,

        #endregion

        #region アチーブメント リスポンス

        // アチーブメントメニュー取得レスポンス
        Achievement = 71,

        // アチーブメント新着フラグ全消去レスポンス
        SetAchievementNewFlagAll = 72,

        // アチーブメント報酬受け取りリスポンス
        ReceiveAchievementReward = 74,

        // アチーブメント報酬一括受取リスポンス
        ReceiveAchievementRewardAll = 75,
        #endregion

        #region メールボックス リスポンス

        // 運営メールロック状態更新リスポンス
        SetLockAdminMail = 76,

        // プレゼントメールロック状態更新リスポンス
        SetLockPresentMail = 77,

        // メールボックスメニュー取得リスポンス
        MailBox = 78,

        // 運営メールリスポンス取得
        AdminMail = 79,

        // 運営メール日付別べつ一括新着フラグクリアリスポンス
        SetAdminMailReadFlag = 80,

        // 運営メールメール全新着フラグ削除リスポンス
        SetAdminMailReadFlagAll = 81,

        // 運営メール日付別べつ一括削除リスポンス
        DeleteAdminMail = 82,

        // 運営メールメール全削除リスポンス
        DeleteAdminMailAll = 83,

        // プレゼントメールリスポンス取得
        PresentMail = 84,

        // プレゼントメール日付別べつ一括新着フラグクリアリスポンス
        SetPresentMailReadFlag = 85,

        // プレゼントメール全新着フラグクリアリスポンス
        SetPresentMailReadFlagAll = 86,

        // プレゼントメール日付別べつ一括削除リスポンス
        DeletePresentMail = 87,

        // プレゼントメール全削除リスポンス
        DeletePresentMailAll = 88,

        // プレゼントメール報酬受け取りリスポンス
        ReceivePresentMailItem = 89,

        // プレゼントメール報酬一括受け取りリスポンス
        ReceivePresentMailItemAll = 90,
        #endregion

        #region クエスト選択 リスポンス
        // フィールド入場リスポンス
        EnterField = 91,

        // 入場者一覧リスポンス
        Entrant = 92,

        // フィールド退場リスポンス
        ExitField = 93,

        // ロビー入場リスポンス
        EnterLobby = 95,

        // ロビー退場リスポンス
        ExitLobby = 96,

        // パワーアップリスポンス
        Powerup = 97,

        // パワーアップ計算リスポンス
        PowerupCalc = 98,

        // パワーアップスロット取得リスポンス
        GetPowerupSlot = 99,

        // パワーアップスロット設定リスポンス
        SetPowerupSlot = 100,

        // パワーアップスロット設定計算リスポンス
        SetPowerupSlotCalc = 101,

        // パワーアップスロット開放リスポンス
        AddPowerupSlot = 102,

        // 進化リスポンス
        Evolution = 103,

        // 進化計算リスポンス
        EvolutionCalc = 104,

        // シンクロニゼーション可能リスト
        SynchroFusion = 105,

        // シンクロニゼーション可能リスト計算リスポンス
        SynchroFusionCalc = 106,

        // 所有キャラクターインスタンス ロック状態更新リスポンス
        SetLockPlayerCharacter = 107,

        // 所有アイテムインスタンス ロック状態更新リスポンス
        SetLockPlayerItem = 108,

        #endregion

        #region 操作系 リスポンス
        // 被弾リスポンス
        Hit = 113,

        // ジャッジ（ブレイク判定要求）リスポンス
        Judge = 118,

        // 残り時間リスポンス
        RemainingTime = 119,

        // ワープリスポンス
        Warp = 120,

        // チームスキルポイント要求リスポンス
        TeamSkillPoint = 125,

        // アイテム取得ジャッジリスポンス
        ItemGet = 126,

        // ゲームリザルトリクエスト
        GameResult = 127,

        // 自殺リスポンス
        KillSelf = 122,

        // ロビーリストリスポンス
        LobbyList = 133,

        // ロビー人数リスポンス
        LobbyNum = 134,

        // バフ情報リスポンス
        Buff = 135,

        // ランキングリスポンス
        Ranking = 136,

        // ランキングリストリスポンス
        RankingList = 138,

        // サーバーステータスリスポンス
        ServerStatus = 141,

        // 再入場可能か問い合わせるリスポンス
        ReEnterField = 142,
        #endregion

        #region プレイヤー情報取得・更新 リスポンス
        //------------ユーザ/アイテム関連レスポンスコード-------------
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

        // アイテム使用
        UsePlayerItem = 151,

        // アイテム所持情報BOX取得コマンド
        PlayerItemBox = 152,

        // アイテム(素材)削除
        DeletePlayerItem = 153,

        // キャラクター倉庫情報取得コマンド
        PlayerCharacterStorage = 154,

        // 所持キャラクタ削除 (売却)
        DeleteOwnCharacter = 155,

        // アイテム所持情報取得
        PlayerItem = 156,

        // シンボルキャラ変更リクエストコード
        SetSymbolPlayerCharacter = 158,

        // プレイヤーステータス(フロント・バックエンド共通で使用)
        PlayerStatus = 162,
        #endregion

        // フィールド一覧取得リスポンス
        FieldList = 163,
        // 入場者取得通知リスポンス
        EntrantAll = 94,

        // ターゲットマーカーリスポンス
        TargetMarker = 164,
        // ターゲットマーカー一括リスポンス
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

        // パーティー搬送リスポンス
        Transport = 173,

        // チームメンバー情報取得コマンド
        TeamMember = 175,

        // チーム作成コマンド
        TeamCreate = 176,

        // チーム検索コマンド
        TeamSearch = 177,

        // チーム入隊コマンド
        TeamJoin = 178,

        //チームメンバー除名コマンド
        TeamRemoveMember = 179,

        // チームメンバー検索コマンド
        TeamMemberSearch = 180,

        // スカウトコマンド
        TeamInvite = 181,

        // マッチング中表示用
        Matching = 182,

        // サイドゲージリスポンス
        SideGauge = 183,

        // 素材アイテム売却リスポンス
        SellPlayerItem = 186,

        // 素材アイテム一括売却リスポンス
        SellMultiPlayerItem = 187,

        // 操作プレイヤの所持アイテムの新着フラグを解除する
        SetPlayerItemNewFlagAll = 188,

        // 操作プレイヤの所持キャラクターの新着フラグを解除する
        SetPlayerCharacterNewFlagAll = 189,

        // キャラクター売却価格一括計算リスポンス
        SellMultiPlayerCharacterCalc = 190,

        // キャラクター一括売却リスポンス
        SellMultiPlayerCharacter = 191,

        // ウェブストアから受け取る
        ReceiveWebStore = 192,

        // スキルゲージ空記録数
        SkillGauge = 193,

        // 土地ゲージ
        ResidentAreaSideGauge = 194,

        // サイドゲージ割合リクエスト
        SideGaugePercent = 195,

        // バトル履歴リスポンス
        BattleHistory = 196,

        // バトル履歴詳細リスポンス
        BattleHistoryDetail = 197,

        // バトル履歴イベントリスポンス
        BattleHistoryEvent = 198,

        // アバター変更リスポンス
        SetCurrentAvatar = 199,

        // 取得済みキャラクター情報リスポンス
        GetCharacterAvatarAll = 200,

        // 取得済みキャラクター再生ボイス
        GetCharacterReplayVoiceAll = 201,

        // 取得済みキャラクター試着
        GetCharacterStoryAll = 202,

        // ボーナスイベント開催状況リスポンス
        BonusTime = 203,

        // アイキャン同時出場数上限数,チームログ履歴、フレンドIDを受け取る
        PlayerMiscInfo = 204,
        
        // フレンドリスポンス
        FriendReq = 205,

        // チーム加入承認コマンド
        TeamInviteAck = 206,

        // チーム操作コマンド
        TeamOperation = 207,

        // プレイヤー検索レスポンスコマンド
        SearchPlayer = 208,

        // ダンジョン情報リクエストのレスポンス
        DungeonList = 209,

        // クエスト情報リスポンス タッチフィードバックイベント用
        Quest = 210,

        // 報酬取得リスポンス
        Reward = 211,
        
        // 状態変化通知レスポンス
        StatusChanged = 212,

        // プロキシメッセージ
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

        // サーバーマッピングリスポンス
        ServerMapping = 219,

        // フィールド同時進入要求リスポンス
        EntrantActive = 220,

        // 追一リスポンス
        Recruitment = 221,

        // ギフトパッケージ
        GiftPackage = 222,

        // 取得済みキャラクター全報酬アバターレスポンス
        ObtainedAllCharacterAvatar = 223,

        // JID毎の共有報酬レスポンス
        ShareReward = 224,

        // 自分の所属する村の情報取得
        OwnSocityInfo = 225,

        // デッキ内のキャラクターライフをリセットする
        ResetDeckCharaLife = 226,
    }
}
