/*
 * Ties a meter number from the meter list to a device ID, a channel and a pulse value, and orders
 * entries by that meter number so the collection's lookup can find one by it. The constructors set
 * only the meter number. DeviceID stays null, and Channel and Pulse stay 0, until they are
 * assigned.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 電力計CHマップ用Entityクラス
    /// </summary>
    public class WhmChanelEntity : IDefinition, IComparable, IComparable<WhmChanelEntity>
    {
        #region プロパティ
        /// <summary>
        /// Sort and lookup key; the lookup probe carries only this value.
        /// </summary>
        private Int32 _metorNo;

        /// <summary>
        /// 電力計Noリストに記載しているNo
        /// </summary>
        public Int32 MetorNo
        {
            get { return _metorNo; }
            set { _metorNo = value; }
        }

        /// <summary>
        /// Stored as given, with no tab replacement and no null check.
        /// </summary>
        private String _deviceID;

        /// <summary>
        /// デバイスID
        /// </summary>
        public String DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        private Int32 _channel;

        /// <summary>
        /// チャンネル
        /// </summary>
        public Int32 Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// A single-precision value; the class does no arithmetic on it.
        /// </summary>
        private Single _pulse;

        /// <summary>
        /// パルス値
        /// </summary>
        public Single Pulse
        {
            get { return _pulse; }
            set { _pulse = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public WhmChanelEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でWhmChanelEntityクラスを初期化します。
        /// </summary>
        /// <param name="metorNo">
        /// 電力計Noリストに記載しているNo
        /// </param>
        public WhmChanelEntity(Int32 metorNo)
        {
            // The only field assigned; the default constructor gives meter number 0.
            _metorNo = metorNo;
        }

        #endregion

        #region 成長性を考慮した実装（IComparable）
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objがWhmChanelEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null or another type throws ArgumentException.
            if (!(obj is WhmChanelEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((WhmChanelEntity)obj);
        }
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="other">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentNullException">otherがnull参照です。</exception>
        public Int32 CompareTo(WhmChanelEntity other)
        {
            // A typed null throws ArgumentNullException.
            if (other == null) throw new ArgumentNullException("other");

            // Device ID and channel are ignored, so two channels on one meter number compare
            // equal.
            return this.MetorNo.CompareTo(other.MetorNo);
        }
        #endregion
    }
}
