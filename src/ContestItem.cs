/*
 * A 200 by 150 tile that starts as the add-game tile and becomes a game tile after InitContest.
 * InitContest stores the game's ids, name, type and path, swaps in the game logo, and shows the
 * detail, start and delete controls. Clicks on the background, logo or name go to Tile_Click,
 * which raises AddNewItem or GameDetailClick depending on that state. Every event is raised with
 * the tile as sender and EventArgs.Empty, so handlers read the game fields from the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 竞技模式游戏列表的一格：游戏图标、名称，详情、开始游戏和删除；没有调用 InitContest 的一格是“添加游戏”
    /// </summary>
    public class ContestItem : UserControl
    {
        public event EventHandler GameDetailClick;
        public event EventHandler DeleteItem;
        public event EventHandler StartGame;
        public event EventHandler AddNewItem;

        private readonly PictureBox pbLogo = new PictureBox();
        private readonly Label lblName = new Label();
        private readonly ButtonEx btDetail = new ButtonEx();
        private readonly ButtonEx btStart = new ButtonEx();
        private readonly PictureBox pbDelete = new PictureBox();
        private string _gameName = "";
        private bool _isGame;

        public int cm_id { get; private set; }
        public int recommend_cm_id { get; private set; }
        public int game_type { get; private set; }
        public string game_path { get; set; }
        public Image GameLogo { get; private set; }

        public string game_name
        {
            get { return _gameName; }
            // Setting the name also updates the label, so the name passed to InitContest shows at
            // once.
            set { _gameName = value; lblName.Text = value; }
        }

        public ContestItem()
        {
            game_path = "";
            // Size is set before the children because the name label's width and the delete icon's
            // x (Width - 22 = 178) are read from it.
            Size = new Size(200, 150);
            BackColor = Color.FromArgb(28, 30, 29);
            pbLogo.Bounds = new Rectangle(60, 14, 80, 80);
            pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pbLogo.Image = Properties.Resources.add;
            lblName.Bounds = new Rectangle(0, 96, Width, 20);
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.ForeColor = Color.White;
            lblName.Text = "添加游戏";
            // The detail button sits at x 16 and the start button at x 108; both stay hidden until
            // InitContest.
            InitButton(btDetail, 16, Properties.Resources.UI_查看详情, (s, e) => Raise(GameDetailClick));
            InitButton(btStart, 108, "开始游戏", (s, e) => Raise(StartGame));
            pbDelete.Bounds = new Rectangle(Width - 22, 4, 18, 18);
            pbDelete.SizeMode = PictureBoxSizeMode.StretchImage;
            pbDelete.Image = Properties.Resources.delete;
            pbDelete.Cursor = Cursors.Hand;
            pbDelete.Visible = false;
            pbDelete.Click += (s, e) => Raise(DeleteItem);
            Controls.AddRange(new Control[] { pbLogo, lblName, btDetail, btStart, pbDelete });
            Cursor = Cursors.Hand;
            Click += Tile_Click;
            pbLogo.Click += Tile_Click;
            lblName.Click += Tile_Click;
        }

        /// <summary>
        /// Gives both buttons the same grey look, the shared hover colour, a 76 by 24 box on the
        /// row at y 118, and the click handler on CommonButtonClick.
        /// </summary>
        private void InitButton(ButtonEx button, int x, string text, EventHandler click)
        {
            button.Bounds = new Rectangle(x, 118, 76, 24);
            button.ButtonText = text;
            button.Radius = 2;
            button.NormalColor = Color.FromArgb(125, 125, 125);
            button.EnterColor = AppData.LABEL_ENTER_COLOR;
            button.FontColor = Color.FromArgb(125, 125, 125);
            button.Visible = false;
            button.CommonButtonClick += click;
        }

        /// <summary>
        /// 一个已保存的游戏：服务器上的编号、推荐配置的编号、名称、类型(GameModeEnum)、游戏程序的路径
        /// </summary>
        public void InitContest(int cmId, int recommendCmId, string gameName, int gameType, string gamePath)
        {
            _isGame = true;
            cm_id = cmId;
            recommend_cm_id = recommendCmId;
            game_name = gameName;
            game_type = gameType;
            // A null path is stored as an empty string, the same value the constructor sets.
            game_path = gamePath ?? "";
            GameLogo = Properties.Resources.GAME_logo;
            pbLogo.Image = GameLogo;
            btDetail.Visible = true;
            btStart.Visible = true;
            pbDelete.Visible = true;
        }

        /// <summary>
        /// 点游戏的一格看详情，点“添加游戏”添加
        /// </summary>
        private void Tile_Click(object sender, EventArgs e)
        {
            Raise(_isGame ? GameDetailClick : AddNewItem);
        }

        private void Raise(EventHandler handler)
        {
            // When an event has no subscribers, nothing is raised.
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
