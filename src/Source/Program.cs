/*
 * A small Windows Forms tool that builds an "/organize" command line, with the party name in
 * quotes, for the user to copy from a read-only box. There are two ways in. A name typed into the
 * name box is turned into the command by creatParty when the user presses Enter or leaves the box,
 * and names over 23 Shift_JIS bytes get an error in the status bar instead. The random button
 * bumps a process-wide click counter, shows the status message creatMsg picks for that count,
 * fills in a random name from a fixed list, and writes the command directly without going through
 * creatParty. Main only starts the message loop on this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace PartyMaker
{
    public class PartyMakerForm : Form
    {
        /// <summary>
        /// Sentinel that creatMsg checks before its count ranges; click counts start at 1, so they
        /// never hit it.
        /// </summary>
        private const int PTNAMELENERR = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TextBox comTextBox;
        private System.Windows.Forms.Button rndButton;
        private System.Windows.Forms.TextBox ptTextBox;
        private System.Windows.Forms.Label ptLabel;
        private System.Windows.Forms.Label comLabel;
        /// <summary>
        /// Static, so the click count is shared by every instance of the form and lasts for the
        /// whole process; typing a name never resets it.
        /// </summary>
        private static int cnt;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when non-null; InitializeComponent here does not create
            // it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.comLabel = new System.Windows.Forms.Label();
            this.rndButton = new System.Windows.Forms.Button();
            this.ptTextBox = new System.Windows.Forms.TextBox();
            this.ptLabel = new System.Windows.Forms.Label();
            this.comTextBox = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.comLabel);
            this.panel1.Controls.Add(this.rndButton);
            this.panel1.Controls.Add(this.ptTextBox);
            this.panel1.Controls.Add(this.ptLabel);
            this.panel1.Controls.Add(this.comTextBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(331, 114);
            this.panel1.TabIndex = 0;
            // 
            // comLabel
            // 
            this.comLabel.AutoSize = true;
            this.comLabel.Location = new System.Drawing.Point(21, 57);
            this.comLabel.Name = "comLabel";
            this.comLabel.Size = new System.Drawing.Size(44, 12);
            this.comLabel.TabIndex = 4;
            this.comLabel.Text = "コピペ用";
            // 
            // rndButton
            // 
            this.rndButton.Location = new System.Drawing.Point(222, 15);
            this.rndButton.Name = "rndButton";
            this.rndButton.Size = new System.Drawing.Size(75, 23);
            this.rndButton.TabIndex = 2;
            this.rndButton.Text = "おまかせ";
            this.rndButton.UseVisualStyleBackColor = true;
            this.rndButton.Click += new System.EventHandler(this.rndButton_Click);
            // 
            // ptTextBox
            // 
            this.ptTextBox.Location = new System.Drawing.Point(71, 17);
            this.ptTextBox.Name = "ptTextBox";
            this.ptTextBox.Size = new System.Drawing.Size(135, 19);
            this.ptTextBox.TabIndex = 0;
            this.ptTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ptTextBox_KeyDown);
            this.ptTextBox.Leave += new System.EventHandler(this.ptTextBox_Leave);
            // 
            // ptLabel
            // 
            this.ptLabel.AutoSize = true;
            this.ptLabel.Location = new System.Drawing.Point(21, 20);
            this.ptLabel.Name = "ptLabel";
            this.ptLabel.Size = new System.Drawing.Size(31, 12);
            this.ptLabel.TabIndex = 1;
            this.ptLabel.Text = "PT名";
            // 
            // comTextBox
            // 
            this.comTextBox.BackColor = System.Drawing.Color.White;
            this.comTextBox.Location = new System.Drawing.Point(71, 54);
            this.comTextBox.Name = "comTextBox";
            this.comTextBox.ReadOnly = true;
            this.comTextBox.Size = new System.Drawing.Size(226, 19);
            this.comTextBox.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 92);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(331, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // PartyMakerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 114);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PartyMakerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "さくらぱ～てぃ～";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public PartyMakerForm()
        {
            // Must run before any handler fires, because every handler reads or writes these
            // controls.
            InitializeComponent();
        }

        public void creatParty()
        {
            // The limit is on Shift_JIS bytes, not characters: a full-width character counts 2 and
            // a half-width one counts 1. So 11 full-width characters (22 bytes) pass, while 12 (24
            // bytes) fail.
            if (Encoding.GetEncoding("Shift_JIS").GetByteCount(this.ptTextBox.Text) > 23){
                this.toolStripStatusLabel1.Text = creatMsg(PTNAMELENERR);
                // Clearing the output keeps the user from copying a command for a name that was
                // rejected.
                this.comTextBox.Text = null;
            }
            else
            {
                // Also clears any click-count message left by the random button.
                this.toolStripStatusLabel1.Text = null;
                // For example, typing abc produces /organize "abc".
                this.comTextBox.Text = "/organize \"" + this.ptTextBox.Text + "\"";
            }
        }

        //ランダムなパーティ名を作成
        public string creatPartyName()
        {
            // A new generator is built on every call.
            Random random = new Random();
            // Entries are not checked against the 23-byte limit, since the button path never calls
            // creatParty. One entry appears twice, so it is picked twice as often as the others.
            string[] partyName = {
                                     "毎日がｴﾌﾞﾘﾃﾞｨ",
                                     "は今日も行く",
                                     "様御一行",
                                     "つんぽい",
                                     "おっぱいしんだ",
                                     "おっぱいとれた",
                                     "あひゃ！",
                                     "あはははは",
                                     "みそじーず",
                                     "よそじーず",
                                     "ﾋﾟﾁﾋﾟﾁｷﾞｬﾙｽﾞ",
                                     "お金ください",
                                     "狩り日和",
                                     "がんばりING",
                                     "ﾄｩｷﾞｬｻﾞｰしようぜ！",
                                     "●´_ゝ｀)ノ)Д`",
                                     "_| ∵|θ☆|┘|┘≡∵",
                                     "σ´з｀)σ━━━……",
                                     "((＼(￣一￣)/))",
                                     "((((゜ω゜´))))",
                                     "/ω＼*",
                                     "└(￣ε￣＃└)≡３",
                                     "ヽ( ﾟ 3ﾟ)ﾉ",
                                     "ﾟc_ﾟ｀;",
                                     "ｐ・Д・；",
                                     "・ω・ ≡ ・ω・",
                                     "☆ﾟ･*:.｡.☆ﾟ･*:.｡.",
                                     "○O0o。o０O○O0o。",
                                     "★☆*★☆*★",
                                     "動物愛護の精神で",
                                     "この顔にﾋﾟﾝときたら",
                                     "WANTED！!",
                                     "歯をみがこう",
                                     "存在がｾｸﾊﾗ",
                                     "ｲｷﾙって素晴らしい",
                                     "野菜も取ろう",
                                     "わんわんわん！",
                                     "甘く見るな円高",
                                     "勝訴！",
                                     "仮名",
                                     "永遠の16歳",
                                     "を1個獲得",
                                     "←注目",
                                     "選挙にいこう！",
                                     "いおぱっぴ",
                                     "AHHHHHHHH！",
                                     "←100円",
                                     "取引を要求されました",
                                     "ｷｬﾝｷｬﾝｷｬﾝ!!",
                                     ")()()()()()(",
                                     "ひょえー☆ﾐ'",
                                     "不器用ですから",
                                     "ビバ！",
                                     "お出かけですか～？",
                                     "ｶｰｿﾙあてないで！",
                                     "m(|i|・´ω｀・)mｳﾗﾒｼｬ",
                                     "ﾖﾙﾅ―(llﾟДﾟ;乂)―ｧｧｧ!",
                                     "σ´Å｀o)ｵﾚｵﾚ",
                                     "←美男",
                                     "←美女",
                                     "ﾗｼﾞｵ体操第2376482",
                                     "ﾄ…ﾄｲﾚ貸してください",
                                     "ﾋﾞﾊﾞ☆ﾌﾞﾝﾋﾞﾋﾞ",
                                     "懺悔の時間です",
                                     "☆彡.。.:*・☆彡.。",
                                     "*☆*――*☆*―",
                                     "■ﾟДﾟ■ﾟДﾟ■ﾟДﾟ■",
                                     "○´3`●´3`○´3`●",
                                     "-----ｷﾘﾄﾘｾﾝ -----",
                                     "*～*～*～*～*～*～*",
                                     "の命ははかない",
                                     "足ｶﾕ",
                                     "無理ｼﾅｲ程度に死ぬ気で",
                                     "ちょっとま～･･･ってっ！",
                                     "ま～じ～で～",
                                     "狩りに行こう あひゃ",
                                     "おうおう",
                                     "今宵は宴じゃ",
                                     "パリパリ買ってきて",
                                     "今日は何の日？",
                                     "←変態",
                                     "仮名",
                                     "大盛り",
                                     "の威を借る狐",
                                     "に小判",
                                     "に真珠",
                                     "SA━KUヽ(ﾟ∀ﾟ)ﾉ━RA!!",
                                     "■■■■□□ NOWLOADING",
                                     "┣bd━凹━▽┫ｵｾﾝﾀｸ",
                                     "▲▼▲▼▲▼▲▼▲▼",
                                     "ﾟ☆ﾟ+｡Ｙ⌒Ｙ⌒Ｙ｡+ﾟ☆ﾟ",
                                     "ﾀﾞ・ﾖ・ﾈ♪(●´з｀)b",
                                     "＿¶￣|○ ﾓﾗｼﾁｬｯﾀ･･･",
                                     "おはよう日本",
                                     "無茶振り歓迎",
                                     "懸賞金100Mz",
                                     "ﾈﾀ切れ5秒前",
                                     "←人間国宝",
                                     "ｶﾞﾊｶﾞﾊ狩りしよう",
                                     "ｶｯﾁｰﾝ!!"
                                 };
            // Next(n) returns 0 to n-1, so any index it gives is in range for any list length.
            return partyName[random.Next(partyName.Length)];
        }

        //回数によってﾒｯｾｰｼﾞを作成
        public string creatMsg(int num)
        {
            // Checked before the range tests, because -1 matches none of them and would otherwise
            // fall through to the final message.
            if (num == PTNAMELENERR)
            {
                //PT名長すぎ
                return "PT名が長いよ";
            }

            // Counts are sorted into bands of 20. Clicks 1 to 19 return an empty string, so the
            // status bar stays blank at first, and a count of 45 lands in the 40–59 band.
            if (0 <= num && num < 20)
            {
                return "";
            }
            else if (20 <= num && num < 40)
            {
                return "いい加減決めなさいよ";
            }
            else if (40 <= num && num < 60)
            {
                return "まだ迷ってるの？";
            }
            else if (60 <= num && num < 80)
            {
                return "決める気ないでしょ";
            }
            else if (80 <= num && num < 100)
            {
                return "きぃぃぃぃぃぃぃ";
            }
            else if (100 <= num && num < 120)
            {
                return "もう勝手におし！";
            }
            else if (120 <= num && num < 140)
            {
                return "もうネタはないよ？";
            }
            else if (140 <= num && num < 160)
            {
                return "ないってば";
            }
            else if (160 <= num && num < 180)
            {
                return "マジ、マジないって！";
            }
            else if (180 <= num && num < 200)
            {
                return "いくらなんでもクリックし過ぎだろ";
            }
            // Reached for counts of 200 and above, and for any negative value other than -1.
            return "もうやめてぇ";
        }


        //PT名テキストボックスからフォーカスが外れた時のイベント
        private void ptTextBox_Leave(object sender, EventArgs e)
        {
            // Fires even when the box is empty; an empty name is 0 bytes and yields a command with
            // empty quotes.
            creatParty();
        }

        //PT名テキストボックスでKEY入力が発生した時のイベント
        private void ptTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with a non-empty box builds the command here, so Enter on an empty box
            // leaves the output unchanged.
            if (e.KeyCode == Keys.Return && this.ptTextBox.Text != "")
            {
                creatParty();
            }
        }

        //ボタン押下時のイベント
        private void rndButton_Click(object sender, EventArgs e)
        {
            // The count goes up before the message is chosen, so the first click uses count 1.
            cnt++;
            // The message depends only on the running count, not on which name is chosen.
            this.toolStripStatusLabel1.Text = creatMsg(cnt);

            // Setting Text in code neither moves focus nor runs creatParty, so the count message
            // stays in the status bar.
            this.ptTextBox.Text = creatPartyName();
            // Builds the same command format as creatParty.
            this.comTextBox.Text = "/organize \"" + this.ptTextBox.Text + "\"";
        }
    }

    static class Program
    {
        //アプリケーションのメイン エントリ ポイント
        [STAThread]
        static void Main()
        {
            // Has to be called before any form is created for visual styles to apply.
            Application.EnableVisualStyles();
            // Blocks until the form is closed, which ends the program.
            Application.Run(new PartyMakerForm());
        }
    }
}
