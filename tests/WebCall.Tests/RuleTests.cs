/*
 * Checks the rules that need no phone: how DialText reduces text to a dial code, how DialInfo
 * writes and reads back its name(field):number line, and that Program.Log writes only while
 * logging is on. The assembly attribute below turns off parallel runs for the whole test assembly,
 * so these tests and the job tests share the process-wide settings one at a time.
 */
using System.IO;
using IpPhone;
using Xunit;
using static IpPhone.WebCall;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IpPhone.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Spaces, brackets, dashes, underscores, commas and %20 are dropped and a leading plus is
        /// kept; an x ends the number and a leading P is dropped, while DialString stays the
        /// trimmed input.
        /// </summary>
        [Theory]
        [InlineData(" (02)2345-67_89, ", "0223456789")]
        [InlineData("02%201234%205678", "0212345678")]
        [InlineData("+886-2-1234-5678", "+886212345678")]
        [InlineData("021234x55", "021234")]
        [InlineData("P021234", "021234")]
        public void DialTextKeepsOnlyTheDialCode(string text, string dialCode)
        {
            DialText dialText = new DialText(text);
            Assert.True(dialText.IsDialCode);
            Assert.Equal(dialCode, dialText.DialCode);
            Assert.Equal(text.Trim(), dialText.DialString);
        }

        [Fact]
        public void DialTextRejectsTextThatIsNoNumber()
        {
            // A slash and "ext." are enough to reject the whole text.
            DialText dialText = new DialText("02/1234 ext.5");
            Assert.False(dialText.IsDialCode);
            Assert.Equal(DialText.EnumDialType.NotDialCode, dialText.DialType);
        }

        [Fact]
        public void DialInfoRoundTripsNameFieldAndNumber()
        {
            // A name that itself holds parentheses still splits back into the same name, field and
            // number.
            DialInfo written = new DialInfo("王(小明)", "行動電話", "0912-345-678");
            DialInfo read = new DialInfo(written.Text);
            Assert.Equal("王(小明)(行動電話):0912-345-678", written.Text);
            Assert.Equal(new[] { "王(小明)", "行動電話", "0912-345-678" }, new[] { read.ShowName, read.Field, read.DialCode });

            DialInfo plain = new DialInfo(new DialText(" 02-1234 "));
            Assert.Equal("02-1234", plain.Text);
            Assert.Equal("02-1234", new DialInfo(plain.Text).DialCode);

            // A line with an empty number, or with a colon before the closing parenthesis, yields
            // null Text.
            Assert.Null(new DialInfo("王(行動電話):").Text);
            Assert.Null(new DialInfo("王:0912):1").Text);
        }

        [Fact]
        public void LogWritesOnlyWhileOn()
        {
            // The setting is saved and restored in finally, because the test switches logging on
            // and off in the shared settings and appends to the real log file beside the program.
            bool log = IpPhone.Properties.Settings.Default.Log;
            try
            {
                IpPhone.Properties.Settings.Default.Log = true;
                Program.Log("log-on-line");
                IpPhone.Properties.Settings.Default.Log = false;
                Program.Log("log-off-line");
                string text = File.ReadAllText(Program.logFileFullName);
                Assert.Contains("log-on-line", text);
                Assert.DoesNotContain("log-off-line", text);
            }
            finally
            {
                IpPhone.Properties.Settings.Default.Log = log;
            }
        }
    }
}
