/*
 * Holds the calculation and output settings as a set of read/write properties, each of which
 * stores or returns one private field with no checks or conversion. Scalar fields start at their
 * type defaults (false, 0 or null), except OperationHourCorrect, which the constructor sets to 1.
 * The array properties start as fixed-length arrays of 9, 5, 9, 3, 3, 4 and 4 elements. Array
 * getters return the stored array itself, so writing an element changes the setting in place.
 * Because nothing here checks ranges or nulls, code that reads these values has to handle zero,
 * null or out-of-range values.
 */
namespace Midarel.RCS.Entity
{
    /// <summary>
    /// Instances are plain mutable objects, so every holder of the same reference sees a change
    /// made through any setter at once.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Only OperationHourCorrect is given a value here, 1 instead of the float default of 0;
        /// every other member keeps the initial value from its declaration.
        /// </summary>
        public Parameter()
        {
            OperationHourCorrect = 1;

        }

        /// <summary>
        /// Backed by _DEBUGMODE, which is false until something assigns it.
        /// </summary>
        public bool DEBUGMODE
        {
            get
            {
                return this._DEBUGMODE;
            }
            set
            {
                this._DEBUGMODE = value;
            }
        }
        /// <summary>
        /// Stored as decimal, so a rate such as 0.08 is kept exactly rather than as a binary
        /// fraction; it is 0 until set, and negative values are accepted.
        /// </summary>
        public decimal TAX_RATE
        {
            get
            {
                return this._taxRate;
            }
            set
            {
                this._taxRate = value;
            }
        }

        /// <summary>
        /// Stores into _loadPath; it is null until assigned, and no check is made that the path
        /// exists or is well formed.
        /// </summary>
        public string READ_PATH
        {
            get
            {
                return this._loadPath;
            }
            set
            {
                this._loadPath = value;
            }
        }

        /// <summary>
        /// Stores into _savePath; like READ_PATH it is null until assigned and is accepted as
        /// given.
        /// </summary>
        public string SAVE_PATH
        {
            get
            {
                return this._savePath;
            }
            set
            {
                this._savePath = value;
            }
        }

        /// <summary>
        /// Backed by _language; an int that defaults to 0 and takes any value without a range
        /// check.
        /// </summary>
        public int LANGE_SET
        {
            get
            {
                return this._language;
            }
            set
            {
                this._language = value;
            }
        }

        /// <summary>
        /// Backed by _usePulseConstant; it is stored separately from PLS_CONST, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public bool GET_PLS
        {
            get
            {
                return this._usePulseConstant;
            }
            set
            {
                this._usePulseConstant = value;
            }
        }

        /// <summary>
        /// Backed by _pulseConstant; it starts at 0 and the setter accepts 0 or negative values, so
        /// any code that divides by it has to guard that case itself.
        /// </summary>
        public decimal PLS_CONST
        {
            get
            {
                return this._pulseConstant;
            }
            set
            {
                this._pulseConstant = value;
            }
        }

        /// <summary>
        /// Backed by _createPass; false until set.
        /// </summary>
        public bool PASS_DATA
        {
            get
            {
                return this._createPass;
            }
            set
            {
                this._createPass = value;
            }
        }

        /// <summary>
        /// Kept as text in _buildingCode, so a code such as "007" keeps its leading zeros; null
        /// until set.
        /// </summary>
        public string BUILD_CD
        {
            get
            {
                return this._buildingCode;
            }
            set
            {
                this._buildingCode = value;
            }
        }

        /// <summary>
        /// Backed by _activeController; an int defaulting to 0 with no range check.
        /// </summary>
        public int CONT_NO
        {
            get
            {
                return this._activeController;
            }
            set
            {
                this._activeController = value;
            }
        }

        /// <summary>
        /// Backed by _inWorkingHoursPrice; a decimal that is 0 until set, paired with OUT_EL_TANKA.
        /// </summary>
        public decimal IN_EL_TANKA
        {
            get
            {
                return this._inWorkingHoursPrice;
            }
            set
            {
                this._inWorkingHoursPrice = value;
            }
        }

        /// <summary>
        /// Backed by _outOfWorkingHoursPrice; nothing links it to IN_EL_TANKA, so the two prices
        /// may be set independently, left at 0, or equal.
        /// </summary>
        public decimal OUT_EL_TANKA
        {
            get
            {
                return this._outOfWorkingHoursPrice;
            }
            set
            {
                this._outOfWorkingHoursPrice = value;
            }
        }

        /// <summary>
        /// Backed by _currencyUnit; the text is stored exactly as given and is null until set.
        /// </summary>
        public string CURRENCY_UNIT
        {
            get
            {
                return this._currencyUnit;
            }
            set
            {
                this._currencyUnit = value;
            }
        }

        /// <summary>
        /// Returns the live 9-element array from the field initializer, so HOKOKU_KIND[2] = true
        /// changes the setting without calling the setter; assigning a new array replaces it with
        /// no length check, after which fixed-index reads depend on the new length.
        /// </summary>
        public bool[] HOKOKU_KIND
        {
            get
            {
                return this._HOKOKU_KIND;
            }
            set
            {
                this._HOKOKU_KIND = value;
            }
        }

        /// <summary>
        /// Same reference behaviour as HOKOKU_KIND, but the initial array has 5 elements, so valid
        /// indexes start at 0 and end at 4.
        /// </summary>
        public bool[] TENANT_KIND
        {
            get
            {
                return this._TENANT_KIND;
            }
            set
            {
                this._TENANT_KIND = value;
            }
        }

        /// <summary>
        /// Starts as a 9-element array; the getter hands back the stored array itself, and the
        /// setter swaps the reference without copying.
        /// </summary>
        public bool[] BLOCK_KIND
        {
            get
            {
                return this._BLOCK_KIND;
            }
            set
            {
                this._BLOCK_KIND = value;
            }
        }

        /// <summary>
        /// Plain flag with no link to the other *_VISIBLE members; setting it does not change them.
        /// </summary>
        public bool ALL_VISIBLE
        {
            get
            {
                return this._ALL_VISIBLE;
            }
            set
            {
                this._ALL_VISIBLE = value;
            }
        }

        /// <summary>
        /// Independent flag backed by _AIR_VISIBLE, false until set.
        /// </summary>
        public bool AIR_VISIBLE
        {
            get
            {
                return this._AIR_VISIBLE;
            }
            set
            {
                this._AIR_VISIBLE = value;
            }
        }

        /// <summary>
        /// Starts with 3 elements, all false; element writes through the getter change the stored
        /// array directly.
        /// </summary>
        public bool[] ALL_OUT_VISIBLE
        {
            get
            {
                return this._ALL_OUT_VISIBLE;
            }
            set
            {
                this._ALL_OUT_VISIBLE = value;
            }
        }

        /// <summary>
        /// Independent flag backed by _TENANT_VISIBLE; it is not tied to TENANT_IN_OUT_VISIBLE.
        /// </summary>
        public bool TENANT_VISIBLE
        {
            get
            {
                return this._TENANT_VISIBLE;
            }
            set
            {
                this._TENANT_VISIBLE = value;
            }
        }

        /// <summary>
        /// Backed by _TENANT_IN_OUT_VISIBLE; false until set, and stored apart from TENANT_VISIBLE.
        /// </summary>
        public bool TENANT_IN_OUT_VISIBLE
        {
            get
            {
                return this._TENANT_IN_OUT_VISIBLE;
            }
            set
            {
                this._TENANT_IN_OUT_VISIBLE = value;
            }
        }

        /// <summary>
        /// Independent flag backed by _BLOCK_VISIBLE.
        /// </summary>
        public bool BLOCK_VISIBLE
        {
            get
            {
                return this._BLOCK_VISIBLE;
            }
            set
            {
                this._BLOCK_VISIBLE = value;
            }
        }

        /// <summary>
        /// Starts as a 3-element array like ALL_OUT_VISIBLE, with the same pass-by-reference
        /// behaviour.
        /// </summary>
        public bool[] BLOCK_OUT_VISIBLE
        {
            get
            {
                return this._BLOCK_OUT_VISIBLE;
            }
            set
            {
                this._BLOCK_OUT_VISIBLE = value;
            }
        }

        /// <summary>
        /// Unlike the neighbouring visibility settings this is an int, not a bool, so it can carry
        /// more than two states; it defaults to 0.
        /// </summary>
        public int OUT_AIR_VISIBLE
        {
            get
            {
                return this._OUT_AIR_VISIBLE;
            }
            set
            {
                this._OUT_AIR_VISIBLE = value;
            }
        }

        /// <summary>
        /// Backed by _SHEET_LOCK; false until set.
        /// </summary>
        public bool SHEET_LOCK
        {
            get
            {
                return this._SHEET_LOCK;
            }
            set
            {
                this._SHEET_LOCK = value;
            }
        }

        /// <summary>
        /// Stored and returned as the same string, null until set; it is not tied to SHEET_LOCK
        /// here, so either one can be set without the other.
        /// </summary>
        public string SHEET_LOCK_PASSWORD
        {
            get
            {
                return this._SHEET_LOCK_PASSWORD;
            }
            set
            {
                this._SHEET_LOCK_PASSWORD = value;
            }
        }

        /// <summary>
        /// Backed by _NO_USE_PULSECOUNTER; it is stored separately from
        /// NO_USE_PULSECOUNTER_SETTING, which keeps its own values whatever this flag holds.
        /// </summary>
        public bool NO_USE_PULSECOUNTER
        {
            get
            {
                return this._NO_USE_PULSECOUNTER;
            }
            set
            {
                this._NO_USE_PULSECOUNTER = value;
            }
        }

        /// <summary>
        /// Starts as a 4-element int array of zeros; the getter returns the stored array, so
        /// element writes persist.
        /// </summary>
        public int[] NO_USE_PULSECOUNTER_SETTING
        {
            get
            {
                return this._NO_USE_PULSECOUNTER_SETTING;
            }
            set
            {
                this._NO_USE_PULSECOUNTER_SETTING = value;
            }
        }

        /// <summary>
        /// An int rather than a bool, defaulting to 0 and accepting any value.
        /// </summary>
        public int USE_DAILY_MODE
        {
            get
            {
                return this._USE_DAILY_MODE;
            }
            set
            {
                this._USE_DAILY_MODE = value;
            }
        }

        /// <summary>
        /// Backed by _SHOW_READ; false until set.
        /// </summary>
        public bool SHOW_READ
        {
            get
            {
                return this._SHOW_READ;
            }
            set
            {
                this._SHOW_READ = value;
            }
        }

        /// <summary>
        /// Stored separately from SAVED_XLS_OR_XLSX; this class enforces no rule between the two.
        /// </summary>
        public bool EXCEL_VERSION_OVER_2007
        {
            get
            {
                return this._EXCEL_VERSION_OVER_2007;
            }
            set
            {
                this._EXCEL_VERSION_OVER_2007 = value;
            }
        }

        /// <summary>
        /// Starts as a 4-element int array of zeros; replacing it through the setter skips any
        /// length check.
        /// </summary>
        public int[] PRINT_OPTION
        {
            get
            {
                return this._PRINT_OPTION;
            }
            set
            {
                this._PRINT_OPTION = value;
            }
        }

        /// <summary>
        /// A decimal defaulting to 0, stored exactly as assigned.
        /// </summary>
        public decimal PRINT_REVISE
        {
            get
            {
                return this._PRINT_REVISE;
            }
            set
            {
                this._PRINT_REVISE = value;
            }
        }

        /// <summary>
        /// This and the int settings that follow each default to 0 and take any int, including
        /// negatives, since the setters only store the value.
        /// </summary>
        public int SHOW_SUM
        {
            get
            {
                return this._SHOW_SUM;
            }
            set
            {
                this._SHOW_SUM = value;
            }
        }

        /// <summary>
        /// Backed by _SHOW_TANKA; separate from SHOW_TANKA_TNT and SHOW_TANKA_KT, which keep their
        /// own values.
        /// </summary>
        public int SHOW_TANKA
        {
            get
            {
                return this._SHOW_TANKA;
            }
            set
            {
                this._SHOW_TANKA = value;
            }
        }

        public int SUM_SIZE
        {
            get
            {
                return this._SUM_SIZE;
            }
            set
            {
                this._SUM_SIZE = value;
            }
        }

        /// <summary>
        /// Backed by _DATA_ROUND; an int defaulting to 0 with no range check.
        /// </summary>
        public int DATA_ROUND
        {
            get
            {
                return this._DATA_ROUND;
            }
            set
            {
                this._DATA_ROUND = value;
            }
        }

        public int SHOW_TANKA_TNT
        {
            get
            {
                return this._SHOW_TANKA_TNT;
            }
            set
            {
                this._SHOW_TANKA_TNT = value;
            }
        }

        public int SHOW_KAKIN_KT
        {
            get
            {
                return this._SHOW_KAKIN_KT;
            }
            set
            {
                this._SHOW_KAKIN_KT = value;
            }
        }

        public int SHOW_TANKA_KT
        {
            get
            {
                return this._SHOW_TANKA_KT;
            }
            set
            {
                this._SHOW_TANKA_KT = value;
            }
        }

        public int TOTAL_OP_TIME
        {
            get
            {
                return this._TOTAL_OP_TIME;
            }
            set
            {
                this._TOTAL_OP_TIME = value;
            }
        }

        public int OP_TIME_FIG
        {
            get
            {
                return this._OP_TIME_FIG;
            }
            set
            {
                this._OP_TIME_FIG = value;
            }
        }

        /// <summary>
        /// Backed by _FRACTION_PROCESS; stored apart from CHARGE_FRACTION, so the two can differ.
        /// </summary>
        public int FRACTION_PROCESS
        {
            get
            {
                return this._FRACTION_PROCESS;
            }
            set
            {
                this._FRACTION_PROCESS = value;
            }
        }

        public int CHARGE_FRACTION
        {
            get
            {
                return this._CHARGE_FRACTION;
            }
            set
            {
                this._CHARGE_FRACTION = value;
            }
        }

        public int SUM_PLS
        {
            get
            {
                return this._SUM_PLS;
            }
            set
            {
                this._SUM_PLS = value;
            }
        }

        /// <summary>
        /// Backed by _HET_WHM_ROUND; defaults to 0.
        /// </summary>
        public int HET_WHM_ROUND
        {
            get
            {
                return this._HET_WHM_ROUND;
            }
            set
            {
                this._HET_WHM_ROUND = value;
            }
        }

        public int SUPPLEMENTARY_UNIT
        {
            get
            {
                return this._SUPPLEMENTARY_UNIT;
            }
            set
            {
                this._SUPPLEMENTARY_UNIT = value;
            }
        }

        /// <summary>
        /// An int, not a bool, so it can hold values other than two choices; defaults to 0.
        /// </summary>
        public int SAVED_XLS_OR_XLSX
        {
            get
            {
                return this._SAVED_XLS_OR_XLSX;
            }
            set
            {
                this._SAVED_XLS_OR_XLSX = value;
            }
        }

        /// <summary>
        /// This and the next two file settings are strings, null until set; no path or name check
        /// is made here.
        /// </summary>
        public string GEPOU_FILE_NAME
        {
            get
            {
                return this._GEPOU_FILE_NAME;
            }
            set
            {
                this._GEPOU_FILE_NAME = value;
            }
        }

        public string CHOHYO_FILE_NAME
        {
            get
            {
                return this._CHOHYO_FILE_NAME;
            }
            set
            {
                this._CHOHYO_FILE_NAME = value;
            }
        }

        public string GEPOU_FILE_PATH
        {
            get
            {
                return this._GEPOU_FILE_PATH;
            }
            set
            {
                this._GEPOU_FILE_PATH = value;
            }
        }

        /// <summary>
        /// Backed by _ANBUN_MODE; an int defaulting to 0 and independent of USE_AC_ANBUN_MAP.
        /// </summary>
        public int ANBUN_MODE
        {
            get
            {
                return this._ANBUN_MODE;
            }
            set
            {
                this._ANBUN_MODE = value;
            }
        }

        /// <summary>
        /// Backed by _OUT_MODE; defaults to 0.
        /// </summary>
        public int OUT_MODE
        {
            get
            {
                return this._OUT_MODE;
            }
            set
            {
                this._OUT_MODE = value;
            }
        }

        /// <summary>
        /// Stored as a single-precision float, unlike the decimal prices, so a value such as 0.1 is
        /// held only approximately.
        /// </summary>
        public float COMP_2_KW
        {
            get
            {
                return this._COMP_2_KW;
            }
            set
            {
                this._COMP_2_KW = value;
            }
        }

        /// <summary>
        /// Backed by _UNTEN_TIME_ONLY; false until set.
        /// </summary>
        public bool UNTEN_TIME_ONLY
        {
            get
            {
                return this._UNTEN_TIME_ONLY;
            }
            set
            {
                this._UNTEN_TIME_ONLY = value;
            }
        }

        /// <summary>
        /// Backed by _MAX_COUNT; 0 until set, and negative values are stored as given.
        /// </summary>
        public int MAX_COUNT
        {
            get
            {
                return this._MAX_COUNT;
            }
            set
            {
                this._MAX_COUNT = value;
            }
        }

        /// <summary>
        /// Held as a string rather than a number, so parsing it is left to the caller; null until
        /// set.
        /// </summary>
        public string TANKA
        {
            get
            {
                return this._TANKA;
            }
            set
            {
                this._TANKA = value;
            }
        }

        /// <summary>
        /// Backed by _BASE_ROWS; an int defaulting to 0.
        /// </summary>
        public int BASE_ROWS
        {
            get
            {
                return this._BASE_ROWS;
            }
            set
            {
                this._BASE_ROWS = value;
            }
        }

        /// <summary>
        /// Backed by _JYOGAI; null until set.
        /// </summary>
        public string JYOGAI
        {
            get
            {
                return this._JYOGAI;
            }
            set
            {
                this._JYOGAI = value;
            }
        }

        /// <summary>
        /// Backed by _NONAME; null until set.
        /// </summary>
        public string NONAME
        {
            get
            {
                return this._NONAME;
            }
            set
            {
                this._NONAME = value;
            }
        }

        /// <summary>
        /// The separators are strings, so one may be empty or longer than one character; each is
        /// null until set, and nothing stops two of them from holding the same text.
        /// </summary>
        public string THOUSANDS_SEPARATOR
        {
            get
            {
                return this._THOUSANDS_SEPARATOR;
            }
            set
            {
                this._THOUSANDS_SEPARATOR = value;
            }
        }

        public string DECIMAL_SEPARATOR
        {
            get
            {
                return this._DECIMAL_SEPARATOR;
            }
            set
            {
                this._DECIMAL_SEPARATOR = value;
            }
        }

        public string DATE_SEPARATOR
        {
            get
            {
                return this._DATE_SEPARATOR;
            }
            set
            {
                this._DATE_SEPARATOR = value;
            }
        }
        /// <summary>
        /// Sheet-name settings are strings, null until set; no check that names are distinct or
        /// non-empty is made here.
        /// </summary>
        public string GEPOU_SHEET_NAME
        {
            get
            {
                return this._GEPOU_SHEET_NAME;
            }
            set
            {
                this._GEPOU_SHEET_NAME = value;
            }
        }
        public string TENANT_SHEET_NAME
        {
            get
            {
                return this._TENANT_SHEET_NAME;
            }
            set
            {
                this._TENANT_SHEET_NAME = value;
            }
        }
        public string AIR_SHEET_NAME
        {
            get
            {
                return this._AIR_SHEET_NAME;
            }
            set
            {
                this._AIR_SHEET_NAME = value;
            }
        }
        public string BLOCK_SHEET_NAME
        {
            get
            {
                return this._BLOCK_SHEET_NAME;
            }
            set
            {
                this._BLOCK_SHEET_NAME = value;
            }
        }
        public string PASSDATA_SHEET_NAME
        {
            get
            {
                return this._PASSDATA_SHEET_NAME;
            }
            set
            {
                this._PASSDATA_SHEET_NAME = value;
            }
        }

        /// <summary>
        /// Backed by _AC_SHEET_NAME; null until set.
        /// </summary>
        public string AC_SHEET_NAME
        {
            get
            {
                return this._AC_SHEET_NAME;
            }

            set
            {
                this._AC_SHEET_NAME = value;
            }
        }

        /// <summary>
        /// This and OPERATION_HOURS_DIV_RATED are separate flags, and nothing here prevents both
        /// being true or both false.
        /// </summary>
        public bool OPERATION_HOURS_DIV_UNIT
        {
            get
            {
                return this._OPERATION_HOURS_DIV_UNIT;
            }
            set
            {
                this._OPERATION_HOURS_DIV_UNIT = value;
            }
        }

        public bool OPERATION_HOURS_DIV_RATED
        {
            get
            {
                return this._OPERATION_HOURS_DIV_RATED;
            }
            set
            {
                this._OPERATION_HOURS_DIV_RATED = value;
            }
        }
        /// <summary>
        /// Backed by _USE_AC_ANBUN_MAP; false until set.
        /// </summary>
        public bool USE_AC_ANBUN_MAP
        {
            get
            {
                return this._USE_AC_ANBUN_MAP;
            }

            set
            {
                this._USE_AC_ANBUN_MAP = value;
            }
        }

        /// <summary>
        /// Backed by _isHourUnit; false until set, and stored apart from the OPERATION_HOURS_DIV_*
        /// flags.
        /// </summary>
        public bool IsHourUnit
        {
            get
            {
                return this._isHourUnit;
            }

            set
            {

                this._isHourUnit = value;
            }
        }

        #region Fields

        /// <summary>
        /// Backing fields for the accessors above; none has an initializer, so each starts at its
        /// type default.
        /// </summary>
        private decimal _taxRate;
        private string _loadPath;
        private string _savePath;
        private int _language;
        private bool _usePulseConstant;

        /// <summary>
        /// パルス定数
        /// </summary>
        private decimal _pulseConstant;

        /// <summary>
        /// 賃貸用PASSデータ作成フラグ
        /// </summary>
        private bool _createPass;

        /// <summary>
        /// 建物コード
        /// </summary>
        private string _buildingCode;

        /// <summary>
        /// 稼動 制御盤No.
        /// </summary>
        private int _activeController;

        /// <summary>
        /// 時間内の電力単価
        /// </summary>
        private decimal _inWorkingHoursPrice;

        /// <summary>
        /// 時間外の電力単価
        /// </summary>
        private decimal _outOfWorkingHoursPrice;

        /// <summary>
        /// 通貨単位
        /// </summary>
        private string _currencyUnit;
        private bool _DEBUGMODE;
        private bool _ALL_VISIBLE;
        private bool _AIR_VISIBLE;
        private bool _TENANT_VISIBLE;
        private bool _TENANT_IN_OUT_VISIBLE;
        private bool _BLOCK_VISIBLE;
        private int _OUT_AIR_VISIBLE;
        private bool _SHEET_LOCK;
        private string _SHEET_LOCK_PASSWORD;
        private bool _NO_USE_PULSECOUNTER;
        private int _USE_DAILY_MODE;
        private bool _SHOW_READ;
        private bool _EXCEL_VERSION_OVER_2007;
        private decimal _PRINT_REVISE;
        private int _SHOW_SUM;
        private int _SHOW_TANKA;
        private int _SUM_SIZE;
        private int _DATA_ROUND;
        private int _SHOW_TANKA_TNT;
        private int _SHOW_KAKIN_KT;
        private int _SHOW_TANKA_KT;
        private int _TOTAL_OP_TIME;
        private int _OP_TIME_FIG;
        private int _FRACTION_PROCESS;
        private int _CHARGE_FRACTION;
        private int _SUM_PLS;
        private int _HET_WHM_ROUND;
        private int _SUPPLEMENTARY_UNIT;
        private int _SAVED_XLS_OR_XLSX;
        private string _GEPOU_FILE_NAME;
        private string _CHOHYO_FILE_NAME;
        private string _GEPOU_FILE_PATH;
        private int _ANBUN_MODE;
        private int _OUT_MODE;
        private float _COMP_2_KW;
        private bool _UNTEN_TIME_ONLY;
        private int _MAX_COUNT;
        private string _TANKA;
        private int _BASE_ROWS;
        private string _JYOGAI;
        private string _NONAME;
        private string _THOUSANDS_SEPARATOR;
        private string _DECIMAL_SEPARATOR;
        private string _DATE_SEPARATOR;
        private string _GEPOU_SHEET_NAME;
        private string _TENANT_SHEET_NAME;
        private string _AIR_SHEET_NAME;
        private string _BLOCK_SHEET_NAME;
        private string _PASSDATA_SHEET_NAME;
        private string _AC_SHEET_NAME;
        private bool _OPERATION_HOURS_DIV_UNIT;
        private bool _OPERATION_HOURS_DIV_RATED;
        private bool _USE_AC_ANBUN_MAP;
        private bool _isHourUnit;
        #endregion
        
        /// <summary>
        /// Initial arrays with fixed lengths, so indexing works before any setter runs:
        /// HOKOKU_KIND[8] reads false, while HOKOKU_KIND[9] throws IndexOutOfRangeException.
        /// </summary>
        private bool[] _HOKOKU_KIND = new bool[9];
        private bool[] _TENANT_KIND = new bool[5];
        private bool[] _BLOCK_KIND = new bool[9];
        private bool[] _ALL_OUT_VISIBLE = new bool[3];
        private bool[] _BLOCK_OUT_VISIBLE = new bool[3];
        /// <summary>
        /// Both int arrays start with four zero elements.
        /// </summary>
        private int[] _NO_USE_PULSECOUNTER_SETTING = new int[4];
        private int[] _PRINT_OPTION = new int[4];

        /// <summary>
        /// 時間外に対する補正率
        /// </summary>
        public float OperationHourCorrect { get; set; }
        /// <summary>
        /// 動作時間算出メソッド
        /// </summary>
        public TimeCalculationMethod TimeCalculationMethod { get; set; }
    }

}
