/*
 * Defines the numeric message identifiers for the program, grouped by hundreds: common processing
 * from 1 to 401, main screen from 501 to 901, history at 1101, debug from 1201 to 1302, and backup
 * from 1401 to 1414. Each block starts at an explicit value. Later members without a value take
 * the previous value plus one, so a member's number depends on its position. Some members carry a
 * ProgressMessage or HistoryMessage attribute with a string key, and the others carry none. View
 * methods such as ShowDirectoryNothingError and ShowOperationWarning take a MessageID as their
 * argument.
 */
namespace Midarel.RCS
{
    public enum MessageID
    {
        #region 共通処理(M0xx,M1xx,M2xx,M3xx,M4xx)
        /// <summary>
        /// M001 starts at 1 and the next eight members count up implicitly, so M009 is 9. Inserting
        /// a member here would renumber every later member up to M101, where the explicit 101
        /// restarts the count.
        /// </summary>
        M001 = 1,
        M002,
        M003,
        M004,
        M005,
        M006,
        M007,
        M008,
        M009,

        /// <summary>
        /// The explicit 101 fixes this block's numbers no matter how many members come before it,
        /// so M107 is always 107.
        /// </summary>
        M101 = 101,
        M102,
        M103,
        M104,
        M105,
        M106,
        M107,

        /// <summary>
        /// From 201 the values run without a break to M223 = 223. Attributes do not affect
        /// numbering, so M202 is 202 and M206 is 206.
        /// </summary>
        M201 = 201,
        /// <summary>帳票表示データ作成中</summary>
        [Attributes.ProgressMessage("prepare_report_display")]
        M202,
        M203,
        M204,
        M205,
        /// <summary>FTPサーバーのログインエラー</summary>
        [Attributes.ProgressMessage("ftp_login_error")]
        M206,
        /// <summary>指定された時刻からwaitFileTime=X分経過しても、生データファイルが確認できず処理を中止します。</summary>
        [Attributes.ProgressMessage("ftp_timeout")]
        M207,
        /// <summary>データ取得保存エラー</summary>
        [Attributes.ProgressMessage("data_cannot_save")]
        M208,
        ///  <summary>データ取得エラー</summary>
        [Attributes.ProgressMessage("download_error")]
        M209,
        /// <summary>
        /// M210 and M211 have no attribute, unlike their neighbours M209 and M212, so they carry no
        /// key string.
        /// </summary>
        M210,
        M211,
        /// <summary>日報作成中</summary>
        [Attributes.ProgressMessage("create_daily_report")]
        M212,
        /// <summary>日報エラー帳票作成中</summary>
        [Attributes.ProgressMessage("create_daily_error_report")]
        M213,
        /// <summary>帳票保存エラー</summary>
        [Attributes.ProgressMessage("report_canmot_save")]
        M214,
        /// <summary>レポート作成エラー</summary>
        [Attributes.ProgressMessage("create_report_error")]
        M215,
        /// <summary>月報作成中</summary>
        [Attributes.ProgressMessage("create_monthly_report")]
        M216,
        /// <summary>月報作成中にエラー発生</summary>
        [Attributes.ProgressMessage("create_monthly_reportError")]
        M217,
        /// <summary>期間帳票作成中</summary>
        [Attributes.ProgressMessage("create_period_report")]
        M218,
        /// <summary>期間帳票作成中にエラー発生</summary>
        [Attributes.ProgressMessage("create_period_reportError")]
        M219,
        M220,
        M221,
        M222,
        M223,

        /// <summary>
        /// This block restarts at 301 and runs to M320 = 320. Every member from M302 to M320
        /// carries a HistoryMessage key rather than a ProgressMessage key.
        /// </summary>
        M301 = 301,
        /// <summary>自動処理完了</summary>
        [Attributes.HistoryMessage("automatic_processing_completion")]
        M302,
        /// <summary>自動取得開始（日付、時間、システム名）</summary>
        [Attributes.HistoryMessage("automatic_download_start")]
        M303,
        /// <summary>自動取得終了（日付、時間、システム名）</summary>
        [Attributes.HistoryMessage("automatic_download_success")]
        M304,
        /// <summary>自動取得エラー（日付、時間、システム名、メッセージ）</summary>
        [Attributes.HistoryMessage("automatic_download_failure")]
        M305,
        /// <summary>自動取得中止（日付、時間、システム名）</summary>
        [Attributes.HistoryMessage("automatic_download_cancel")]
        M306,
        /// <summary>日報作成開始(日付、時間、システム名)</summary>
        [Attributes.HistoryMessage("daily_report_creation_start")]
        M307,
        /// <summary>日報作成終了(日付、時間、システム名)</summary>
        [Attributes.HistoryMessage("daily_report_creation_success")]
        M308,
        /// <summary>日報作成エラー(日付、時間、システム名、メッセージ)</summary>
        [Attributes.HistoryMessage("daily_report_creation_failure")]
        M309,
        /// <summary>帳票ファイル作成エラー(日付、時間、システム名、メッセージ)</summary>
        [Attributes.HistoryMessage("daily_report_file_creation_failure")]
        M310,
        /// <summary>月報作成開始(日付、時間、システム名)</summary>
        [Attributes.HistoryMessage("monthly_report_creation_start")]
        M311,
        /// <summary>月報作成終了(日付、時間、システム名)</summary>
        [Attributes.HistoryMessage("monthly_report_creation_success")]
        M312,
        /// <summary> 月報作成エラー(日付、時間、システム名、メッセージ)</summary>
        [Attributes.HistoryMessage("monthly_report_creation_failure")]
        M313,
        /// <summary>日報ファイル欠損エラー(日付、時間、システム名、メッセージ)</summary>
        [Attributes.HistoryMessage("monthly_report_file_missing")]
        M314,
        /// <summary>帳票ファイル作成エラー(日付、時間、システム名、メッセージ)</summary>
        [Attributes.HistoryMessage("monthly_report_file_creation_failure")]
        M315,
        /// <summary>帳票ファイル作成エラー(日付、時間、システム名)</summary>
        [Attributes.HistoryMessage("manually_report_file_creation_failure")]
        M316,
        /// <summary>手動取得開始（日付、時間、システム名）</summary>
        [Attributes.HistoryMessage("manual_download_start")]
        M317,
        /// <summary>手動取得終了（日付、時間、システム名）</summary>
        [Attributes.HistoryMessage("manual_download_success")]
        M318,
        /// <summary>手動取得エラー（日付、時間、システム名、メッセージ）</summary>
        [Attributes.HistoryMessage("manual_download_failure")]
        M319,
        /// <summary>手動取得中止（日付、時間、システム名）</summary>
        [Attributes.HistoryMessage("manual_download_cancel")]
        M320,

        /// <summary>日付取得</summary>
        M401 = 401,
        #endregion

        #region メイン画面(M5xx,M6xx,M7xx)
        /// <summary>
        /// The main-screen block counts from 501 to M519 = 519. The explicit 601 and 701 below then
        /// jump past the gap, so M601 and M701 do not follow on from M519.
        /// </summary>
        M501 = 501,
        M502,
        M503,
        M504,
        M505,
        M506,
        M507,
        M508,
        M509,
        M510,
        M511,
        M512,
        M513,
        M514,
        M515,
        M516,
        M517,
        M518,
        M519,
        M601 = 601,
        M701 = 701,
        M702,
        M703,
        /// <summary>レポート定義データファイルダウンロード失敗</summary>
        [Attributes.ProgressMessage("report_def_download_failure")]
        M801 = 801,
        /// <summary>レポート定義データファイル読取失敗</summary>
        [Attributes.ProgressMessage("report_def_reading_failure")]
        M802,
        /// <summary>
        /// M803 takes 803 from M802 and has no attribute, while its neighbours M802 and M804 carry
        /// ProgressMessage keys.
        /// </summary>
        M803,
        /// <summary>表示モード定義データファイルダウンロード失敗</summary>
        [Attributes.ProgressMessage("disp_mode_def_download_failure")]
        M804,
        /// <summary>グループ名称定義データファイルダウンロード失敗</summary>
        [Attributes.ProgressMessage("group_name_def_download_failure")]
        M805,
        /// <summary>
        /// M901 is the only member in the 9xx range.
        /// </summary>
        M901 = 901,
        #endregion

        #region 履歴画面(M11xx)
        /// <summary>
        /// M1101 is the only member in the history-screen range.
        /// </summary>
        M1101 = 1101,
        #endregion

        #region デバッグ(M12xx)
        /// <summary>生データファイル取得（取得した生データファイル名、バイト数、配置ファォルダパス、critical level）</summary>
        [Attributes.HistoryMessage("debug_download_file")]
        M1201 = 1201,
        /// <summary>生データファイル読込（読込みを行ったraw_data_fileと出力を行ったarray_data_file、行数、critical level）</summary>
        [Attributes.HistoryMessage("debug_load_file")]
        M1202,
        /// <summary>除算処理結果（式、結果、critical level）</summary>
        [Attributes.HistoryMessage("debug_divide_calculation")]
        M1203,
        /// <summary>アクション実行記録（式、結果、critical level）</summary>
        [Attributes.HistoryMessage("debug_action_execution")]
        M1204,
        /// <summary>アクション実行エラー（式、結果、critical level）</summary>
        [Attributes.HistoryMessage("debug_action_execution_failure")]
        M1205,
        /// <summary>通信診断の人的ミスによるログの出力</summary>
        [Attributes.HistoryMessage("diagnosis_report_creation_success")]
        M1206 = 1206,
        /// <summary>通信診断の人的ミスによるエラーログの出力</summary>
        [Attributes.HistoryMessage("diagnosis_report_creation_failure")]
        M1207,
        /// <summary>プログラムの起動</summary>
        [Attributes.HistoryMessage("diagnosis_application_run")]
        M1208,
        /// <summary>プログラムの終了</summary>
        [Attributes.HistoryMessage("diagnosis_application_shutdown")]
        M1209,
        /// <summary>プログラム実行終了時の環境</summary>
        [Attributes.HistoryMessage("diagnosis_application_environment")]
        M1210,
        /// <summary>
        /// M1301 and M1302 give explicit values, so moving or removing either member does not
        /// change the other's number.
        /// </summary>
        M1301 = 1301,
        M1302 = 1302,
        #endregion

        #region バックアップ画面(M14xx,M15xx,M16xx)
        /// <summary>
        /// From here every member has an explicit value, so inserting or moving a member changes no
        /// other member's number. A repeated value would still compile and make two names equal.
        /// </summary>
        M1401 = 1401,
        M1402 = 1402,
        M1403 = 1403,
        /// <summary>自動バックア記録 （年月日　時間 バックアップ対象パス）</summary>
        [Attributes.HistoryMessage("automatic_backup_start")]
        M1404 = 1404,
        /// <summary>自動バックアップ記録 (年月日　時間 バックアップ対象パス)</summary>
        [Attributes.HistoryMessage("automatic_backup_success")]
        M1405 = 1405,
        /// <summary>自動バックアップエラー記録 (年月日  時間  バックアップ対象パス)</summary>
        [Attributes.HistoryMessage("automatic_backup_failure")]
        M1406 = 1406,
        /// <summary>自動バックアップ中止記録 (年月日  時間  バックアップ対象パス)</summary>
        [Attributes.HistoryMessage("automatic_backup_cancel")]
        M1407 = 1407,
        /// <summary>
        /// M1408 and M1409 have no attribute. They sit between the automatic backup records that
        /// end at M1407 and the ProgressMessage key on M1410.
        /// </summary>
        M1408 = 1408,
        M1409 = 1409,
       /// <summary>E.1011 バックアップに失敗しました。</summary>
        [Attributes.ProgressMessage("backup_error")]
        M1410 = 1410,
        /// <summary>手動バックアップ開始記録 （年月日　時間 バックアップ対象パス）</summary>
        [Attributes.HistoryMessage("manual_backup_start")]
        M1411 = 1411,
        /// <summary>手動バックアップ記録 (年月日　時間 バックアップ対象パス)</summary>
        [Attributes.HistoryMessage("manual_backup_success")]
        M1412 = 1412,
        /// <summary>手動バックアップエラー記録 (年月日  時間  バックアップ対象パス)</summary>
        [Attributes.HistoryMessage("manual_backup_failure")]
        M1413 = 1413,
        /// <summary>手動バックアップ中止記録 (年月日  時間  バックアップ対象パス)</summary>
        [Attributes.HistoryMessage("manual_backup_cancel")]
        M1414 = 1414
        #endregion
    }
}
