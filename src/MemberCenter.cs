/*
 * Builds a member-centre window: a 122-pixel navigation strip on the left with three stacked
 * picture-box entries and a 778-pixel content panel on the right. The constructor creates a
 * UIControl helper and then builds the controls, so both exist before Load runs. On Load, each
 * entry's label and picture box is registered with the helper together with a fresh child view and
 * the right-hand panel; label colours are set and the helper is initialised last. Label clicks and
 * hover events are then forwarded to the helper, and FormClosing disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
    public class MemberCenter : FormBase
    {
        /// <summary>
        /// The single helper shared by Load, every click and hover handler, and FormClosing. It is
        /// created in the constructor ahead of InitComponent, so it is never null when those events
        /// run.
        /// </summary>
        private UIControl compent;

        /// <summary>
        /// Designer container checked in Dispose(bool); nothing in this class assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 窗体组件
        /// <summary>
        /// Right-hand content area; the same panel is passed to all three AddChildUIObject calls as
        /// the host for the child views.
        /// </summary>
        private System.Windows.Forms.Panel pnlVoltages;
        /// <summary>
        /// Left navigation strip holding the three picture boxes, each of which wraps its own
        /// label.
        /// </summary>
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.PictureBox picMyMessage;
        private System.Windows.Forms.Label lblMyMessage;
        private System.Windows.Forms.PictureBox picPasswordChange;
        private System.Windows.Forms.Label lblPasswordChange;
        private System.Windows.Forms.PictureBox picModifyPersonProfile;
        private System.Windows.Forms.Label lblModifyPersonProfile;
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemberCenter()
        {
            // Must precede InitComponent's event wiring in effect only by the time Load fires.
            // Keeping it first means no handler can ever see a null helper.
            compent = new UIControl();
            InitComponent();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UserCenter_Load(object sender, EventArgs e)
        {
            // Registration order (personal info, profile edit, password change) matches the
            // vertical order of the entries at y = 56, 98 and 140. The same image resource is
            // passed for every entry.
            compent.AddChildUIObject(pnlVoltages, new MyMessage(), null, lblMyMessage, picMyMessage, null, null, Properties.Resources.右边框);
            compent.AddChildUIObject(pnlVoltages, new UpdatePersonProfile(), null, lblModifyPersonProfile, picModifyPersonProfile, null, null, Properties.Resources.右边框);
            compent.AddChildUIObject(pnlVoltages, new UpdatePassword(), null, lblPasswordChange, picPasswordChange, null, null, Properties.Resources.右边框);
            // The first colour equals the ForeColor InitComponent gives each label. If one is
            // changed, change the other, or labels will show a different colour before and after
            // the helper takes over.
            this.compent.SetLabelColor(Color.FromArgb(86, 89, 101), Color.FromArgb(248, 37, 70));
            // Called only after all three entries and the colours are registered, so the helper
            // initialises with its full set.
            this.compent.initialise();

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UserCenter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dispose(bool) below never touches compent, so this handler is where the helper is
            // released; it runs on every close that reaches FormClosing.
            this.compent.Dispose();
        }

        #region 按钮动作

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void button_Click(object sender, EventArgs e)
        {
            // Only the three labels subscribe to this handler, so sender is always one of
            // lblMyMessage, lblModifyPersonProfile or lblPasswordChange, and the helper must match
            // it to a registered label.
            this.compent.MouseClick(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblMyMessage_MouseEnter(object sender, EventArgs e)
        {
            // The label is docked Fill inside picMyMessage and covers it entirely, so the label
            // rather than the picture box receives the mouse. The handler therefore passes the
            // picture box behind it, not the sender.
            this.compent.MouseEnterPicture(picMyMessage, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblMyMessage_MouseLeave(object sender, EventArgs e)
        {
            this.compent.MouseLeavePicture(picMyMessage, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblMofidyPersonProfile_MouseEnter(object sender, EventArgs e)
        {
            // Same pattern as the personal-info entry: the label receives the hover, and its
            // enclosing picture box is what the helper is told about.
            this.compent.MouseEnterPicture(picModifyPersonProfile, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblMofidyPersonProfile_MouseLeave(object sender, EventArgs e)
        {
            this.compent.MouseLeavePicture(picModifyPersonProfile, null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblPasswordEdit_MouseEnter(object sender, EventArgs e)
        {
            // Hover on the password label is reported as hover on picPasswordChange, the box that
            // wraps it.
            this.compent.MouseEnterPicture(picPasswordChange, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblPasswordEdit_MouseLeave(object sender, EventArgs e)
        {
            this.compent.MouseLeavePicture(picPasswordChange, null);
        }

        #endregion




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose (disposing true), not during
            // finalisation, then always lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitComponent()
        {
            // Every control is constructed before any property is set, because later steps add
            // labels into picture boxes and picture boxes into the panel by reference.
            this.pnlVoltages = new System.Windows.Forms.Panel();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblMyMessage = new System.Windows.Forms.Label();
            this.picMyMessage = new System.Windows.Forms.PictureBox();
            this.lblModifyPersonProfile = new System.Windows.Forms.Label();
            this.picModifyPersonProfile = new System.Windows.Forms.PictureBox();
            this.lblPasswordChange = new System.Windows.Forms.Label();
            this.picPasswordChange = new System.Windows.Forms.PictureBox();
            // Layout is suspended on every container and BeginInit is called on each picture box.
            // Each is paired with ResumeLayout or EndInit at the end, so no layout pass runs until
            // all sizes and children are in place.
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMyMessage)).BeginInit();
            this.picMyMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picModifyPersonProfile)).BeginInit();
            this.picModifyPersonProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPasswordChange)).BeginInit();
            this.picPasswordChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackgroundImage = Properties.Resources.背景_11;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Only the picture boxes are added to the strip; each label sits inside its picture
            // box instead.
            this.pnlBackground.Controls.Add(this.picMyMessage);
            this.pnlBackground.Controls.Add(this.picPasswordChange);
            this.pnlBackground.Controls.Add(this.picModifyPersonProfile);

            // The strip spans x 0–122 and the content panel starts at x 122 with width 778: 122 +
            // 778 = 900, the form's client width, so the two panels meet with no overlap.
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(122, 478);
            this.pnlBackground.TabIndex = 22;
            // 
            // pnlVoltages
            // 
            this.pnlVoltages.Location = new System.Drawing.Point(122, 0);
            this.pnlVoltages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlVoltages.Name = "pnlVoltages";
            this.pnlVoltages.Size = new System.Drawing.Size(778, 478);
            this.pnlVoltages.TabIndex = 21;
            // 
            // lblMyMessage
            // 
            this.lblMyMessage.BackColor = System.Drawing.Color.Transparent;
            // Dock Fill makes the label take the picture box's full 89×42 area, overriding the
            // Location and Size set below.
            this.lblMyMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            // Charset 134 is the Windows GB2312 character set, which matches the Chinese font name
            // and label text.
            this.lblMyMessage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMyMessage.ForeColor = System.Drawing.Color.FromArgb(86, 89, 101);
            this.lblMyMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMyMessage.Name = "lblMyMessage";
            this.lblMyMessage.Size = new System.Drawing.Size(89, 42);
            this.lblMyMessage.TabIndex = 8;
            this.lblMyMessage.Text = "个人信息";
            this.lblMyMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Click goes to the shared button_Click for all three labels, while hover uses a
            // per-entry pair because each pair must name a specific picture box.
            this.lblMyMessage.Click += new System.EventHandler(this.button_Click);
            this.lblMyMessage.MouseEnter += new System.EventHandler(this.lblMyMessage_MouseEnter);
            this.lblMyMessage.MouseLeave += new System.EventHandler(this.lblMyMessage_MouseLeave);
            // 
            // picMyMessage
            // 
            this.picMyMessage.BackColor = System.Drawing.Color.Transparent;
            this.picMyMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Nesting the label inside the picture box is what makes the label the hit target for
            // mouse events over the entry.
            this.picMyMessage.Controls.Add(this.lblMyMessage);
            this.picMyMessage.InitialImage = null;
            // x = 17 and width 89 leave 17 + 89 = 106, so there is 16 pixels of margin on the
            // right of the 122-wide strip. Entries are 42 tall and stacked edge to edge: 56, 98,
            // 140.
            this.picMyMessage.Location = new System.Drawing.Point(17, 56);
            this.picMyMessage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picMyMessage.Name = "picMyMessage";
            this.picMyMessage.Size = new System.Drawing.Size(89, 42);
            this.picMyMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMyMessage.TabIndex = 7;
            this.picMyMessage.TabStop = false;
            // 
            // lblModifyPersonProfile
            // 
            this.lblModifyPersonProfile.BackColor = System.Drawing.Color.Transparent;
            this.lblModifyPersonProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModifyPersonProfile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModifyPersonProfile.ForeColor = System.Drawing.Color.FromArgb(86, 89, 101);
            this.lblModifyPersonProfile.Location = new System.Drawing.Point(0, 0);
            this.lblModifyPersonProfile.Name = "lblModifyPersonProfile";
            this.lblModifyPersonProfile.Size = new System.Drawing.Size(89, 42);
            this.lblModifyPersonProfile.TabIndex = 9;
            this.lblModifyPersonProfile.Text = "信息修改";
            this.lblModifyPersonProfile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblModifyPersonProfile.Click += new System.EventHandler(this.button_Click);
            this.lblModifyPersonProfile.MouseEnter += new System.EventHandler(this.lblMofidyPersonProfile_MouseEnter);
            this.lblModifyPersonProfile.MouseLeave += new System.EventHandler(this.lblMofidyPersonProfile_MouseLeave);
            // 
            // picModifyPersonProfile
            // 
            this.picModifyPersonProfile.BackColor = System.Drawing.Color.Transparent;
            this.picModifyPersonProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picModifyPersonProfile.Controls.Add(this.lblModifyPersonProfile);
            this.picModifyPersonProfile.InitialImage = null;
            // 56 + 42 = 98, directly below the personal-info entry.
            this.picModifyPersonProfile.Location = new System.Drawing.Point(17, 98);
            this.picModifyPersonProfile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picModifyPersonProfile.Name = "picModifyPersonProfile";
            this.picModifyPersonProfile.Size = new System.Drawing.Size(89, 42);
            this.picModifyPersonProfile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picModifyPersonProfile.TabIndex = 7;
            this.picModifyPersonProfile.TabStop = false;
            // 
            // lblPasswordChange
            // 
            this.lblPasswordChange.BackColor = System.Drawing.Color.Transparent;
            this.lblPasswordChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPasswordChange.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPasswordChange.ForeColor = System.Drawing.Color.FromArgb(86, 89, 101);
            this.lblPasswordChange.Location = new System.Drawing.Point(0, 0);
            this.lblPasswordChange.Name = "lblPasswordChange";
            this.lblPasswordChange.Size = new System.Drawing.Size(89, 42);
            this.lblPasswordChange.TabIndex = 10;
            this.lblPasswordChange.Text = "密码修改";
            this.lblPasswordChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPasswordChange.Click += new System.EventHandler(this.button_Click);
            this.lblPasswordChange.MouseEnter += new System.EventHandler(this.lblPasswordEdit_MouseEnter);
            this.lblPasswordChange.MouseLeave += new System.EventHandler(this.lblPasswordEdit_MouseLeave);
            // 
            // picPasswordChange
            // 
            this.picPasswordChange.BackColor = System.Drawing.Color.Transparent;
            this.picPasswordChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPasswordChange.Controls.Add(this.lblPasswordChange);
            this.picPasswordChange.InitialImage = null;
            // 98 + 42 = 140, directly below the profile-edit entry; this strip's bottom entry ends
            // at y 182.
            this.picPasswordChange.Location = new System.Drawing.Point(17, 140);
            this.picPasswordChange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picPasswordChange.Name = "picPasswordChange";
            this.picPasswordChange.Size = new System.Drawing.Size(89, 42);
            this.picPasswordChange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPasswordChange.TabIndex = 7;
            this.picPasswordChange.TabStop = false;
            // 
            // MemberCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = Properties.Resources.背景_102;
            // 900×478 matches the panels: both are 478 tall, and their widths add up to 900.
            this.ClientSize = new System.Drawing.Size(900, 478);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.pnlVoltages);
            this.Name = "会员中心";
            this.Text = "会员中心";
            // These two handlers bracket the helper's lifetime: Load fills and initialises it, and
            // FormClosing disposes it.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserCenter_FormClosing);
            this.Load += new System.EventHandler(this.UserCenter_Load);
            // Resumed with false so no immediate layout runs for each container one by one. The
            // final ResumeLayout(false) on the form ends the batch after every EndInit.
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMyMessage)).EndInit();
            this.picMyMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picModifyPersonProfile)).EndInit();
            this.picModifyPersonProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPasswordChange)).EndInit();
            this.picPasswordChange.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
