/*
 * Checks the message lookups after TestEnv.Init has loaded them. Messages.get puts the key in
 * angle brackets before the formatted text and accepts callers with different argument counts.
 * ShowMessages.get returns the bare text, and null for a key it does not know.
 */
using FWOperator.Common;
using Xunit;

namespace FWOperator.Tests
{
    public class MessagesTests
    {
        public MessagesTests()
        {
            // xUnit runs the constructor before each test, so the messages are loaded before any
            // lookup.
            TestEnv.Init();
        }

        [Fact]
        public void MessagesArePrefixedWithTheirKeyAndFormatted()
        {
            string message = Messages.get("FWO_202", "port busy");
            Assert.StartsWith("<FWO_202> ", message);
            Assert.Contains("port busy", message);
        }

        [Fact]
        public void MessagesTakeEveryCallersArgumentCount()
        {
            // FWO_405 and FWO_443 have callers with different argument counts
            Assert.Contains("x", Messages.get("FWO_405", "x"));
            // An argument beyond what the text uses must not throw; the text still shows x.
            Assert.Contains("x", Messages.get("FWO_405", "x", "y"));
            Assert.Contains("x", Messages.get("FWO_443", "x"));
        }

        [Fact]
        public void ShowMessagesGiveTheTextAlone()
        {
            Assert.Contains("*.csv", ShowMessages.get("File_Extensions"));
            Assert.DoesNotContain("<", ShowMessages.get("Button_Cancel"));
            // An unknown key gives null rather than an exception.
            Assert.Null(ShowMessages.get("No_Such_Key"));
        }
    }
}
