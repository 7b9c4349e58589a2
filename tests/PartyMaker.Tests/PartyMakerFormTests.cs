/*
 * Drives PartyMakerForm through its named child controls without running a message loop. Helpers
 * find controls by name, raise protected TextBox event methods by reflection, and read the first
 * status strip item. Each test builds its own form, triggers Enter, Leave or the random button,
 * and checks the command box and the status text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PartyMaker
{
    public class PartyMakerFormTests
    {
        /// <summary>
        /// Searches all nested children. Indexing [0] throws if no control has that name, so a
        /// renamed control fails the test here.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Status(Form form)
        {
            return Find<StatusStrip>(form, "statusStrip1").Items[0].Text;
        }

        //TextBoxの保護されたイベント発生メソッドを呼ぶ
        private static void Raise(TextBox box, string method, EventArgs e)
        {
            // Picks the non-public instance overload whose one parameter matches the runtime type
            // of e, so a KeyEventArgs selects OnKeyDown(KeyEventArgs).
            typeof(TextBox).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(box, new object[] { e });
        }

        private static void Enter(TextBox box)
        {
            // Simulates pressing Return without giving the box focus.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void EnterMakesOrganizeCommandAndClearsStatus()
        {
            using (var form = new PartyMakerForm())
            {
                var pt = Find<TextBox>(form, "ptTextBox");
                Find<StatusStrip>(form, "statusStrip1").Items[0].Text = "PT名が長いよ";
                pt.Text = "狩り日和";
                Enter(pt);
                Assert.Equal("/organize \"狩り日和\"", Find<TextBox>(form, "comTextBox").Text);
                // A null status and an empty status both count as cleared.
                Assert.Equal("", Status(form) ?? "");
            }
        }

        [Fact]
        public void RandomButtonFillsNameCommandAndNag()
        {
            using (var form = new PartyMakerForm())
            {
                form.Show();
                // cnt is static, so it is set with a null target and carries over to every form in
                // the same process.
                typeof(PartyMakerForm).GetField("cnt", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 19);
                Find<Button>(form, "rndButton").PerformClick();
                string name = Find<TextBox>(form, "ptTextBox").Text;
                Assert.NotEqual("", name);
                Assert.Equal("/organize \"" + name + "\"", Find<TextBox>(form, "comTextBox").Text);
                // creatMsg returns this text for 20 through 39, so the click is expected to move
                // cnt from 19 into that band.
                Assert.Equal("いい加減決めなさいよ", Status(form));
            }
        }

        //Shift_JISで23バイトまで: 全角2バイト、半角ｶﾅ1バイト
        [Fact]
        public void NameOver23ShiftJisBytesIsRefusedOnLeave()
        {
            using (var form = new PartyMakerForm())
            {
                var pt = Find<TextBox>(form, "ptTextBox");
                var com = Find<TextBox>(form, "comTextBox");
                // Eleven full-width letters take 22 bytes and one half-width kana takes 1, making
                // 23, so this name is accepted. Twelve full-width letters make 24 and are refused.
                pt.Text = "ＡＡＡＡＡＡＡＡＡＡＡｱ";
                Raise(pt, "OnLeave", EventArgs.Empty);
                Assert.Equal("/organize \"ＡＡＡＡＡＡＡＡＡＡＡｱ\"", com.Text);
                pt.Text = "ＡＡＡＡＡＡＡＡＡＡＡＡ";
                Raise(pt, "OnLeave", EventArgs.Empty);
                Assert.Equal("PT名が長いよ", Status(form));
                Assert.Equal("", com.Text);
            }
        }

        [Fact]
        public void EnterInEmptyNameKeepsCommand()
        {
            using (var form = new PartyMakerForm())
            {
                var com = Find<TextBox>(form, "comTextBox");
                com.Text = "/organize \"前の名前\"";
                Enter(Find<TextBox>(form, "ptTextBox"));
                Assert.Equal("/organize \"前の名前\"", com.Text);
            }
        }

        [Fact]
        public void NagBandsChangeEveryTwentyClicks()
        {
            string[] msgs = {
                "", "いい加減決めなさいよ", "まだ迷ってるの？", "決める気ないでしょ", "きぃぃぃぃぃぃぃ",
                "もう勝手におし！", "もうネタはないよ？", "ないってば", "マジ、マジないって！",
                "いくらなんでもクリックし過ぎだろ"
            };
            using (var form = new PartyMakerForm())
            {
                // A negative argument yields the name-length message instead of a nag.
                Assert.Equal("PT名が長いよ", form.creatMsg(-1));
                for (int i = 0; i < msgs.Length; i++)
                {
                    // Both ends of each 20-wide band are checked. For example, i = 3 covers 60 and
                    // 79, and 200 lies past the last band.
                    Assert.Equal(msgs[i], form.creatMsg(i * 20));
                    Assert.Equal(msgs[i], form.creatMsg(i * 20 + 19));
                }
                Assert.Equal("もうやめてぇ", form.creatMsg(200));
            }
        }
    }
}
