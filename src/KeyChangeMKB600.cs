/*
 * A Windows Forms dialog for key settings, split into two tabs: a key-change panel and a second
 * panel holding data grids. The constructor sets up an empty map from key location to key function
 * settings and a first-load flag, then builds the controls. Clicking either a tab's image or its
 * label runs that tab's label handler. The handler shows one panel, hides the other, moves the tab
 * highlight image and recolors both labels, so exactly one tab looks selected after every click.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Ultra.OpenChart;
using System.Web.UI;
using DSAPI;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Timer = System.Windows.Forms.Timer;
#endregion
namespace DeviceManage
{
    /// <summary>
    /// KeyChangeMKB600类。
    /// </summary>
    public partial class KeyChangeMKB600 : FormBase
    {
        /// <summary>
        /// Maps each key location to its function settings, with at most one entry per location. It
        /// is created empty in the constructor, so it is never null once the form exists. It is
        /// internal, so other types in the same assembly can reach it.
        /// </summary>
        internal Dictionary<KeyLocationEnum, KeySetFunc> keySetFuncDict;
        /// <summary>
        /// No value is given in the constructor, so this stays null until something assigns it.
        /// </summary>
        private KeyChangeSettingKB keyChangeSetting;
        /// <summary>
        /// Until assigned, this holds the enum's zero value.
        /// </summary>
        private KeyLocationEnum currentKeyLocation;
        /// <summary>
        /// Starts true from the constructor and marks that the form has not yet finished its first
        /// load.
        /// </summary>
        private bool isFirstLoad;
        /// <summary>
        /// Designer-style container for components owned by the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Body of the first tab, made visible only by the first tab's handler.
        /// </summary>
        private System.Windows.Forms.Panel panelKeyChange;
        private CommonButton commonButton1;
        private CommonButton commonButton2;
        private CommonButton commonButton3;
        /// <summary>
        /// Body of the second tab. The tab handlers always set it to the opposite visibility of
        /// panelKeyChange.
        /// </summary>
        private System.Windows.Forms.Panel panelTab2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CommonButton commonButton4;
        /// <summary>
        /// Tab headers: each tab has a picture box carrying the highlight image and a label whose
        /// color shows selection.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxTab2;
        private System.Windows.Forms.Label labelTab2;
        private System.Windows.Forms.PictureBox pictureBoxTab1;
        private System.Windows.Forms.Label labelTab1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private PanelEx panelEx3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private PanelEx panelEx4;
        private PanelEx panelEx5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelKeyboard;
        /// <summary>
        /// A run of 104 picture boxes, numbered 1 through 104 with no gaps. Code that picks one by
        /// number must stay within that range.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxKey1;
        private System.Windows.Forms.PictureBox pictureBoxKey2;
        private System.Windows.Forms.PictureBox pictureBoxKey3;
        private System.Windows.Forms.PictureBox pictureBoxKey4;
        private System.Windows.Forms.PictureBox pictureBoxKey5;
        private System.Windows.Forms.PictureBox pictureBoxKey6;
        private System.Windows.Forms.PictureBox pictureBoxKey7;
        private System.Windows.Forms.PictureBox pictureBoxKey8;
        private System.Windows.Forms.PictureBox pictureBoxKey9;
        private System.Windows.Forms.PictureBox pictureBoxKey10;
        private System.Windows.Forms.PictureBox pictureBoxKey11;
        private System.Windows.Forms.PictureBox pictureBoxKey12;
        private System.Windows.Forms.PictureBox pictureBoxKey13;
        private System.Windows.Forms.PictureBox pictureBoxKey14;
        private System.Windows.Forms.PictureBox pictureBoxKey15;
        private System.Windows.Forms.PictureBox pictureBoxKey16;
        private System.Windows.Forms.PictureBox pictureBoxKey17;
        private System.Windows.Forms.PictureBox pictureBoxKey18;
        private System.Windows.Forms.PictureBox pictureBoxKey19;
        private System.Windows.Forms.PictureBox pictureBoxKey20;
        private System.Windows.Forms.PictureBox pictureBoxKey21;
        private System.Windows.Forms.PictureBox pictureBoxKey22;
        private System.Windows.Forms.PictureBox pictureBoxKey23;
        private System.Windows.Forms.PictureBox pictureBoxKey24;
        private System.Windows.Forms.PictureBox pictureBoxKey25;
        private System.Windows.Forms.PictureBox pictureBoxKey26;
        private System.Windows.Forms.PictureBox pictureBoxKey27;
        private System.Windows.Forms.PictureBox pictureBoxKey28;
        private System.Windows.Forms.PictureBox pictureBoxKey29;
        private System.Windows.Forms.PictureBox pictureBoxKey30;
        private System.Windows.Forms.PictureBox pictureBoxKey31;
        private System.Windows.Forms.PictureBox pictureBoxKey32;
        private System.Windows.Forms.PictureBox pictureBoxKey33;
        private System.Windows.Forms.PictureBox pictureBoxKey34;
        private System.Windows.Forms.PictureBox pictureBoxKey35;
        private System.Windows.Forms.PictureBox pictureBoxKey36;
        private System.Windows.Forms.PictureBox pictureBoxKey37;
        private System.Windows.Forms.PictureBox pictureBoxKey38;
        private System.Windows.Forms.PictureBox pictureBoxKey39;
        private System.Windows.Forms.PictureBox pictureBoxKey40;
        private System.Windows.Forms.PictureBox pictureBoxKey41;
        private System.Windows.Forms.PictureBox pictureBoxKey42;
        private System.Windows.Forms.PictureBox pictureBoxKey43;
        private System.Windows.Forms.PictureBox pictureBoxKey44;
        private System.Windows.Forms.PictureBox pictureBoxKey45;
        private System.Windows.Forms.PictureBox pictureBoxKey46;
        private System.Windows.Forms.PictureBox pictureBoxKey47;
        private System.Windows.Forms.PictureBox pictureBoxKey48;
        private System.Windows.Forms.PictureBox pictureBoxKey49;
        private System.Windows.Forms.PictureBox pictureBoxKey50;
        private System.Windows.Forms.PictureBox pictureBoxKey51;
        private System.Windows.Forms.PictureBox pictureBoxKey52;
        private System.Windows.Forms.PictureBox pictureBoxKey53;
        private System.Windows.Forms.PictureBox pictureBoxKey54;
        private System.Windows.Forms.PictureBox pictureBoxKey55;
        private System.Windows.Forms.PictureBox pictureBoxKey56;
        private System.Windows.Forms.PictureBox pictureBoxKey57;
        private System.Windows.Forms.PictureBox pictureBoxKey58;
        private System.Windows.Forms.PictureBox pictureBoxKey59;
        private System.Windows.Forms.PictureBox pictureBoxKey60;
        private System.Windows.Forms.PictureBox pictureBoxKey61;
        private System.Windows.Forms.PictureBox pictureBoxKey62;
        private System.Windows.Forms.PictureBox pictureBoxKey63;
        private System.Windows.Forms.PictureBox pictureBoxKey64;
        private System.Windows.Forms.PictureBox pictureBoxKey65;
        private System.Windows.Forms.PictureBox pictureBoxKey66;
        private System.Windows.Forms.PictureBox pictureBoxKey67;
        private System.Windows.Forms.PictureBox pictureBoxKey68;
        private System.Windows.Forms.PictureBox pictureBoxKey69;
        private System.Windows.Forms.PictureBox pictureBoxKey70;
        private System.Windows.Forms.PictureBox pictureBoxKey71;
        private System.Windows.Forms.PictureBox pictureBoxKey72;
        private System.Windows.Forms.PictureBox pictureBoxKey73;
        private System.Windows.Forms.PictureBox pictureBoxKey74;
        private System.Windows.Forms.PictureBox pictureBoxKey75;
        private System.Windows.Forms.PictureBox pictureBoxKey76;
        private System.Windows.Forms.PictureBox pictureBoxKey77;
        private System.Windows.Forms.PictureBox pictureBoxKey78;
        private System.Windows.Forms.PictureBox pictureBoxKey79;
        private System.Windows.Forms.PictureBox pictureBoxKey80;
        private System.Windows.Forms.PictureBox pictureBoxKey81;
        private System.Windows.Forms.PictureBox pictureBoxKey82;
        private System.Windows.Forms.PictureBox pictureBoxKey83;
        private System.Windows.Forms.PictureBox pictureBoxKey84;
        private System.Windows.Forms.PictureBox pictureBoxKey85;
        private System.Windows.Forms.PictureBox pictureBoxKey86;
        private System.Windows.Forms.PictureBox pictureBoxKey87;
        private System.Windows.Forms.PictureBox pictureBoxKey88;
        private System.Windows.Forms.PictureBox pictureBoxKey89;
        private System.Windows.Forms.PictureBox pictureBoxKey90;
        private System.Windows.Forms.PictureBox pictureBoxKey91;
        private System.Windows.Forms.PictureBox pictureBoxKey92;
        private System.Windows.Forms.PictureBox pictureBoxKey93;
        private System.Windows.Forms.PictureBox pictureBoxKey94;
        private System.Windows.Forms.PictureBox pictureBoxKey95;
        private System.Windows.Forms.PictureBox pictureBoxKey96;
        private System.Windows.Forms.PictureBox pictureBoxKey97;
        private System.Windows.Forms.PictureBox pictureBoxKey98;
        private System.Windows.Forms.PictureBox pictureBoxKey99;
        private System.Windows.Forms.PictureBox pictureBoxKey100;
        private System.Windows.Forms.PictureBox pictureBoxKey101;
        private System.Windows.Forms.PictureBox pictureBoxKey102;
        private System.Windows.Forms.PictureBox pictureBoxKey103;
        private System.Windows.Forms.PictureBox pictureBoxKey104;

        /// <summary>
        /// KeyChangeMKB600(键位设置界面)构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyChangeMKB600()
        {
            // Both fields are set before InitializeComponent, so they already hold their values if
            // anything reads them while the controls are being created.
            this.keySetFuncDict = new Dictionary<KeyLocationEnum, KeySetFunc>();
            this.isFirstLoad = true;
            // Builds and wires the form's controls, including the tab click handlers below.
            this.InitializeComponent();
        }

        #region 事件
        /// <summary>
        /// NoInlining keeps each handler as its own call rather than folding it into its caller.
        /// The image click simply forwards to the label handler, so the image and the label of a
        /// tab always behave the same. Passing null for sender and args works because the label
        /// handler never reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBoxTab1_Click(object b, EventArgs e)
        {
            this.labelTab1_Click(null, null);
        }
        /// <summary>
        /// Selects the first tab. For example, after this runs, panelKeyChange is visible,
        /// panelTab2 is hidden, labelTab1 is white, labelTab2 has the normal label color, and only
        /// pictureBoxTab1 shows the highlight image. Calling it again while the first tab is
        /// already selected sets the same values, so nothing changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void labelTab1_Click(object b, EventArgs e)
        {
            // The highlight image is placed on this tab and removed from the other, so the
            // highlight never shows on both tabs at once.
            this.pictureBoxTab1.Image = Properties.Resources.标签页;
            this.pictureBoxTab2.Image = null;
            this.labelTab1.ForeColor = Color.White;
            // The unselected label goes back to the app's shared normal color, not to a fixed
            // color, so both tab handlers keep the same look.
            this.labelTab2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            // Both panels are set on every call, instead of toggling one, so the result does not
            // depend on which tab was showing before.
            this.panelKeyChange.Visible = true;
            this.panelTab2.Visible = false;
        }

        /// <summary>
        /// Same forwarding as the first tab's image: a click on the image acts like a click on its
        /// label, with null arguments that the handler does not use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBoxTab2_Click(object b, EventArgs e)
        {
            this.labelTab2_Click(null, null);
        }
        /// <summary>
        /// Selects the second tab, the exact mirror of the first tab's handler. Afterwards
        /// panelTab2 is visible, panelKeyChange is hidden, labelTab2 is white and only
        /// pictureBoxTab2 carries the highlight image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void labelTab2_Click(object b, EventArgs e)
        {
            // The highlight is cleared from the first tab before it is set on the second, matching
            // the one-highlight rule of the other handler.
            this.pictureBoxTab1.Image = null;
            this.pictureBoxTab2.Image = Properties.Resources.标签页;
            this.labelTab2.ForeColor = Color.White;
            this.labelTab1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            // Hiding the key-change panel and showing the second panel together keeps exactly one
            // tab body visible.
            this.panelKeyChange.Visible = false;
            this.panelTab2.Visible = true;
        }
        #endregion
    }
}
