/*
 * Holds a fixed set of FileInformationEntity descriptors as public static fields, each built from
 * a file name or dot-prefixed suffix, an integer and, for most of them, a column-information
 * constant. A static constructor uses reflection to read this class's own public static fields and
 * collect their values into a private list. GetValues hands that list out, so callers can iterate
 * over every descriptor without naming each field. Adding a new public static field is therefore
 * enough to include it in that enumeration.
 */
using System.Collections.Generic;
using Midarel.RCS.Entity;
using System.Reflection;

namespace Midarel.RCS
{
    /// <summary>
    /// ファイル情報
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// Filled once by the static constructor. Because the field is private, the public-only
        /// reflection filter leaves it out of its own contents.
        /// </summary>
        private static List<FileInformationEntity> _values;

        /// <summary>
        /// 建物定義ファイル名称読み込み
        /// </summary>
        public static readonly FileInformationEntity BulidName 
            = new FileInformationEntity("BUILD_NAME.DEF", 1, ConstClass.COLUMN_INFORMATION_BUILDNAME);
        /// <summary>
        /// 建物定義ファイル名称読み込み(旧バージョン)
        /// </summary>
        public static readonly FileInformationEntity OldBulidName
            = new FileInformationEntity("BUILDING_NAME.DEF", 1, ConstClass.COLUMN_INFORMATION_BUILDNAME);
        /// <summary>
        /// 階定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity FloorName
            = new FileInformationEntity("FLOOR_NAME.DEF", 3, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// テナント定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity TenantName
            = new FileInformationEntity("TENANT_NAME.DEF", 3, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 用途定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AreaName
            = new FileInformationEntity("AREA_NAME.DEF", 3, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 含有率管理テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity GroupName
            = new FileInformationEntity("GROUP_NAME.DEF", 3, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 空調機器定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AcName
            = new FileInformationEntity("AC_NAME.DEF", 3, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 空調熱源用管接続高圧計テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AcMap
            = new FileInformationEntity("AC_MAP.DEF", 11, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 空調グループ集計用定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AcGroup
            = new FileInformationEntity("AC_GROUP.DEF", 9, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 外気計グループ集計用定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity OutGroup
            = new FileInformationEntity("OUT_GROUP.DEF", 6, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 電力計チャネル名称用定義テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity WhmChannel
            = new FileInformationEntity("WHM_CH.DEF", 4, ConstClass.COLUMN_INFORMATION_WHM_CHANNEL);
        /// <summary>
        /// 電力計計算用管接続高圧計テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity WhmMap
            = new FileInformationEntity("WHM_MAP.DEF", 12, ConstClass.COLUMN_INFORMATION_WHM_MAP);
        /// <summary>
        /// 電力計グループ管接続高圧計テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity WhmOutMap
            = new FileInformationEntity("WHM_OUT_MAP.DEF", 14, ConstClass.COLUMN_INFORMATION_WHM_OUT_MAP);
        /// <summary>
        /// 盤定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AnbunName
            = new FileInformationEntity("ANBUN_NAME.DEF", 3);
        /// <summary>
        /// 盤計算用管接続高圧計テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AnbunMap
            = new FileInformationEntity("ANBUN_MAP.DEF", 2);
        /// <summary>
        /// 盤系統数管理テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AnbunNum
            = new FileInformationEntity("ANBUN_IN_NUM.DEF", 3);
        /// <summary>
        /// 盤定格電圧値管理テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AnbunRated
            = new FileInformationEntity("ANBUN_IN_RATED.DEF", 5);
        /// <summary>
        /// 盤管理テーブル定義ファイル名
        /// </summary>
        public static readonly FileInformationEntity Anbun
            = new FileInformationEntity("ANBUN.DEF", 3);
        /// <summary>
        /// 空調熱源用盤管接続高圧計テーブル定義ファイル名称
        /// </summary>
        public static readonly FileInformationEntity AcAnbunMap
            = new FileInformationEntity("AC_ANBUN_MAP.DEF", 2);
        /// <summary>
        /// 実測ファイル名称
        /// </summary>
        public static readonly FileInformationEntity Rpt
            = new FileInformationEntity(".RPT", 14, ConstClass.COLUMN_INFORMATION_DEFAULT);
        /// <summary>
        /// 電力計ファイル名称
        /// </summary>
        public static readonly FileInformationEntity Whm
            = new FileInformationEntity(".WHM", 2, ConstClass.COLUMN_INFORMATION_WHM);
        /// <summary>
        /// 計量明細ファイル名称
        /// </summary>
        public static readonly FileInformationEntity Het
            = new FileInformationEntity(".HET", 7, ConstClass.COLUMN_INFORMATION_HET);

        /// <summary>
        /// Static field initializers run before this body, so every public field already holds its
        /// entity when reflection reads it here.
        /// </summary>
        static FileInfo()
        {
            // Public excludes the private _values list, and DeclaredOnly limits the scan to fields
            // declared on this class. Reflection does not promise to return fields in declaration
            // order, so code should not rely on the position of an entry in _values.
            FieldInfo[] fields
                = typeof(FileInfo).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.GetField | BindingFlags.SetField);

            // Created here rather than at its declaration so that the list and its filling happen
            // in one place, after all public fields are set.
            _values = new List<FileInformationEntity>();

            // Every public static field must be a FileInformationEntity. A field of any other type
            // would make the cast below throw inside the static constructor, and the whole type
            // would then fail to initialize.
            foreach (FieldInfo f in fields)
            {
                // GetValue with a null target reads a static field, so no instance of FileInfo is
                // needed.
                _values.Add((FileInformationEntity)f.GetValue(null));
            }
        }

        /// <summary>
        /// Returns the list instance itself, not a copy. It always contains every public
        /// descriptor, including both the current and the older building-name entries.
        /// </summary>
        public static IEnumerable<FileInformationEntity> GetValues()
        {
            return _values;
        }
    }
}
