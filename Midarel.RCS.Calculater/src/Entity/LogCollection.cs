/*
 * Typed collection of LogEntity items that adds no members of its own.
 */
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	public class LogCollection : GenericCollection<LogEntity> {
	}
}
