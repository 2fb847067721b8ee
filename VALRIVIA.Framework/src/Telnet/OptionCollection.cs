/*
 * An ArrayList of Option objects that can also be indexed by OptionCode; lookups by code go
 * through IndexOf, which compares only the Code of each entry.
 */
using System;
using System.Collections;

namespace VALRIVIA.Framework.Net.Telnet
{
	public class OptionCollection : ArrayList
	{
		private bool _transmitBinary;

		public Option this[OptionCode code]
		{
			get
			{
				Int32 index = IndexOf(new Option(code));
				// Returns the first entry with that code, or null when there is none.
				if (index > -1) return this[index];
				return null;
			}
			set
			{
				Int32 index = IndexOf(new Option(code));
				// Assigning to a code that is not present adds nothing.
				if (index > -1) this[index] = value;
			}
		}

		public new Option this[Int32 index]
		{
			get
			{
				return (Option)base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		public Boolean TransmitBinary
		{
			get
			{ 
				return _transmitBinary;
			} 
		}
		
		public new Int32 Add(Option value)
		{
			return base.Add(value);
		}
		
		public new void AddRange(Option[] items)
		{
			base.AddRange(items);
		}
		
		public new Boolean Contains(Option value)
		{
			return base.Contains(value);
		}
		
		public new void CopyTo(Option[] array, Int32 index)
		{
			base.CopyTo(array, index);
		}
		
		public Int32 IndexOf(Option value)
		{
			// Linear scan that returns the first index whose Code equals value.Code, or -1 when
			// none matches.
			for (Int32 i = 0; i <= Count - 1; i++)
			{
				if (this[i].Code.Equals(value.Code))
				{
					return i;
				}
			}
			return -1;
		}
		
		public new void Insert(Int32 index, Option value)
		{
			base.Insert(index, value);
		}
		
		public new void Remove(Option value)
		{
			base.Remove(value);
		}
	}

}
