/*
 * Groups five collections used for outdoor crank heater energy: one keyed by meter number, one
 * keyed by heater number, and three ratio collections for the all-time, block and in/out split.
 * Each is created empty with the entity, and the properties can replace any of them. This class
 * does no calculation and does not link the collections to each other.
 */
namespace Midarel.RCS.Entity {
	public class OutCrankEntity {
        #region Fields
        /// <summary>
        /// The field initialisers mean a new instance exposes empty collections rather than null.
        /// </summary>
        private OutCrankMetorCollection _metorCollection = new OutCrankMetorCollection();
        private OutCrankHeaterCollection _heaterCollection = new OutCrankHeaterCollection();
        /// <summary>
        /// The three ratio fields share one type, so each can be totalled with
        /// OutCrankRatioCollection.GetSumRatio.
        /// </summary>
        private OutCrankRatioCollection _ratioAllCollection = new OutCrankRatioCollection();
        private OutCrankRatioCollection _ratioBlockCollection = new OutCrankRatioCollection();
        private OutCrankRatioCollection _ratioLineCollection = new OutCrankRatioCollection();
        #endregion Fields

        #region Properties
        /// <summary>
        /// 室外機毎のクランクヒータ電力量合計算出用分割比データ
        /// </summary>
        public OutCrankMetorCollection MetorCollection{
            get { return _metorCollection; }
            set { _metorCollection = value; }
        }

        /// <summary>
        /// 室外機毎のクランクヒータ電力量合計算出用分割比データ
        /// </summary>
        public OutCrankHeaterCollection HeaterCollection
        {
            get { return _heaterCollection; }
            set { _heaterCollection = value; }
        }

        /// <summary>
        /// 室外機毎のクランクヒータ電力量全時間分割比
        /// </summary>
        public OutCrankRatioCollection RatioAllCollection{
            get { return _ratioAllCollection; }
            set { _ratioAllCollection = value; }
        }

        /// <summary>
        /// 室外機毎のクランクヒータ電力量ブロック化分割比
        /// </summary>
        public OutCrankRatioCollection RatioBlockCollection{
            get { return _ratioBlockCollection; }
            set { _ratioBlockCollection = value; }
        }

        /// <summary>
        /// 室外機毎のクランクヒータ電力量in/out分割比
        /// </summary>
        public OutCrankRatioCollection RatioLineCollection{
            get { return _ratioLineCollection; }
            set { _ratioLineCollection = value; }
        }
        #endregion Properties
    }
}
