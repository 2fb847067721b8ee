/*
 * Checks that Array.Sort orders MailAddress values by domain first and user second, and that
 * Address returns the address in angle brackets.
 */
using System;
using System.Linq;
using VALRIVIA.Framework.Net.Mail;
using Xunit;

namespace MidarelRCS.Tests.Framework
{
    public class MailAddressTests
    {
        [Fact]
        public void AddressesSortByDomainAndThenByUser()
        {
            var addresses = new[] { new MailAddress("b@x.example"), new MailAddress("a@y.example"), new MailAddress("a@x.example") };

            Array.Sort(addresses);

            Assert.Equal(new[] { "<a@x.example>", "<b@x.example>", "<a@y.example>" }, addresses.Select(a => a.Address));
        }
    }
}
