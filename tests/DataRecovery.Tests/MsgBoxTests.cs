/*
 * Shows each kind of message box and checks that the pressed button comes back as the result.
 * MsgBox.Show returns a bool, and MsgBoxQuXiao.QuXiaoShow returns the button's name.
 */
using brileDex.client.DataRecovery;
using Xunit;

namespace DataRecovery.Tests
{
    public class MsgBoxTests
    {
        private static T Answer<T>(string answer, System.Func<T> show)
        {
            // The helper also requires that each call opens exactly one box titled Title.
            System.Collections.Generic.List<string> titles;
            T result = TestUi.Answer(answer, show, out titles);
            Assert.Equal(new[] { "Title" }, titles);
            return result;
        }

        [Fact]
        public void EachBoxReturnsTheButtonPressed()
        {
            // The same code returns true for Yes and false for No, and leading blank lines in the
            // text do not change the result.
            Assert.True(Answer("Yes", () => MsgBox.Show("Title", "\r\n\r\nSure?", 9)));
            Assert.False(Answer("No", () => MsgBox.Show("Title", "Sure?", 9)));
            Assert.True(Answer("OK", () => MsgBox.Show("Title", "Go on?", 13)));
            Assert.False(Answer("Cancel", () => MsgBox.Show("Title", "Go on?", 13)));
            Assert.True(Answer("OK", () => MsgBox.Show("Title", "Failed.", 8)));
            Assert.Equal("Yes", Answer("Yes", () => MsgBoxQuXiao.QuXiaoShow("Title", "Save?", 9)));
            Assert.Equal("No", Answer("No", () => MsgBoxQuXiao.QuXiaoShow("Title", "Save?", 9)));
            Assert.Equal("Cancel", Answer("Cancel", () => MsgBoxQuXiao.QuXiaoShow("Title", "Save?", 9)));
        }
    }
}
