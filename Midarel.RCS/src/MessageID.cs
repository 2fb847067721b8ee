/*
 * Numbers every application message, with the leading digits marking its category: confirmations
 * from 1, warnings from 101, actions from 201 and history from 301, then debug, system, process,
 * external files, grid, backup, reproduction files and a last group from 1701. Each value repeats
 * the number in its member name, e.g. M1410 = 1410, so a logged number maps straight back to its
 * member. Some members carry a ProgressMessage or HistoryMessage attribute holding a text key; a
 * member with neither has no key attached here.
 */
using Midarel.RCS.Attributes;

namespace Midarel.RCS
{
    /// <summary>
    /// 分類毎のメッセージIDを定義
    /// </summary>
    public enum MessageID
    {
        /// <summary>
        /// 確認
        /// </summary>

        M001 = 1,  // 登録確認
        /// <summary>
        /// Confirmation IDs M001-M013 are numbered 1 to 13 without gaps, and none of them carries
        /// an attribute.
        /// </summary>
        M002 = 2,  // 更新確認
        M003 = 3,  // 新システム登録確認
        M004 = 4,  // 繰り返し登録確認
        M005 = 5,  // データ取得確認
        M006 = 6,  // データ更新確認
        M007 = 7,  // 装置種類変更確認
        M008 = 8,  // 機器名称変更確認
        M009 = 9,  // 終了確認
        M010 = 10, // ｼｽﾃﾑの削除確認
        M011 = 11, // 帳票偏差呼出
        M012 = 12, // エラー発生確認
        M013 = 13, // 自動処理中の終了確認

        /// <summary>
        /// 警告
        /// </summary>
        M101 = 101, // 管理台数超過
        /// <summary>
        /// Warning IDs run from 101 to 107 with no attribute, so none of them has a progress or
        /// history text key here.
        /// </summary>
        M102 = 102, // 運転ステータスなし
        M103 = 103, // 選択値不足
        M104 = 104, // 入力条件エラー
        M105 = 105, // IPアドレス未設定
        M106 = 106, // FTPポート未設定
        M107 = 107, // 保守ユーザ未設定

        /// <summary>
        /// アクション
        /// </summary>
        M201 = 201, // FTP接続
        /// <summary>
        /// In the action range only some members carry a ProgressMessage key: M201 and M203-M205
        /// have none, while M202 has one.
        /// </summary>
        [ProgressMessage("prepare_report_display")]
        M202 = 202, // 帳票表示準備
        M203 = 203, // 汎用リスト準備
        M204 = 204, // 電話帳リスト準備
        M205 = 205, // データ準備
        /// <summary>
        /// M206-M209 each carry a ProgressMessage key for their failure texts.
        /// </summary>
        [ProgressMessage("ftp_login_error")]
        M206 = 206, // ログインエラー
        [ProgressMessage("ftp_timeout")]
        M207 = 207, // タイムアウト
        [ProgressMessage("data_cannot_save")]
        M208 = 208, // データ保存失敗
        [ProgressMessage("download_error")]
        M209 = 209, // ダウンロードエラー
        /// <summary>
        /// M210, M211 and M220-M223 have neither a comment nor an attribute.
        /// </summary>
        M210 = 210,
        M211 = 211,
        /// <summary>
        /// M212-M219 carry ProgressMessage keys in pairs: daily creation and its error, then the
        /// saving and creation errors, then monthly and period creation, each followed by its
        /// error.
        /// </summary>
        [ProgressMessage("create_daily_report")]
        M212 = 212,
        [ProgressMessage("create_daily_error_report")]
        M213 = 213,
        [ProgressMessage("report_canmot_save")]
        M214 = 214,
        [ProgressMessage("create_report_error")]
        M215 = 215,
        [ProgressMessage("create_monthly_report")]
        M216 = 216,
        [ProgressMessage("create_monthly_reportError")]
        M217 = 217,
        [ProgressMessage("create_period_report")]
        M218 = 218,
        [ProgressMessage("create_period_reportError")]
        M219 = 219,
        M220 = 220,
        M221 = 221,
        M222 = 222,
        M223 = 223,
        M224 = 224, // 帳票作成完了

        /// <summary>
        /// ヒストリ
        /// </summary>
        M301 = 301,
        /// <summary>
        /// History IDs use HistoryMessage instead of ProgressMessage; each member from M302 to M320
        /// has one, while M301 and M321 have none.
        /// </summary>
        [HistoryMessage("automatic_processing_completion")]
        M302 = 302,
        [HistoryMessage("automatic_download_start")]
        M303 = 303, // 自動データ収集処理開始
        [HistoryMessage("automatic_download_success")]
        M304 = 304, // 自動データ取得完了
        [HistoryMessage("automatic_download_failure")]
        M305 = 305, // 自動データ取得失敗
        [HistoryMessage("automatic_download_cancel")]
        M306 = 306, // 自動データ取得中断
        [HistoryMessage("daily_report_creation_start")]
        M307 = 307, // 日報帳票作成処理開始
        [HistoryMessage("daily_report_creation_success")]
        M308 = 308, // 日報帳票作成完了
        [HistoryMessage("daily_report_creation_failure")]
        M309 = 309, // 日報帳票作成失敗
        [HistoryMessage("daily_report_file_creation_failure")]
        M310 = 310, // 日報帳票ファイル作成失敗
        [HistoryMessage("monthly_report_creation_start")]
        M311 = 311, // 月報帳票作成処理開始
        [HistoryMessage("monthly_report_creation_success")]
        M312 = 312, // 月報帳票作成完了
        [HistoryMessage("monthly_report_creation_failure")]
        M313 = 313, // 月報帳票作成失敗
        [HistoryMessage("monthly_report_file_missing")]
        M314 = 314, // 月報帳票ファイル未作成
        [HistoryMessage("monthly_report_file_creation_failure")]
        M315 = 315, // 月報帳票ファイル作成失敗
        [HistoryMessage("manually_report_file_creation_failure")]
        M316 = 316, // 手動帳票ファイル作成失敗
        /// <summary>
        /// M317-M320 follow the same start, success, failure, cancel order as the automatic
        /// download members M303-M306.
        /// </summary>
        [HistoryMessage("manual_download_start")]
        M317 = 317, // 手動データ取得処理開始
        [HistoryMessage("manual_download_success")]
        M318 = 318, // 手動データ取得完了
        [HistoryMessage("manual_download_failure")]
        M319 = 319, // 手動データ取得失敗
        [HistoryMessage("manual_download_cancel")]
        M320 = 320, // 手動データ取得中断
        M321 = 321,
          
        /// <summary>
        /// デバッグ
        /// </summary>
        M401 = 401, 
        M402 = 402, // 隠しモードの認証失敗

        /// <summary>
        /// システム
        /// </summary>
        M501 = 501, // システム新規登録
        /// <summary>
        /// System IDs M501-M519 carry no attribute, and M514-M519 also have no comment.
        /// </summary>
        M502 = 502, // システム情報変更
        M503 = 503, // システム削除
        M504 = 504, // システム取得失敗 
        M505 = 505, // システム登録失敗
        M506 = 506, // システム新規登録失敗
        M507 = 507, // システム情報変更失敗
        M508 = 508, // システム削除失敗
        /// <summary>
        /// M509-M511 share their comments with M1701-M1703 but are distinct values, so each
        /// category must use its own ID.
        /// </summary>
        M509 = 509, // 取得開始
        M510 = 510, // 取得成功
        M511 = 511, // 取得失敗
        M512 = 512, //取得未承認
        M513 = 513, //システム優先設定
        M514 = 514,
        M515 = 515,
        M516 = 516,
        M517 = 517,
        M518 = 518,
        M519 = 519,

		/// <summary>
		/// プロセス
		/// </summary>
        M601 = 601, // プロセス起動失敗
          
        /// <summary>
        /// 外部参照ファイル
        /// </summary>
        M701 = 701, // 帳票定義ダウンローダー未終了
        M702 = 702, // リモート帳票定義ファイル未使用
        M703 = 703, // 言語設定ファイル作成失敗
        M704 = 704, // 言語切替
        /// <summary>
        /// M801-M805 continue under the external-file heading; each of them except M803 carries a
        /// ProgressMessage key.
        /// </summary>
        [ProgressMessage("report_def_download_failure")]
        M801 = 801, // 帳票定義ダウンロード失敗
        [ProgressMessage("report_def_reading_failure")]
        M802 = 802, // 帳票定義ファイル読込失敗
        M803 = 803, // 帳票定義ファイル未作成
        [ProgressMessage("disp_mode_def_download_failure")]
        M804 = 804, // 表示モード定義ダウンロード失敗
        [ProgressMessage("group_name_def_download_failure")]
        M805 = 805, // グループ名称定義ダウンロード失敗

        /// <summary>
        /// 合計
        /// </summary>
        M901 = 901,

        /// <summary>
        /// グリッド
        /// </summary>
        M1101 = 1101, // グリッド選択失敗

        /// <summary>
        /// デバッグ
        /// </summary>
        [HistoryMessage("debug_download_file")]
        M1201 = 1201, // ダウンロードファイル一覧
        [HistoryMessage("debug_load_file")]
        M1202 = 1202, // ファイル読み込み確認
        [HistoryMessage("debug_divide_calculation")]
        M1203 = 1203, // 除算箇所の計算確認
        [HistoryMessage("debug_action_execution")]
        M1204 = 1204, // アクション実行完了
        [HistoryMessage("debug_action_execution_failure")]
        M1205 = 1205, // アクション実行失敗

        /// <summary>
        /// M1206-M1210 also carry HistoryMessage keys, so the debug block has one on each member
        /// from M1201 to M1210.
        /// </summary>
        [HistoryMessage("diagnosis_report_creation_success")]
        M1206 = 1206,
        [HistoryMessage("diagnosis_report_creation_failure")]
        M1207 = 1207,
        [HistoryMessage("diagnosis_application_run")]
        M1208 = 1208, // 診断アプリケーション起動
        [HistoryMessage("diagnosis_application_shutdown")]
        M1209 = 1209, // 診断アプリケーション終了
        [HistoryMessage("diagnosis_application_environment")]
        M1210 = 1210, // 診断アプリケーション環境

        /// <summary>
        /// M1301 and M1302 have no heading and no attribute.
        /// </summary>
        M1301 = 1301, // ユーザ設定保存確認
        M1302 = 1302, // ユーザ設定復旧確認

        /// <summary>
        /// Backup IDs: M1404-M1407 cover automatic backups and M1411-M1414 manual ones, both in
        /// start, success, failure, cancel order with HistoryMessage keys; M1410 uses a
        /// ProgressMessage key instead.
        /// </summary>
        M1401 = 1401,
        M1402 = 1402,
        M1403 = 1403,
        [HistoryMessage("automatic_backup_start")]
        M1404 = 1404,
        [HistoryMessage("automatic_backup_success")]
        M1405 = 1405,
        [HistoryMessage("automatic_backup_failure")]
        M1406 = 1406,
        [HistoryMessage("automatic_backup_cancel")]
        M1407 = 1407,
        M1408 = 1408,
        M1409 = 1409,
        [ProgressMessage("backup_error")]
        M1410 = 1410, // バックアップ保存失敗
        [HistoryMessage("manual_backup_start")]
        M1411 = 1411, // 手動バックアップ実行開始
        [HistoryMessage("manual_backup_success")]
        M1412 = 1412, // 手動バックアップ取得完了
        [HistoryMessage("manual_backup_failure")]
        M1413 = 1413, // 手動バックアップ取得失敗
        [HistoryMessage("manual_backup_cancel")]
        M1414 = 1414, // 手動バックアップ取得中断

        /// <summary>
        /// 再現用外部ファイル
        /// </summary>
        M1601 = 1601, // 特定機種設定ファイル作成失敗
        /// <summary>
        /// Reproduction-file IDs carry no attribute except M1604, which has a ProgressMessage key.
        /// </summary>
        M1602 = 1602, // 再現用現場データ環境作成失敗
        M1603 = 1603, // 再現用現場データ状態チェック失敗
        [ProgressMessage("copy_source_error")]
        M1604 = 1604, // コピー用ソース取得失敗

        /// <summary>
        /// M1701-M1711 have no heading. The retrieval IDs M1701-M1705 come before the send IDs
        /// M1706-M1710, and only M1705 and M1709 carry ProgressMessage keys.
        /// </summary>
        M1701 = 1701, // 取得開始
        M1702 = 1702, // 取得成功
        M1703 = 1703, // 取得失敗
        M1704 = 1704, // 取得中断
        [ProgressMessage("billing_download_error")]
        M1705 = 1705, // 課金ファイルダウンロード失敗
        
        M1706 = 1706, // 送信開始
        M1707 = 1707, // 送信成功
        M1708 = 1708, // 送信失敗
        /// <summary>
        /// M1708 and M1709 share a comment; only M1709 carries the ProgressMessage key.
        /// </summary>
        [ProgressMessage("billing_upload_error")]
        M1709 = 1709, // 送信失敗
        M1710 = 1710, // 送信中断
        M1711 = 1711, // 課金計画未設定
    
    }
}
