/*
 * Carries a single Option to option event handlers; only this assembly can create one.
 */
using System;

namespace VALRIVIA.Framework.Net.Telnet
{
	public class OptionEventArgs : EventArgs
	{
		private Option _option;

		public Option Option
		{ get { return _option; } }

		internal OptionEventArgs(Option option)
		{
			_option = option;
		}
	}
}
