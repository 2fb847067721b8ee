/*
 * Another ArrayList subclass with no added members, so items are stored untyped.
 */
using System.Collections;

namespace VALRIVIA.Framework.Net.Mail
{
    public class Parts : ArrayList
    {
        public Parts() { }
    }
}
