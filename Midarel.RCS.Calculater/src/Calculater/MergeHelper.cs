/*
 * Combines the RPT, HET and WHM records gathered from several servers so that each key appears
 * only once. Calculate merges the three lists in turn. Each merge groups its list in a dictionary,
 * creates a fresh entity for the first record of each key and adds every record's counters into
 * it. It then replaces the list's contents with the merged entities and sorts them. The merged
 * lists stay in the client's CalculateData, where later steps read them.
 */
using System;
using System.Collections.Generic;
using Midarel.RCS.Entity;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 複数ファイルから取得したデータをマージするためのクラス。
    /// </summary>
    public class MergeHelper
    {
        /// <summary>
        /// 使用しているシステムでの按分計算Clientのフィールド。
        /// </summary>
        private AnbunClient _client;

        /// <summary>
        /// 使用しているシステムでの按分計算Client。
        /// </summary>
        public AnbunClient Client
        {
            get
            {
                return this._client;
            }

            set
            {
                this._client = value;
            }
        }

        /// <summary>
        /// 按分計算データのショートカット。
        /// </summary>
        private CalculateDataEntity CalculateData
        {
            get
            {
                // Read from the client on each access, so assigning a different Client changes
                // which data later merges work on.
                return this._client.CalculateData;
            }
        }

        /// <summary>
        /// システム設定のショートカット。
        /// </summary>
        private Parameter Parameter
        {
            get
            {
                return this._client.Parameter;
            }
        }

        /// <summary>
        /// Mergerのコンストラクタ
        /// </summary>
        /// <param name="client">使用しているシステムでの按分計算Client</param>
        public MergeHelper(AnbunClient client)
        {
            this._client = client;
        }

        /// <summary>
        /// 接続されている複数サーバから取得したデータをマージする処理。
        /// </summary>
        public void Calculate()
        {
            this.MergeRptData();
            this.MergeHetData();
            this.MergeWhmData();
        }

        /// <summary>
        /// Rptデータを取得したものをマージする。
        /// </summary>
        private void MergeRptData()
        {
            // RPT records are grouped by their string Key. The new entity takes No and TenantNo
            // through its constructor and Date from the first record seen, then is stored under
            // its own Key.
            Dictionary<string, RptEntity> map = new Dictionary<string, RptEntity>();
            foreach (RptEntity item in this.CalculateData.RptFile)
            {
                RptEntity entity = null;
                if (!map.TryGetValue(item.Key, out entity))
                {
                    entity = new RptEntity(item.No, item.TenantNo);
                    entity.Date = item.Date;
                    map.Add(entity.Key, entity);
                }

                // 合算する
                entity.StopCount += item.StopCount;
                // Only the counters listed here are summed, so run times of 40 and 25 for one key
                // give 65. No other field of the input records is copied into the merged entity
                // here.
                entity.RunTime += item.RunTime;
                entity.InTimeRumTime += item.InTimeRumTime;
                entity.InTimeCompRunTimeConversion += item.InTimeCompRunTimeConversion;
                entity.InTimeFanRunTimeConversion += item.InTimeFanRunTimeConversion;
                entity.InTimeIndoorHeaterTime += item.InTimeIndoorHeaterTime;
                entity.InTimeOutdoorHeaterTime += item.InTimeOutdoorHeaterTime;
                entity.OutTimeRunTime += item.OutTimeRunTime;
                entity.OutTimeCompRunTimeConversion += item.OutTimeCompRunTimeConversion;
                entity.OutTimeFanRunTimeConversion += item.OutTimeFanRunTimeConversion;
                entity.OutTimeIndoorHeaterTime += item.OutTimeIndoorHeaterTime;
                entity.OutTimeOutdoorHeaterTime += item.OutTimeOutdoorHeaterTime;
            }

            // The same list object is cleared and refilled, so anything holding it sees the merged
            // records. The sort afterwards means dictionary order does not matter.
            this.CalculateData.RptFile.Clear();
            this.CalculateData.RptFile.AddRange(map.Values);
            this.CalculateData.RptFile.Sort();
        }

        /// <summary>
        /// Hetデータを取得したものをマージする。
        /// </summary>
        private void MergeHetData()
        {
            // HET records merge by number, and Date again comes from the first record for each
            // number.
            Dictionary<int, HetEntity> map = new Dictionary<int, HetEntity>();
            foreach (HetEntity item in this.CalculateData.HetFile)
            {
                HetEntity entity = null;
                if (!map.TryGetValue(item.No, out entity))
                {
                    entity = new HetEntity(item.No);
                    entity.Date = item.Date;
                    map.Add(entity.No, entity);
                }

                // The six heater run times are summed per number.
                entity.InTimeHeaterRunTime1 += item.InTimeHeaterRunTime1;
                entity.InTimeHeaterRunTime2 += item.InTimeHeaterRunTime2;
                entity.InTimeHeaterRunTime3 += item.InTimeHeaterRunTime3;
                entity.OutTimeHeaterRunTime1 += item.OutTimeHeaterRunTime1;
                entity.OutTimeHeaterRunTime2 += item.OutTimeHeaterRunTime2;
                entity.OutTimeHeaterRunTime3 += item.OutTimeHeaterRunTime3;
            }

            this.CalculateData.HetFile.Clear();
            this.CalculateData.HetFile.AddRange(map.Values);
            this.CalculateData.HetFile.Sort();
        }

        /// <summary>
        /// WHMデータを取得したものをマージする。
        /// </summary>
        private void MergeWhmData()
        {
            // WHM records merge by meter number and sum only Pulse, so pulses of 100 and 50 for
            // one meter give 150.
            Dictionary<int, WhmEntity> map = new Dictionary<int, WhmEntity>();
            foreach (WhmEntity item in this.CalculateData.WhmFile)
            {
                WhmEntity entity = null;
                if (!map.TryGetValue(item.MeterNo, out entity))
                {
                    entity = new RCS.Entity.WhmEntity(item.MeterNo);
                    entity.Date = item.Date;
                    map.Add(entity.MeterNo, entity);
                }

                entity.Pulse += item.Pulse;
            }

            // Replaced and sorted the same way as the other two lists.
            this.CalculateData.WhmFile.Clear();
            this.CalculateData.WhmFile.AddRange(map.Values);
            this.CalculateData.WhmFile.Sort();
        }
    }
}
