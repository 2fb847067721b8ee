/*
 * Loads comma-separated definition files into shared calculation objects, works out which files to
 * load for a system type, and reads or writes the run parameters. LoadTargetCreator.Create turns a
 * system type into ReadFileSetting entries, and each entry can be passed to DataFileManager.Read.
 * Read opens READ_PATH\DEF\<name>, filters and validates the lines, and hands the rows to SetData,
 * which turns them into a typed, sorted collection on the CalculateDataEntity. Read also keeps
 * flags between calls: an AcMap read sets the interface flag that a later WhmMap read checks
 * before warning, and reading the building-name file clears both, so the order of reads matters.
 * Numeric fields of four files go through DecimalSeparatorReplacer before parsing, so invariant
 * decimals parse under the current culture.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VALRIVIA.Framework.Util;
using Midarel.RCS.Entity;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Manager {

    #region データファイル読込をおこなうクラス

    /// <summary>
    /// 各種データファイルの読み込みをおこなうクラス (再計算処理とSMMS用処理に共通利用できるようにしたもの)
    /// </summary>
    public class DataFileManager {
        #region 定数

        /// <summary>ユーザ定義名フォルダ名</summary>
        private const string NameDefDirectory = "NAMEDEF";
        /// <summary>定義ファイルフォルダ名</summary>
        private const string DefDirectory = "DEF";
        /// <summary>BLOCK_NAME.DEFのファイル名</summary>
        protected const string BlockName = "BLOCK_NAME.DEF";
        /// <summary>EREA_NAME.DEFのファイル名</summary>
        protected const string EreaName = "EREA_NAME.DEF";
        #endregion
        #region 内部変数

        /// <summary>運転パラメータ</summary>
        private Parameter _parameter;

        /// <summary>再計算用データの計算に必要なデータを格納するクラス</summary>
        private CalculateDataEntity _calculateData;

        /// <summary>空調システム設定ファイル格納用</summary>
        private Boolean _acMapInterface;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="calculateData">再計算用データの計算に必要なデータを格納するクラス</param>
        /// <param name="parameter">運転パラメータクラス</param>
        public DataFileManager(Parameter parameter, CalculateDataEntity calculateData) {
            // The parameter object is shared, not owned. ReadAnbunDef and the Anbun branch of
            // SetData write ANBUN_MODE, OUT_MODE and COMP_2_KW back into it, and all file paths in
            // this class are built from its READ_PATH.
            _parameter = parameter;
            // Parsed definitions, the building and group names and the AcMapSmms and WhmMapSmmsi
            // flags are all written into this shared entity. Each successful read of a file
            // replaces whatever that file's property held before.
            _calculateData = calculateData;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ファイルの内容を取り込む処理
        /// </summary>
        /// <param name="setting">読込に必要な情報を格納したクラス</param>
        public void Read(ReadFileSetting setting) {
            // Forwards the three values of one entry built by LoadTargetCreator.Create, so a
            // caller can loop over CalculateParameter.ReadSettings and read each file in list
            // order.
            Read(setting.FileName, setting.ColumnCount, setting.ReadMethod);
        }

        /// <summary>
        /// ファイルの内容を取り込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="maxColumn">項目数</param>
        /// <param name="readMethod">読み取り方法</param>
        public void Read(string fileName, int maxColumn, ReadMethod readMethod) {

            //読み込み対象のファイル名
            String inputFilepath = Path.Combine(Path.Combine(_parameter.READ_PATH, DefDirectory), fileName);

            //らくらく省エネシートでは、デフォルトの定義ファイルが無い場合がある。その場合は読まずにスルー
            if (readMethod == ReadMethod.Option && !File.Exists(inputFilepath)) {
                // Only optional files may be absent. For a Must file that does not exist, the
                // StreamReader below throws FileNotFoundException, and that exception goes to the
                // caller.
                return;
            }

            // Collects one CommonEntity per accepted line. The list is sorted and passed to
            // SetData only after the whole file has passed the checks below.
            DefFileEntity readData = new DefFileEntity();

            //室内消費電力係数
            if (IsValidFileName(fileName, FileInfo.WhmMap.Name)) {
                // Cleared on every WhmMap read and set again only when a 15-column line is met, so
                // the flag reflects the last WhmMap file read.
                _calculateData.WhmMapSmmsi = false;
            }

            //建物名称
            if (IsValidFileName(fileName, FileInfo.BulidName.Name) || IsValidFileName(fileName, FileInfo.OldBulidName.Name)) {
                // Reading the building name resets both AcMap-derived flags. The building-name
                // read must therefore come before the AcMap read if the flags are to last until
                // WhmMap is read.
                _calculateData.AcMapSmms = false;
                _acMapInterface = false;
            }

            //該当ファイル内にある正しいデータの最大行数を格納する変数
            int maxId = 0;

            //読み込み行数格納変数
            int lineCount = 0;

            //読みこみチェックを行う項目数(ファイル毎に違う場合がある)
            int maxCheckColumn = maxColumn;

            // The using block disposes the reader even when a check below throws. StreamReader
            // still detects and skips a UTF-8 byte order mark at the start of the file.
            using (StreamReader sr = new StreamReader(inputFilepath, new UTF8Encoding(false)))
            {
                String line;

                // lineCount is raised before any line is skipped, so it counts comment and blank
                // lines too. The number passed to ReportFileReadinException therefore matches the
                // physical line in the file, with the first line as 1.
                while (!sr.EndOfStream) {
                    // 1行読み込む
                    lineCount++;
                    // Lines starting with ';' are comments and are skipped next. An empty line is
                    // not a comment, so it reaches the building-name check before the blank-line
                    // skip.
                    line = sr.ReadLine();
                    //コメント行のスキップ
                    if (!string.IsNullOrEmpty(line) && line.StartsWith(";")) continue;

                    // For the building-name files, only the first non-comment line is used, whole
                    // and unsplit, even if it is empty or contains commas. The loop then stops,
                    // and maxId is forced to 1 so the empty-file check at the end does not throw.
                    if (IsValidFileName(fileName, FileInfo.BulidName.Name) || IsValidFileName(fileName, FileInfo.OldBulidName.Name)) {
                        //建物名称の特殊しょり
                        _calculateData.BuildingName = line;
                        maxId = 1;
                        break;
                    }
                    // Blank lines are ignored in every other file. A line starting with a comma
                    // (an empty first field) is also dropped, except in the Anbun file, whose
                    // SetData branch expects such a row and then falls back to the next row.
                    if (string.IsNullOrEmpty(line)) continue;
                    if ((line.IndexOf(',') == 0) && (!IsValidFileName(fileName, FileInfo.Anbun.Name))) continue;

                    // Split keeps empty entries, so "1,,3" gives three fields and a trailing comma
                    // adds an empty last field. Empty fields count toward the column check.
                    string[] data = line.Split(new[] { "," }, StringSplitOptions.None);

                    //該当行にある各項目格納変数
                    CommonEntity lineData = new CommonEntity();

                    // maxCheckColumn starts as the expected count. Where a different count is
                    // tolerated, it is replaced by this line's count, and later lines are compared
                    // against the new count. A WhmOutMap mismatch shows a warning and is accepted.
                    // An Anbun mismatch throws ApplicationException. A mismatch in any other file
                    // not handled here throws ReportFileReadinException with the line number.
                    if (data.Length != maxCheckColumn) {
                        if (IsValidFileName(fileName, FileInfo.WhmMap.Name)) {
                            //室内換算消費電力一覧表は、項目数が異なる場合はスルー(そのままの仕様にする)
                            if (data.Length == 15) {
                                // A 15-column WhmMap line is accepted silently and sets the flag
                                // that marks this as the variant whose savings values follow the
                                // SMMS Excel calculation.
                                maxCheckColumn = data.Length;
                                //Apバージョンが1.20以上であるかを判定するフラグ(使用電力削減量をSMMS用Excel値と同じにするため)
                                _calculateData.WhmMapSmmsi = true;
                            } else {
                                // Other WhmMap column counts are still accepted. The warning
                                // appears only if an earlier AcMap read through this same instance
                                // met unit type 2 or 3.
                                if (_acMapInterface) {
                                    MessageBox.Show("警告：グループ室内消費電力係数の読み込みに失敗。", "",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                                maxCheckColumn = data.Length;
                            }
                        } else if (IsValidFileName(fileName, FileInfo.WhmChannel.Name)) {
                            //LPS/16用電力量計チャンネル表は、PLS-kW変換ありの場合に設定読込

                            if ((_parameter.GET_PLS && data.Length == 3) ||
                                (!_parameter.GET_PLS && data.Length == 4)) {
                                // With GET_PLS on, a mismatching WhmChannel line must have exactly
                                // 3 fields; with it off, exactly 4. For example, GET_PLS off with
                                // a 3-field line that differs from the expected count throws
                                // ReportFileReadinException(fileName, lineCount).
                                maxCheckColumn = data.Length;
                            } else {
                                throw new ReportFileReadinException(fileName, lineCount);
                            }

                        } else if (IsValidFileName(fileName, FileInfo.Anbun.Name)) {
                            // Anbun rows have a fixed layout, so a column mismatch stops the read
                            // with a resource message instead of adjusting the count.
                            throw new ApplicationException(ReportsResources.ReportsResources_AnbunDef_ColumnCount_Different);
                        } else if (IsValidFileName(fileName, FileInfo.WhmOutMap.Name)) {
                            //使用電力量出力室外をAPバージョン1.1から新規追加して、V2のInputFiへの対応ができていなかったので、対応
                            MessageBox.Show(ReportsResources.ReportsResources_WhmOutMap_ColumnCount_Different, "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            //v2.98でヒーター削減率を追加したので、使用電力量＿削減量出力室外も対応
                            maxCheckColumn = data.Length;
                        } else {
                            //それ以外はExceptionをスロー
                            throw new ReportFileReadinException(fileName, lineCount);
                        }
                    }

                    //グループ名は、専用の取り込み方をする
                    if (IsValidFileName(fileName, FileInfo.GroupName.Name)) {
                        // The group-name file uses only its first data line. Fields 0, 1 and 2
                        // become the floor, tenant and area labels, any further fields are
                        // ignored, and the loop then stops. Nothing is added to readData, and
                        // SetData has no branch for this file.
                        for (int count = 0; count <= maxCheckColumn - 1; count++) {
                            switch (count) {
                                case 0:
                                    _calculateData.GroupNames.GroupNameFloor = data[count];
                                    break;
                                case 1:
                                    _calculateData.GroupNames.GroupNameTenant = data[count];
                                    break;
                                case 2:
                                    _calculateData.GroupNames.GroupNameArea = data[count];
                                    break;
                            }
                        }
                        // Marks the file as holding valid data so the final empty-file check
                        // passes.
                        maxId++;
                        break;
                    }

                    //0はスルー(階名、テナント名、エリア名で1を有効行としない)
                    if (!IsValidFileName(fileName, FileInfo.BulidName.Name) && !IsValidFileName(fileName, FileInfo.OldBulidName.Name) && data[0].Length > 0 && int.Parse(data[0]) == 0) continue;

                    // Rows whose first field parses as 0 were skipped just above, and a
                    // non-numeric first field makes int.Parse throw FormatException there. Each
                    // field of the remaining row is stored with its zero-based column index, which
                    // SetData turns into the 1-based column numbers of its switch cases.
                    for (int count = 0; count <= maxCheckColumn - 1; count++) {
                        // Only these four files get separator conversion. Fields of every other
                        // file are stored exactly as read.
                        if (IsValidFileName(fileName, FileInfo.WhmMap.Name) || IsValidFileName(fileName, FileInfo.WhmChannel.Name) || IsValidFileName(fileName, FileInfo.Anbun.Name) || IsValidFileName(fileName, FileInfo.WhmOutMap.Name)) {
                            //小数点の判定の置き換えを行う
                            DecimalSeparatorReplacer replacer = new DecimalSeparatorReplacer();
                            // For example, "0.75" becomes "0,75" when the current culture uses a
                            // comma, so that the culture-dependent float.Parse in SetData reads
                            // 0.75.
                            data[count] = replacer.GetString(data[count]);
                        }
                        CommonDataEntity item = new CommonDataEntity(count, data[count]);
                        lineData.Items.Add(item);
                    }

                    // Column index 5 is the unit type (case 6 in SetData). Types 0 and 10 set
                    // AcMapSmms, and types 2 and 3 set the interface flag. Neither flag is cleared
                    // within the loop, so one matching row is enough.
                    if (IsValidFileName(fileName, FileInfo.AcMap.Name)) {
                        // データの受け渡し方式のチェック
                        //個別マルチ単体
                        if (int.Parse(data[5]) == 0 && _calculateData.AcMapSmms == false) {
                            _calculateData.AcMapSmms = true;
                        }

                        //個別マルチセントラルＣＯＮ型
                        if (int.Parse(data[5]) == 10 && _calculateData.AcMapSmms == false) {
                            _calculateData.AcMapSmms = true;
                        }
                        //個別マルチ室外アンビルゼアインターフェース制御方式
                        if (int.Parse(data[5]) == 2 && _acMapInterface == false) {
                            // This flag lives in the instance, not in the shared entity, so only a
                            // later WhmMap read through this same DataFileManager sees it.
                            _acMapInterface = true;
                        }
                        //個別マルチ室外アンビルゼアインターフェース制御方式
                        if (int.Parse(data[5]) == 3 && _acMapInterface == false) {
                            _acMapInterface = true;
                        }
                    }

                    // 該当行データを生成
                    if (data[0].Length > 0 && int.Parse(data[0]) > maxId) maxId = int.Parse(data[0]);
                    lineData.Items.Sort();
                    // maxId, updated just above, tracks the largest numeric ID in the first
                    // column. Rows with an empty first field are kept but do not raise it.
                    readData.LineData.Add(lineData);
                }
                //有効なデータが無い場合にExceptionをスローする
                if (maxId == 0 && (!IsValidFileName(fileName, FileInfo.OutGroup.Name) || _calculateData.AcMapSmms) && !IsValidFileName(fileName, FileInfo.WhmChannel.Name)) {
                    // The file counts as empty when no stored row had a positive ID. An empty
                    // WhmChannel file is always allowed, and an empty OutGroup file only while
                    // AcMapSmms is false. For example, an OutGroup file with only ID-0 rows throws
                    // here when AcMapSmms is true.
                    throw new ReportFileReadinException(fileName);
                }
            }

            // ファイルの行数分ループして1行づつ読み込む終了
            readData.LineData.Sort();
            // データの格納
            SetData(fileName, readData);
        }

        /// <summary>
        /// 特定のファイルから取り込んだ情報を特定のクラスに格納する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="readData">読み込んだデータを格納したクラス</param>
        private void SetData(string fileName, DefFileEntity readData) {
            // Every branch below follows one pattern. It builds a typed entity per row, fills its
            // properties by switching on the 1-based column number (columns not listed are
            // ignored), sorts the collection and replaces the matching property of _calculateData.
            // Files that match no branch leave the entity unchanged. Floor names come from either
            // the standard file or BLOCK_NAME.DEF.
            if (IsValidFileName(fileName, FileInfo.FloorName.Name) || IsValidFileName(fileName, BlockName)) {
                // Nothing is assigned until every row has parsed. An int.Parse or float.Parse
                // failure in any row throws FormatException out of Read and leaves the earlier
                // collection in place; this holds for every branch.
                FloorNameCollection collection = new FloorNameCollection();
                foreach (CommonEntity item in readData.LineData) {
                    FloorNameEntity data = new FloorNameEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //階番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //階名称
                                data.Name = dataEntity.Data;
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.FloorNameDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.TenantName.Name)) {
                TenantNameCollection collection = new TenantNameCollection();
                foreach (CommonEntity item in readData.LineData) {
                    TenantNameEntity data = new TenantNameEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //テナント番号
                                data.No = Int32.Parse(dataEntity.Data);
                                break;
                            case 2: //テナント名称
                                data.Name = dataEntity.Data;
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.TenantNameDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AreaName.Name) || IsValidFileName(fileName, EreaName)) {
                // Area names come from either the standard area-name file or EREA_NAME.DEF, the
                // name LoadTargetCreator substitutes on AG servers. Both fill AreaNameDef.
                AreaNameCollection collection = new AreaNameCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AreaNameEntity data = new AreaNameEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //エリア番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //エリア名称
                                data.Name = dataEntity.Data;
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AreaNameDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AcName.Name)) {
                AcNameCollection collection = new AcNameCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AcNameEntity data = new AcNameEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //インターフェース室内ユニット番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //ユニット名称
                                data.Name = dataEntity.Data;
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AcNameDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AcMap.Name)) {
                // AcMap rows map eleven columns. The unit type in column 6 is the same field Read
                // checked at index 5 to set AcMapSmms and the interface flag.
                AcMapCollection collection = new AcMapCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AcMapEntity data = new AcMapEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //No. 空調室内ユニット番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //空調ローカルサーバ番号
                                data.LocalServerNo = int.Parse(dataEntity.Data);
                                break;
                            case 3: //空調インターフェース番号
                                data.InterfaceNo = int.Parse(dataEntity.Data);
                                break;
                            case 4: //空調ライン番号
                                data.LineAddress = int.Parse(dataEntity.Data);
                                break;
                            case 5: //室内ユニットアドレス
                                data.IndoorNo = int.Parse(dataEntity.Data);
                                break;
                            case 6: //ユニット種類
                                data.UnitType = int.Parse(dataEntity.Data);
                                break;
                            case 7: //階番号
                                data.FloorNo = int.Parse(dataEntity.Data);
                                break;
                            case 8: //テナント番号
                                data.TenantNo = int.Parse(dataEntity.Data);
                                break;
                            case 9: //エリア番号
                                data.AreaNo = int.Parse(dataEntity.Data);
                                break;
                            case 10: //扉錠監視線番号
                                data.DoorLock = int.Parse(dataEntity.Data);
                                break;
                            case 11: //火災監視線番号
                                data.FireAlarm = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AcMapDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AcGroup.Name)) {
                AcGroupCollection collection = new AcGroupCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AcGroupEntity data = new AcGroupEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //No. 空調グループ番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //空調ローカルサーバ番号
                                data.LocalServerNo = int.Parse(dataEntity.Data);
                                break;
                            case 3: //空調インターフェース番号
                                data.InterfaceNo = int.Parse(dataEntity.Data);
                                break;
                            case 4: //空調ライン番号
                                data.LineAddress = int.Parse(dataEntity.Data);
                                break;
                            case 5: //グループの室内ユニットアドレス
                                data.IndoorNo = int.Parse(dataEntity.Data);
                                break;
                            case 6: //ユニット種類
                                data.UnitType = int.Parse(dataEntity.Data);
                                break;
                            case 7: //グループの室外ユニットアドレス
                                data.OutdoorNo = int.Parse(dataEntity.Data);
                                break;
                            case 8: //空調中継No
                                data.Parent = int.Parse(dataEntity.Data);
                                break;
                            case 9: //テナント番号
                                data.TenantNo = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AcGroupDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.OutGroup.Name)) {
                // An OutGroup file may legitimately be empty while AcMapSmms is false. OutGroupDef
                // is then replaced by an empty collection.
                OutGroupCollection collection = new OutGroupCollection();
                foreach (CommonEntity item in readData.LineData) {
                    OutGroupEntity data = new OutGroupEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //No. 空調グループ番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //空調ローカルサーバ番号
                                data.LocalServerNo = int.Parse(dataEntity.Data);
                                break;
                            case 3: //空調インターフェース番号
                                data.InterfaceNo = int.Parse(dataEntity.Data);
                                break;
                            case 4: //空調ライン番号
                                data.LineAddress = int.Parse(dataEntity.Data);
                                break;
                            case 5: //室外ユニットアドレス
                                data.OutdoorAddress = int.Parse(dataEntity.Data);
                                break;
                            case 6: //ユニット種類
                                data.UnitType = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.OutGroupDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.WhmChannel.Name)) {
                WhmChanelCollection collection = new WhmChanelCollection();
                foreach (CommonEntity item in readData.LineData) {
                    WhmChanelEntity data = new WhmChanelEntity();
                    //4.1以降、PLS定数が無い場合があるので、ここで通る時はデフォルト値を入れておく
                    data.Pulse = (float)_parameter.PLS_CONST;
                    // Pulse starts at PLS_CONST, so a row with no fourth field still carries a
                    // pulse constant.
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //通し番号
                                data.MetorNo = int.Parse(dataEntity.Data);
                                break;
                            case 2: //デバイスID
                                data.DeviceID = dataEntity.Data;
                                break;
                            case 3: //チャンネル
                                data.Channel = int.Parse(dataEntity.Data);
                                break;
                            // The fourth column overrides the default only when GET_PLS is on;
                            // with it off, the value in the file is ignored and PLS_CONST is kept.
                            // float.Parse uses the current culture here, which is why WhmChannel
                            // fields were separator-converted in Read.
                            case 4: //PLS定数
                                //LPS使用時は、A/DパルスじゃないのでPLS定数指定は無効
                                data.Pulse = _parameter.GET_PLS ? float.Parse(dataEntity.Data) : (float)_parameter.PLS_CONST;
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.WhmChanelDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.WhmMap.Name)) {
                // Columns 3 to 15 are parsed as floats under the current culture. A 15-column row
                // fills Heater1 to Heater3, while shorter rows accepted by Read leave the later
                // properties unassigned by this loop.
                WhmMapCollection collection = new WhmMapCollection();
                foreach (CommonEntity item in readData.LineData) {
                    WhmMapEntity data = new WhmMapEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //No. 空調室内ユニット番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //電力量計No.
                                data.MeterNo = int.Parse(dataEntity.Data);
                                break;
                            case 3: //グループ内HP室内機
                                data.GroupIndoorHP = float.Parse(dataEntity.Data);
                                break;
                            case 4: //グループ内フアン・モータ-室内機
                                data.GroupIndoorFanMotor = float.Parse(dataEntity.Data);
                                break;
                            case 5: //グループ内ヒ-タ-室内機
                                data.GroupIndoorHeater = float.Parse(dataEntity.Data);
                                break;
                            case 6: //グループ内ヒ-タ-室外機
                                data.GroupOutdoorHeater = float.Parse(dataEntity.Data);
                                break;
                            case 7: //インターフェース室内機
                                data.InterfaceIndoor = float.Parse(dataEntity.Data);
                                break;
                            case 8: //室外機HP室外ユニット
                                data.OutdoorHP = float.Parse(dataEntity.Data);
                                break;
                            case 9: //室外機ヒーター室外ユニット
                                data.OutdoorHeater = float.Parse(dataEntity.Data);
                                break;
                            case 10: //インターフェースグループ室内機
                                data.InterfaceIndoorGroup = float.Parse(dataEntity.Data);
                                break;
                            case 11: //インターフェースグループ室外機
                                data.InterfaceOutdoorGroup = float.Parse(dataEntity.Data);
                                break;
                            case 12: //インターフェースグループ室外ユニット
                                data.InterfaceOutdoorUnit = float.Parse(dataEntity.Data);
                                break;
                            case 13: //空冷機単機1,ヒーター
                                data.Heater1 = float.Parse(dataEntity.Data);
                                break;
                            case 14: //空冷機単機2,ヒーター
                                data.Heater2 = float.Parse(dataEntity.Data);
                                break;
                            case 15: //空冷機単機3,ヒーター
                                data.Heater3 = float.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.WhmMapDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.WhmOutMap.Name)) {
                // Rows accepted after the column warning in Read may be shorter or longer. Only
                // the columns present up to 14 are assigned, and column 14 fills HeaterCustom.
                WhmOutMapCollection collection = new WhmOutMapCollection();
                foreach (CommonEntity item in readData.LineData) {
                    WhmOutMapEntity data = new WhmOutMapEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //Map番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //電力量計No.
                                data.MetorNo = int.Parse(dataEntity.Data);
                                break;
                            case 3: //ユニットタイプ
                                data.UnitType = int.Parse(dataEntity.Data);
                                break;
                            case 4: //室外機No
                                data.OutdoorNo = int.Parse(dataEntity.Data);
                                break;
                            case 5: //空調ローカルサーバ番号
                                data.LocalServerNo = int.Parse(dataEntity.Data);
                                break;
                            case 6: //空調インターフェース番号
                                data.InterfaceNo = int.Parse(dataEntity.Data);
                                break;
                            case 7: //空調ライン番号
                                data.LineAddress = int.Parse(dataEntity.Data);
                                break;
                            case 8: //室外ユニットアドレス
                                data.OutdoorAddress = int.Parse(dataEntity.Data);
                                break;
                            case 9: //空気圧縮機室外ユニットアドレス
                                data.AirCompressorLineAddress = int.Parse(dataEntity.Data);
                                break;
                            case 10:
                                data.OutdoorUnitNo = int.Parse(dataEntity.Data);
                                break;
                            case 11: //出力室外機ヒーター１
                                data.Heater1 = float.Parse(dataEntity.Data);
                                break;
                            case 12: //出力室外機ヒーター２
                                data.Heater2 = float.Parse(dataEntity.Data);
                                break;
                            case 13: //出力室外機ヒーター３
                                data.Heater3 = float.Parse(dataEntity.Data);
                                break;
                            case 14: //出力室外機ヒーター４
                                data.HeaterCustom = float.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.WhmOutMapDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AnbunName.Name)) {
                // Column 2 is kept as text; the other two columns are parsed as integers.
                AnbunNameCollection collection = new AnbunNameCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AnbunNameEntity data = new AnbunNameEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: //アンビル区分No.
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //テナント名称
                                data.TenantName = dataEntity.Data;
                                break;
                            case 3: //アンビル合計区分
                                data.TotalDivision = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AnbunNameDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AnbunMap.Name)) {
                AnbunMapCollection collection = new AnbunMapCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AnbunMapEntity data = new AnbunMapEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: // No. 空調室内ユニット番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: //アンビル区分No.
                                data.TenantNo = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AnbunMapDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.Anbun.Name)) {
                // The Anbun file produces no collection; one row of the sorted list sets three run
                // parameters directly on _parameter. If the first row's first field is empty (a
                // comma-leading line, allowed only for this file), the second row is used. For
                // example, a second row starting "2,1,0.5" gives ANBUN_MODE 2, OUT_MODE 1 and
                // COMP_2_KW 0.5.
                if (readData.LineData[0].Items[0].Data.Length > 0) {
                    _parameter.ANBUN_MODE = short.Parse(readData.LineData[0].Items[0].Data);
                    _parameter.OUT_MODE = short.Parse(readData.LineData[0].Items[1].Data);
                    _parameter.COMP_2_KW = float.Parse(readData.LineData[0].Items[2].Data);
                } else {
                    // This fallback needs at least two stored rows with three or more fields each.
                    // short.Parse and float.Parse use the current culture, matching the separator
                    // conversion done in Read.
                    _parameter.ANBUN_MODE = short.Parse(readData.LineData[1].Items[0].Data);
                    _parameter.OUT_MODE = short.Parse(readData.LineData[1].Items[1].Data);
                    _parameter.COMP_2_KW = float.Parse(readData.LineData[1].Items[2].Data);
                }
            } else if (IsValidFileName(fileName, FileInfo.AnbunNum.Name)) {
                AnbunInNumCollection collection = new AnbunInNumCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AnbunInNumEntity data = new AnbunInNumEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: // アンビル室外機番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: // ユニット種別
                                data.UnitType = int.Parse(dataEntity.Data);
                                break;
                            case 3: // 室内機個数
                                data.IndoorCount = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AnbunInNumDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AnbunRated.Name)) {
                AnbunInRatedCollection collection = new AnbunInRatedCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AnbunInRatedEntity data = new AnbunInRatedEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: // アンビル定格番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: // ユニット種別
                                data.UnitType = int.Parse(dataEntity.Data);
                                break;
                            case 3: // 運転モードA
                                data.RatedA = int.Parse(dataEntity.Data);
                                break;
                            case 4: // 運転モードB
                                data.RatedB = int.Parse(dataEntity.Data);
                                break;
                            case 5: // 運転モードC
                                data.RatedC = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AnbunInRatedDef = collection;
            } else if (IsValidFileName(fileName, FileInfo.AcAnbunMap.Name)) {
                AcAnbunMapCollection collection = new AcAnbunMapCollection();
                foreach (CommonEntity item in readData.LineData) {
                    AcAnbunMapEntity data = new AcAnbunMapEntity();
                    foreach (CommonDataEntity dataEntity in item.Items) {
                        switch (dataEntity.No + 1) {
                            case 1: // No. 空調室内ユニット番号
                                data.No = int.Parse(dataEntity.Data);
                                break;
                            case 2: // 空調Map用アンビル区分No.
                                data.TenantNo = int.Parse(dataEntity.Data);
                                break;
                        }
                    }
                    collection.Add(data);
                }
                collection.Sort();
                _calculateData.AcAnbunMapDef = collection;
            }
        }

        /// <summary>
        /// アンビル定義ファイルに起動パラメータを書くなどをさせないために、別のメソッドを作成した
        /// </summary>
        public void ReadAnbunDef() {
            // The defaults are written first so they remain when no Anbun file is read: ANBUN_MODE
            // 1, OUT_MODE 1, COMP_2_KW 0.75.
            _parameter.ANBUN_MODE = 1;
            _parameter.OUT_MODE = 1;
            _parameter.COMP_2_KW = 0.75f;
            // There are three cases. If the Anbun file exists, it is read as Must and overwrites
            // the defaults. If it is absent but the AcMap file exists, the defaults are kept. If
            // both are absent, FileNotFoundException is thrown with the resource message.
            if (!File.Exists(Path.Combine(_parameter.READ_PATH, DefDirectory, FileInfo.Anbun.Name))) {
                if (!File.Exists(Path.Combine(_parameter.READ_PATH, DefDirectory, FileInfo.AcMap.Name))) {
                    throw new FileNotFoundException(ReportsResources.ReportsResources_AnbunDef_ColumnCount_Different);
                }
            } else {
                // A column mismatch in this file throws ApplicationException in Read, and
                // comma-leading rows are kept for the fallback in SetData.
                Read(FileInfo.Anbun.Name, FileInfo.Anbun.FieldCount, ReadMethod.Must);
            }
        }

        /// <summary>
        /// グループ名定義ファイルを読み込むのに使うメソッド
        /// </summary>
        public void ReadGroupNameDef() {
            // An absent group-name file is not an error. GroupNames then keeps whatever values it
            // already had.
            if (!File.Exists(Path.Combine(_parameter.READ_PATH, DefDirectory, FileInfo.GroupName.Name))) return;
            Read(FileInfo.GroupName.Name, FileInfo.GroupName.FieldCount, ReadMethod.Must);
        }
        /// <summary>
        /// SMMSの空調Map用設定ファイルの読み込みおよびチェックを行うメソッド
        /// </summary>
        /// <returns></returns>
        public int CheckMmsReadAcMapDef() {
            // The flag is cleared first so that the result depends only on this AcMap file. Read
            // sets it when any row has unit type 0 or 10.
            _calculateData.AcMapSmms = false;
            Read(FileInfo.AcMap.Name, FileInfo.AcMap.FieldCount, ReadMethod.Must);
            // Returns 1 when such a row was found and 2 otherwise. A read or check failure comes
            // out as an exception, not a return code.
            return _calculateData.AcMapSmms ? 1 : 2;
        }

        /// <summary>
        /// 引数で指定されたファイル名と右引数で指定されたファイル名が合致しているか判定します
        /// 判定時には拡張子を含めて判定しません
        /// </summary>
        /// <param name="target"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private static bool IsValidFileName(string target, string right) {
            // Compares whole names, extension included, ignoring case under invariant-culture
            // rules. For example, "block_name.def" matches BlockName, but "BLOCK_NAME" does not.
            return string.Equals(target, right, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion
    }

    /// <summary>
    /// 小数点の判定を置き換える機能を持つクラス
    /// </summary>
    public class DecimalSeparatorReplacer {
        /// <summary>
        /// エントリ値の小数判定
        /// </summary>
        private string OldSeparator => System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// ローカルの小数判定
        /// </summary>
        private string NewSeparator => System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// データを表す文字列を置換した上で取得します
        /// </summary>
        /// <param name="baseString"></param>
        /// <returns></returns>
        public string GetString(string baseString) {
            // Returns the input unchanged unless a conversion is needed. The separators are read
            // from the cultures on each access, so a change of CurrentCulture during the run takes
            // effect on the next value.
            if (!IsReplacable(baseString)) return baseString;

            return ExecuteReplace(baseString);
        }

        /// <summary>
        /// 置き換えの可否を判定します
        /// </summary>
        /// <param name="baseString"></param>
        /// <returns></returns>
        private bool IsReplacable(string baseString) {
            // 小数判定が同一なら置き換える必要がない
            if (this.OldSeparator == this.NewSeparator) return false;

            // Only strings that parse as an invariant-culture float are changed: optional sign,
            // decimal point, exponent and surrounding spaces, but no thousands separators. A
            // string that parses but has no '.' is also returned as is, e.g. "12".
            double dummy;
            if (!double.TryParse(baseString,
                    System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out dummy)) return false;

            // 文字列フォーマットの変換を行うかのポイントは「抱える文字列に小数判定を含むか」
            return baseString.IndexOf(this.OldSeparator,
                       System.StringComparison.InvariantCulture) >= 0;
        }

        /// <summary>
        /// パース前の置換を実行します
        /// </summary>
        /// <param name="baseString"></param>
        /// <returns></returns>
        private string ExecuteReplace(string baseString) {
            // Replaces every occurrence of the invariant separator, e.g. "1.5E3" becomes "1,5E3"
            // under a comma culture, which the culture-dependent float.Parse then accepts.
            return baseString.Replace(this.OldSeparator,
                this.NewSeparator);
        }
    }

    /// <summary>
    /// システム種類に応じて読み込むファイルや項目数をセットするクラス
    /// </summary>
    public class LoadTargetCreator {
        /// <summary>BLOCK_NAME.DEFのファイル名</summary>
        protected const string BlockName = "BLOCK_NAME.DEF";
        /// <summary>EREA_NAME.DEFのファイル名</summary>
        protected const string EreaName = "EREA_NAME.DEF";

        /// <summary>
        /// システムタイプに応じて読み込むファイルや項目数をセットする
        /// </summary>
        /// <param name="systemType">システム種別</param>
        /// <param name="serverTypes">サーバー種別(AG or SP)</param>
        /// <param name="dataDirectory">定義(def)ファイルがあるフォルダへのパス</param>
        /// <param name="useAcAnbunMap">空調アンビル定義ファイル用の処理を適用するか</param>
        /// <returns></returns>
        public CalculateParameter Create(SystemTypes systemType, ServerTypes serverTypes, string dataDirectory, bool useAcAnbunMap) {
            // Builds the ordered list of files to read for one system type. The order follows
            // FileInfo.GetValues, and AcAnbunMap, when requested, is appended last.
            CalculateParameter parameter = new CalculateParameter();

            foreach (FileInformationEntity target in FileInfo.GetValues()) {
                // AcAnbunMap is skipped here and added only at the end when useAcAnbunMap is true.
                // Entries whose names begin with '.' are not listed at all.
                if (target == FileInfo.AcAnbunMap) continue;
                if (target.Name.StartsWith(".")) continue;

                // The older building-name file is considered only for the three Mlit variants.
                // Every other system type skips it before the switch.
                if (target == FileInfo.OldBulidName && systemType != SystemTypes.Mlit && systemType != SystemTypes.MlitLite && systemType != SystemTypes.MlitSimple) continue;

                switch (systemType) {
                    case SystemTypes.Normal:
                    case SystemTypes.LimitedTime:
                    case SystemTypes.Limited:
                        // Normal, LimitedTime and Limited do not list the group-name file. On AG
                        // servers, the floor and area entries use BLOCK_NAME.DEF and EREA_NAME.DEF
                        // instead, which SetData maps to the same floor and area collections.
                        if (target.Name != FileInfo.GroupName.Name) {
                            string fileName = target.Name;
                            if (serverTypes == ServerTypes.AG && target.Name == FileInfo.FloorName.Name) {
                                fileName = BlockName;
                            } else if (serverTypes == ServerTypes.AG && target.Name == FileInfo.AreaName.Name) {
                                fileName = EreaName;
                            }

                            // WhmChannel expects 3 columns for LimitedTime and 4 otherwise. In
                            // Read, a line is accepted when it has this count or, failing that,
                            // the count that GET_PLS allows.
                            int columnCount = target.FieldCount;
                            if (target == FileInfo.WhmChannel) {
                                columnCount = systemType == SystemTypes.LimitedTime ? 3 : 4;
                            }

                            // For LimitedTime, the AnbunNum and AnbunRated files are optional, and
                            // Read skips them when absent. All other entries in this case are
                            // required.
                            ReadMethod readMethod = ReadMethod.Must;
                            if (systemType == SystemTypes.LimitedTime && (target == FileInfo.AnbunNum || target == FileInfo.AnbunRated))
                                readMethod = ReadMethod.Option;

                            // Each setting pairs the possibly substituted file name with its
                            // column count and read method. Read builds the full path from
                            // READ_PATH and the DEF folder.
                            parameter.ReadSettings.Add(new ReadFileSetting(fileName, columnCount, readMethod));
                        }
                        break;
                    case SystemTypes.Mlit:
                    case SystemTypes.MlitLite:
                    case SystemTypes.MlitSimple:
                        // Mlit variants list the building-name file only when it exists in
                        // dataDirectory. They list the older one only when it exists and the newer
                        // one does not, so at most one of the two appears.
                        if (target == FileInfo.BulidName
                            && !File.Exists(Path.Combine(dataDirectory, target.Name))) continue;

                        if (target == FileInfo.OldBulidName
                            && (File.Exists(Path.Combine(dataDirectory, FileInfo.BulidName.Name))
                                || !File.Exists(Path.Combine(dataDirectory, target.Name)))) continue;

                        // The group-name file is optional for Mlit variants, so Read returns
                        // without error when it is absent.
                        ReadMethod mlitReadMethod = target == FileInfo.GroupName ? ReadMethod.Option : ReadMethod.Must;
                        parameter.ReadSettings.Add(new ReadFileSetting(target.Name, target.FieldCount, mlitReadMethod));
                        break;
                    default:
                        // Any other system type reads each remaining entry as required, with its
                        // default column count.
                        parameter.ReadSettings.Add(new ReadFileSetting(target.Name, target.FieldCount, ReadMethod.Must));
                        break;
                }
            }
            if (useAcAnbunMap) {
                parameter.ReadSettings.Add(new ReadFileSetting(FileInfo.AcAnbunMap.Name,
                    FileInfo.AcAnbunMap.FieldCount, ReadMethod.Must));
            }
            return parameter;
        }
    }

    /// <summary>
    /// 運転パラメータのファイルの読み書きをするクラス
    /// </summary>
    public class ParameterManager {
        /// <summary>
        /// Loads the run parameters from the XML file named by the "Parameter" application setting,
        /// relative to the application path. A null result from the serializer yields a new
        /// Parameter.
        /// </summary>
        public Parameter Read() {
            string path = Path.Combine(AppUtils.GetAppPath(), AppUtils.GetAppSetting("Parameter"));

            var serializer = new VALRIVIA.Framework.Serialization.XmlFileSerializer<Parameter>();
            return serializer.Deserialize(path) ?? new Parameter();
        }

        /// <summary>
        /// Writes the entity as XML to the same path that Read loads from.
        /// </summary>
        public void Write(Parameter entity) {
            string path = Path.Combine(AppUtils.GetAppPath(), AppUtils.GetAppSetting("Parameter"));

            var serializer = new VALRIVIA.Framework.Serialization.XmlFileSerializer<Parameter>();
            serializer.Serialize(path, entity);
        }
    }
    #endregion
}
