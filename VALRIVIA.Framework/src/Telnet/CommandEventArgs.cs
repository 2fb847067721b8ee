/*
 * Holds Telnet negotiation data. CommandEventArgs carries a received command, its option code and
 * any sub-option bytes to event handlers. Option holds one option's code, sub-option and
 * negotiation state. Option.State accepts only request values from callers and ignores requests
 * that match a settled On or Off state. SetState writes any state directly, and Reset goes back to
 * the last value accepted by State. Option can also be built from raw command bytes, starting at
 * the command byte.
 */
using System;

namespace VALRIVIA.Framework.Net.Telnet
{
	/// <summary>
	/// <see cref="Telnet.CommandEventArgs"/>クラスは、Telnet 等の Negotiation コマンドの受信で使用されるデータを提供するクラスです。
	/// </summary>
	public class CommandEventArgs : EventArgs
	{
		#region メンバ変数
		
		/// <summary>
		/// Set once by the internal constructor and exposed read-only.
		/// </summary>
		private Command _command;
		private OptionCode _optionCode;
		private byte[] _subOption;

		#endregion

		#region プロパティ

        /// <summary>
        /// コマンドを取得します。
        /// </summary>
        public Command Command
        {
            get { return _command; }
        }

        /// <summary>
        /// オプションを取得します。
        /// </summary>
		public OptionCode OptionCode
		{
			get { return _optionCode; }
		}

		/// <summary>
		/// サブオプションを取得します。
		/// </summary>
		public byte[] SubOption
		{
			get { return _subOption; }
        }
 
        #endregion

        #region Constractor

        /// <summary>
        /// <see cref="Telnet.CommandEventArgs"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="command">コマンドコード。</param>
        /// <param name="optionCode">オプションコード。</param>
        /// <param name="subOption">サブオプション。</param>
        internal CommandEventArgs(Command command, OptionCode optionCode, byte[] subOption)
        {
            // The sub-option array is stored as given.
            _command = command;
            _optionCode = optionCode;
            _subOption = subOption;
        }
        
        #endregion
    }

	/// <summary>
	/// <see cref="Telnet.Option"/>クラスは、Telnet Negotiation を行うオプションを設定します。
	/// </summary>
	public class Option
	{
		#region メンバ変数
		
		/// <summary>
		/// The constructors that do not assign _state rely on the RequestOn initializer as the
		/// state that the State setter compares against.
		/// </summary>
		private OptionCode _code = OptionCode.None;
		private byte[] _subOption;
		private OptionState _state = OptionState.RequestOn;
		/// <summary>
		/// The last value accepted by the State setter, restored by Reset. The constructors start
		/// it at Off.
		/// </summary>
		private OptionState _originalState;
        
        #endregion

        #region プロパティ
        
        /// <summary>
        /// オプションコードを取得または設定します。
        /// </summary>
        public OptionCode Code
		{
			get { return _code; }
			set { _code = value; }
        }

		/// <summary>
		/// オプションのサブオプションを取得または設定します。
		/// </summary>
		public byte[] SubOption
		{
			get { return _subOption; }
			set { _subOption = value; }
		}

		/// <summary>
        /// オプションを有効にするかを取得または設定します。
		/// </summary>
		public OptionState State
		{
			get	{ return _state; }
			set
			{
				// While On, a RequestOn or Allow changes nothing. Likewise, while Off, a
				// RequestOff is ignored in the next branch. In both cases _originalState is left
				// unchanged.
				if ((_state == OptionState.On) && ((value == OptionState.RequestOn) || (value == OptionState.Allow)))
				{
				}
				else if ((_state == OptionState.Off) && (value == OptionState.RequestOff))
				{
				}
                else if ((value != OptionState.RequestOn) && (value != OptionState.RequestOff) && (value != OptionState.Allow))
				{
                    // Any value other than RequestOn, RequestOff or Allow throws. For example,
                    // setting On or Off here throws, while RequestOff while On is accepted.
                    throw new InvalidOperationException("Option.State can only be set to OptionState.RequestOn and OptionState.RequestOff.");
				}
				else
				{
					// An accepted value becomes both the current state and the state that Reset
					// returns to.
					_state = value;
					_originalState = value;
				}
			}
		}

        /// <summary>
        /// 元の設定状態を取得します。
        /// </summary>
		internal OptionState OriginalState
		{
			get { return _originalState; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// <see cref="Telnet.Option"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public Option()
        {
            // No option code and no request: both states start at Off.
            _code = OptionCode.None;
            _state = OptionState.Off;
            _originalState = OptionState.Off;
        }

        /// <summary>
        /// <see cref="Telnet.Option"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public Option(OptionCode code)
		{
			_code = code;
			_originalState = OptionState.Off;
			// Goes through the setter. Since _state starts at RequestOn, the else branch records
			// RequestOn as both current and original state.
			this.State = OptionState.RequestOn;
		}

        /// <summary>
        /// <see cref="Telnet.Option"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="code">オプションコード。</param>
		/// <param name="state">設定状態。</param>
        public Option(OptionCode code, OptionState state)
		{
			_code = code;
			_originalState = OptionState.Off;
			// _state is assigned first, so the setter compares the value against itself.
			// RequestOn, RequestOff and Allow are recorded, while On or Off makes the constructor
			// throw.
			_state = state;
			this.State = state;
        }

		/// <summary>
		/// <see cref="Telnet.Option"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="code">TELNETオプションコード。</param>
		/// <param name="subOption">TELNETオプションコードのサブコード。</param>
		public Option(OptionCode code, byte[] subOption)
		{
			_code = code;
			_subOption = subOption;
			_originalState = OptionState.Off;
			this.State = OptionState.RequestOn;
		}

		/// <summary>
		/// <see cref="Telnet.Option"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="code">TELNETオプションコード。</param>
		/// <param name="subOption">TELNETオプションコードのサブコード。</param>
		public Option(OptionCode code, byte[] subOption, OptionState state)
		{
			_code = code;
			_subOption = subOption;
			_originalState = OptionState.Off;
			// _state starts from its RequestOn initializer, so passing On or Off throws and the
			// request values are recorded.
			this.State = state;
		}

		/// <summary>
		/// <see cref="Telnet.Option"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="buffer">TELNETオプション。</param>
		/// <param name="offset">TELNETオプションの先頭位置。</param>
		/// <param name="count">TELNETオプションのバイト数。</param>
		public Option(byte[] buffer, int offset, int count)
		{
			// Commands other than SB, Will, Wont, Do and Dont leave the code at None and the
			// sub-option null.
			_state = OptionState.Off;
			
			// buffer[offset] is the command byte and buffer[offset+1] the option code.
			switch ((Command)buffer[offset])
			{
				// サブオプション
				case Command.SB:
					{
						_code = (OptionCode)buffer[offset+1];
						_subOption = new byte[count-2];
						// The sub-option is every byte after the command and option code. For
						// example, count 5 gives 3 sub-option bytes. A count below 2 makes the
						// array size negative, which throws.
						Array.Copy(buffer, offset+2, _subOption, 0, count-2);
					}
					break;
				// Negotiation コマンド
				case Command.Will:
				case Command.Wont:
				case Command.Do:
				case Command.Dont:
				{
					// Negotiation commands carry only the option code, so count is not used.
					_code = (OptionCode)buffer[offset+1];
				}
				break;
			}
        }
        #endregion

        #region Support Method

        /// <summary>
        /// 設定状態を元の状態に戻します。
        /// </summary>
		public void Reset()
		{
			// An original RequestOff becomes Off, and that Off is stored as the new original. Any
			// other original, for example RequestOn, is restored as it is.
			if (_originalState == OptionState.RequestOff) _originalState = OptionState.Off;
			_state = _originalState;
        }
 
        /// <summary>
        /// 設定状態を設定します。
        /// </summary>
        /// <param name="state">設定状態。</param>
		public void SetState(OptionState state)
		{
			// Bypasses the setter's checks and leaves _originalState alone, so a later Reset
			// undoes this.
			_state = state;
		}
		#endregion
	}
}
