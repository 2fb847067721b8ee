/*
 * Connection protocol flags: FTP and Telnet are separate bits, so both combine to 3.
 */
namespace Midarel.RCS
{
    using System;

    [Flags]
    public enum ConnectionMethodType
    {
        None = 0,
        FTP = 1,
        Telnet = 2,
    }
}
