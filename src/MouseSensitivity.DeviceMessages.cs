/*
 * Mirrors a mouse's settings into this form and sends the user's choices back to the device.
 * ResponseMessge dispatches each device reply by its command byte and updates lift height,
 * straight-line correction, XY-axis DPI, DPI mode, current DPI gear, the four gear values and
 * report rate. While it sets controls from a reply it detaches their CheckedChanged/ValueChanged
 * handlers, so those handlers send commands through AppData.Td_mouse only for user input. Order
 * matters: the DPI mode reply sets m_iCurrentMode, which gates the gear reply, and every gear
 * value reply calls SyncCloudDpi, which compares the four gear labels with presets fetched over
 * HTTP and, after confirmation, writes the differing gears to the mouse.
 */
using System;
using System.Windows.Forms;

using NetServ.Net.Json;
using DeviceManage.model;
using DeviceManage.Properties;

namespace DeviceManage
{
    public partial class MouseSensitivity : FormBase
    {
        /// <summary>
        /// 从云端同步DPI预设值
        /// </summary>
        private void SyncCloudDpi()
        {
            // The request is keyed by the login open id, so without one the method does nothing:
            // no request, no prompt, no device writes.
            if (string.IsNullOrEmpty(AppData.LoginOpenID)) return;

            // The four gear labels are the device-side baseline. They are filled by the
            // PCMD_SET_CAPTAIN_DPI replies handled below, and the cloud values are compared
            // against them.
            int iMouseDpi1 = CommonUtil.ConvertToInt(lblCaptain01Value.Text);
            int iMouseDpi2 = CommonUtil.ConvertToInt(lblCaptain02Value.Text);
            int iMouseDpi3 = CommonUtil.ConvertToInt(lblCaptain03Value.Text);
            int iMouseDpi4 = CommonUtil.ConvertToInt(lblCaptain04Value.Text);

            // Each gear value reply calls this method, so the sync is skipped until all four
            // labels parse to a positive value, for example while only gear 1 has been reported.
            // Later comparisons therefore always see four positive device values.
            if (iMouseDpi1 <= 0 || iMouseDpi2 <= 0 || iMouseDpi3 <= 0 || iMouseDpi4 <= 0) return;

            // The model decides the optional mouseSpec parameter. The enum's zero value and TSG601
            // send none, TSG305H sends 305, and every other model sends its enum name with TSG
            // removed.
            string iMouseSpec = "";
            if ((int)AppData.MouseConfigTab[AppData.CurMouseIndex].model == 0 || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG601)
            {
                iMouseSpec = "";
            }
            else if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG305H)
            {
                iMouseSpec = "305";
            }
            else
            {
                // For example, TSG309 gives 309 and TSG301PLUS gives 301PLUS.
                iMouseSpec = AppData.MouseConfigTab[AppData.CurMouseIndex].model.ToString().Replace("TSG", "");
            }

            // The form-encoded body always carries open_id and adds mouseSpec only when the spec
            // is non-empty, for example open_id=abc&mouseSpec=309.
            string p_Post = "open_id=" + AppData.LoginOpenID + (string.IsNullOrEmpty(iMouseSpec) ? "" : "&mouseSpec=" + iMouseSpec);

            // The first string argument is passed empty and the form data goes as the third. The
            // lambda runs when the upload completes and does all of the comparison and device
            // writing.
            ToolBusiness.TechNet.UploadDataAsync(
                  "https://api.mouse-cloud.example/api_new/website/api.php/v3_1/count/getcustomdpis"
                  , "" //JSON(请求Body体数据)                          
                  , p_Post
                  , (se, ea) =>
                  {
                      // Any cancellation, transport error or missing result ends the callback
                      // silently, leaving the labels and the device unchanged.
                      if (ea != null
                        && ea.Cancelled == false
                        && ea.Error == null
                        && ea.Result != null)
                      {
                          var j = CommonUtil.Buffer2Json(ea.Result);
                          // The reply is used only when ret_num reads 0 and dpis is not the JSON
                          // null literal. Anything else is ignored without a message.
                          if (j != null && j["ret_num"].ToString() == "0"
                              && j["dpis"].ToString() != "null")
                          {
                              // Cloud values default to 0 and names to empty. A gear missing from
                              // dpis therefore counts as having no preset in the comparison, but
                              // its description is still set to empty at the end if the user
                              // confirms.
                              var b1 = 0;
                              var b2 = 0;
                              var b3 = 0;
                              var b4 = 0;
                              string b1_n = "";
                              string b2_n = "";
                              string b3_n = "";
                              string b4_n = "";

                              var dpis = (JsonArray)j["dpis"];
                              // Entries are matched by cdpiindex 1 to 4, and any other index is
                              // ignored. A repeated index overwrites the earlier entry, so the
                              // last one in the array wins.
                              for (int i = 0; i < dpis.Count; i++)
                              {
                                  var dpi = (JsonObject)dpis[i];
                                  if (dpi["cdpiindex"].ToString() == "1")
                                  {
                                      b1_n = dpi["cdpiname"].ToString();
                                      b1 = CommonUtil.ConvertToInt(dpi["cdpivalue"]);
                                  }
                                  else if (dpi["cdpiindex"].ToString() == "2")
                                  {
                                      b2_n = dpi["cdpiname"].ToString();
                                      b2 = CommonUtil.ConvertToInt(dpi["cdpivalue"]);
                                  }
                                  else if (dpi["cdpiindex"].ToString() == "3")
                                  {
                                      b3_n = dpi["cdpiname"].ToString();
                                      b3 = CommonUtil.ConvertToInt(dpi["cdpivalue"]);
                                  }
                                  else if (dpi["cdpiindex"].ToString() == "4")
                                  {
                                      b4_n = dpi["cdpiname"].ToString();
                                      b4 = CommonUtil.ConvertToInt(dpi["cdpivalue"]);
                                  }
                              }

                              // The user is asked only when at least one cloud gear has a positive
                              // value that differs from its device label. For example, device
                              // 400/800/1600/3200 against cloud 400/800/1600/0 asks nothing,
                              // because gear 4 has no preset and the rest match.
                              if ((b1 > 0 && b1 != iMouseDpi1
                                    || b2 > 0 && b2 != iMouseDpi2
                                    || b3 > 0 && b3 != iMouseDpi3
                                    || b4 > 0 && b4 != iMouseDpi4

                                  ))
                              {
                                  // Cancelling the dialog leaves the device, the values and the
                                  // descriptions exactly as they were.
                                  if (DialogResult.OK == AppData.CustomMessageBox.ShowDialog(Resources.Confirm, Resources.Msg_鼠标灵敏度确定要同步为云端设置吗, MessageBoxButtons.OKCancel))
                                  {
                                      // These four models take a gear as a 1-based position in
                                      // m_SG301DpiGear rather than as a raw DPI, the same mapping
                                      // the PCMD_SET_CAPTAIN_DPI reply uses in reverse.
                                      if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301
                                          || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG100
                                          || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG101
                                          || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301PLUS
                                          )//301
                                      {
                                          if (b1 > 0 && b1 != iMouseDpi1)
                                          {
                                              // A linear search finds the table entry equal to the
                                              // cloud value. For example, if m_SG301DpiGear[2] is
                                              // 1600, a cloud 1600 sends position 3. A value
                                              // absent from the table leaves that gear and its
                                              // label untouched.
                                              for (int i = 0; i < m_SG301DpiGear.Length; i++)
                                              {
                                                  if (m_SG301DpiGear[i] == b1)
                                                  {
                                                      AppData.Td_mouse.SetDpiGearValue(1, (ushort)(i + 1));
                                                      lblCaptain01Value.Text = b1.ToString();
                                                      break;
                                                  }
                                              }
                                          }

                                          if (b2 > 0 && b2 != iMouseDpi2)
                                          {
                                              for (int i = 0; i < m_SG301DpiGear.Length; i++)
                                              {
                                                  if (m_SG301DpiGear[i] == b2)
                                                  {
                                                      // A 100 ms pause precedes each write to gears 2 to
                                                      // 4, even when gear 1 was not written. It blocks the
                                                      // thread running the callback.
                                                      System.Threading.Thread.Sleep(100);
                                                      AppData.Td_mouse.SetDpiGearValue(2, (ushort)(i + 1));
                                                      lblCaptain02Value.Text = b2.ToString();
                                                      break;
                                                  }
                                              }
                                          }

                                          if (b3 > 0 && b3 != iMouseDpi3)
                                          {
                                              for (int i = 0; i < m_SG301DpiGear.Length; i++)
                                              {
                                                  if (m_SG301DpiGear[i] == b3)
                                                  {
                                                      System.Threading.Thread.Sleep(100);
                                                      AppData.Td_mouse.SetDpiGearValue(3, (ushort)(i + 1));
                                                      lblCaptain03Value.Text = b3.ToString();
                                                      break;
                                                  }
                                              }
                                          }

                                          if (b4 > 0 && b4 != iMouseDpi4)
                                          {
                                              for (int i = 0; i < m_SG301DpiGear.Length; i++)
                                              {
                                                  if (m_SG301DpiGear[i] == b4)
                                                  {
                                                      System.Threading.Thread.Sleep(100);
                                                      AppData.Td_mouse.SetDpiGearValue(4, (ushort)(i + 1));
                                                      lblCaptain04Value.Text = b4.ToString();
                                                      break;
                                                  }
                                              }
                                          }
                                      }
                                      else
                                      {
                                          // Other models receive the DPI value itself. The cast to
                                          // ushort keeps only the low 16 bits under C#'s default
                                          // unchecked arithmetic.
                                          if (b1 > 0 && b1 != iMouseDpi1)
                                          {
                                              AppData.Td_mouse.SetDpiGearValue(1, (ushort)b1);
                                              lblCaptain01Value.Text = b1.ToString();
                                          }

                                          if (b2 > 0 && b2 != iMouseDpi2)
                                          {
                                              System.Threading.Thread.Sleep(100);
                                              AppData.Td_mouse.SetDpiGearValue(2, (ushort)b2);
                                              lblCaptain02Value.Text = b2.ToString();
                                          }

                                          if (b3 > 0 && b3 != iMouseDpi3)
                                          {
                                              System.Threading.Thread.Sleep(100);
                                              AppData.Td_mouse.SetDpiGearValue(3, (ushort)b3);
                                              lblCaptain03Value.Text = b3.ToString();
                                          }

                                          if (b4 > 0 && b4 != iMouseDpi4)
                                          {
                                              System.Threading.Thread.Sleep(100);
                                              AppData.Td_mouse.SetDpiGearValue(4, (ushort)b4);
                                              lblCaptain04Value.Text = b4.ToString();
                                          }
                                      }

                                      // Names are applied to all four gears once the user
                                      // confirms, including gears whose value did not change or
                                      // that had no cloud entry.
                                      tbCaptain01Desc.Text = b1_n;
                                      tbCaptain02Desc.Text = b2_n;
                                      tbCaptain03Desc.Text = b3_n;
                                      tbCaptain04Desc.Text = b4_n;

                                      // Requests the current gear again so the highlighted gear
                                      // and the slider can be refreshed from the new label values.
                                      AppData.Td_mouse.GetDpiCurrentGear();
                                  }
                              }

                          }
                      }
                  }
              );
        }

        /// <summary>
        /// Refreshes the page for the newly selected device by running the same routine as a
        /// visibility change, with null sender and arguments.
        /// </summary>
        public override void DeviceChanged()
        {
            MouseSensitivity_VisibleChanged(null, null);
        }
        /// <summary>
        /// Dispatches on the reply's command byte; commands not listed here are ignored.
        /// </summary>
        public override void ResponseMessge(MessageEventArgs e)
        {
            byte p_Cmd = e.CmdResponse;
            switch (p_Cmd)
            {
                case ProtocolUtil.PCMD_GET_LIFT_HEIGHT:
                    {
                        // The lift-height handlers are detached while the radios are set from the
                        // device reading, so this mirroring does not run them. They are reattached
                        // at the end of the case.
                        rbRaiseLow.CheckedChanged -= new EventHandler(rbRaiseLow_CheckedChanged);
                        rbRaiseMiddle.CheckedChanged -= new EventHandler(rbRaiseMiddle_CheckedChanged);
                        rbRaiseHigh.CheckedChanged -= new EventHandler(rbRaiseHigh_CheckedChanged);

                        rbRaiseLow.Checked = false;
                        rbRaiseMiddle.Checked = false;
                        rbRaiseHigh.Checked = false;
                        rbRaiseLow.TextColor = System.Drawing.Color.White;
                        rbRaiseMiddle.TextColor = System.Drawing.Color.White;
                        rbRaiseHigh.TextColor = System.Drawing.Color.White;

                        // The heights split at 12 and 16. For example, 10 selects low, 14 selects
                        // middle, and 17 selects high.
                        if (e.MouseLiftHeight <= 12)
                        {
                            rbRaiseLow.Checked = true;
                            rbRaiseLow.TextColor = AppData.LABEL_ENTER_COLOR;
                        }
                        else if (e.MouseLiftHeight > 12 && e.MouseLiftHeight <= 16)
                        {
                            rbRaiseMiddle.Checked = true;
                            rbRaiseMiddle.TextColor = AppData.LABEL_ENTER_COLOR;
                        }
                        else if (e.MouseLiftHeight > 16)
                        {
                            rbRaiseHigh.Checked = true;
                            rbRaiseHigh.TextColor = AppData.LABEL_ENTER_COLOR;
                        }

                        rbRaiseLow.Invalidate();
                        rbRaiseMiddle.Invalidate();
                        rbRaiseHigh.Invalidate();

                        rbRaiseLow.CheckedChanged += new EventHandler(rbRaiseLow_CheckedChanged);
                        rbRaiseMiddle.CheckedChanged += new EventHandler(rbRaiseMiddle_CheckedChanged);
                        rbRaiseHigh.CheckedChanged += new EventHandler(rbRaiseHigh_CheckedChanged);

                    }
                    break;
                case ProtocolUtil.PCMD_GET_STRAIGHT_LINE:
                    {
                        // Only 1 turns the switch on; any other value turns it off.
                        switchStraightLineAdjust.Switch = (e.StraightLineAdjust == 1) ? true : false;
                    }
                    break;
                case ProtocolUtil.PCMD_GET_XY_AXIS_DPI:
                    {
                        // The values are cached so the XY branch of the DPI mode reply can show
                        // them again later without a new request.
                        m_iXAxisDPI = e.XAxisDPI;
                        m_iYAxisDPI = e.YAxisDPI;
                        lblXAxisDpiValue.Text = m_iXAxisDPI.ToString();
                        lblYAxisDpiValue.Text = m_iYAxisDPI.ToString();
                    }
                    break;
                case ProtocolUtil.PCMD_GET_STAR_DPI_VALUE: //获取星辉特工档
                    {
                        // The value is only cached here. The DPI mode reply positions the slider
                        // from it, so the slider reflects the device only if this reply is handled
                        // before that one.
                        m_iStarDpiValue = e.DpiStarValue;
                    }
                    break;

                case ProtocolUtil.PCMD_GET_DPIMODE: //获取DPI模式
                    {
                        // The mode is stored first because the gear reply below is ignored unless
                        // it holds 默认模式. Checking any gear radio later overwrites it.
                        m_iCurrentMode = e.DpiMode;
                        // Without a login open id, the default-mode view is reset first for every
                        // mode, and the method returns right after, skipping the logged-in
                        // branches below.
                        if (string.IsNullOrEmpty(AppData.LoginOpenID))
                        {
                            pbDefaultMode_Click(null, null);

                            // 默认模式 asks the device for its current gear and lets the slider be
                            // dragged.
                            if (e.DpiMode == (int)DpiMode.默认模式)
                            {
                                AppData.Td_mouse.GetDpiCurrentGear();
                                this.trackBarDPI.Enabled = true;
                            }
                            else if (e.DpiMode == (int)DpiMode.XY轴独立设置)
                            {
                                trackBarDPI.Enabled = false;
                                rbXY.Checked = true;
                            }
                            else
                            {
                                // Any other mode locks the slider at the cached star value, raised
                                // to the slider's Minimum when it is lower. For example, a cached
                                // 0 shows Minimum.
                                trackBarDPI.Enabled = false;
                                trackBarDPI.Value = Math.Max(m_iStarDpiValue, trackBarDPI.Minimum);
                            }

                            return;
                        }

                        else if (e.DpiMode == (int)DpiMode.默认模式)
                        {
                            // When logged in, only 默认模式 resets the default view before requesting
                            // the current gear.
                            pbDefaultMode_Click(null, null);
                            AppData.Td_mouse.GetDpiCurrentGear();
                            this.trackBarDPI.Enabled = true;
                        }
                        else //星辉模式 自定义模式
                        {
                            // Star and XY modes have no active preset gear. Unchecking here runs
                            // each rbCaptain handler's else branch, which only recolors and sends
                            // nothing. A mode other than star or XY stops after this clearing.
                            rbCaptain01.Checked = false;
                            tbCaptain01Desc.SetSelectedColor = false;
                            lblCaptain01Value.ForeColor = System.Drawing.Color.White;
                            rbCaptain02.Checked = false;
                            tbCaptain02Desc.SetSelectedColor = false;
                            lblCaptain02Value.ForeColor = System.Drawing.Color.White;
                            rbCaptain03.Checked = false;
                            tbCaptain03Desc.SetSelectedColor = false;
                            lblCaptain03Value.ForeColor = System.Drawing.Color.White;
                            rbCaptain04.Checked = false;
                            tbCaptain04Desc.SetSelectedColor = false;
                            lblCaptain04Value.ForeColor = System.Drawing.Color.White;

                            if (e.DpiMode == (int)DpiMode.星辉特攻模式)
                            {
                                // The slider shows the cached star value, clamped to Minimum, and
                                // cannot be dragged.
                                trackBarDPI.Enabled = false;
                                trackBarDPI.Value = Math.Max(m_iStarDpiValue, trackBarDPI.Minimum);
                            }
                            else if (e.DpiMode == (int)DpiMode.XY轴独立设置)
                            {
                                // XY mode resets the default view first, then disables the slider,
                                // shows the cached XY values and checks rbXY last.
                                pbDefaultMode_Click(null, null);
                                trackBarDPI.Enabled = false;
                                lblXAxisDpiValue.Text = m_iXAxisDPI.ToString();
                                lblYAxisDpiValue.Text = m_iYAxisDPI.ToString();
                                rbXY.Checked = true;
                            }
                        }
                    }
                    break;
                case ProtocolUtil.PCMD_GET_DPILEVEL: //获取当前DPI档
                    {
                        // Gear highlighting applies only in 默认模式; in any other mode the reply is
                        // dropped before any handler is detached.
                        if (m_iCurrentMode != (int)DpiMode.默认模式) return;
                        // The gear radios and the slider are detached so that setting Checked and
                        // Value from the reply does not send the gear back to the device. All five
                        // are reattached at the end.
                        rbCaptain01.CheckedChanged -= new EventHandler(rbCaptain01_CheckedChanged);
                        rbCaptain02.CheckedChanged -= new EventHandler(rbCaptain02_CheckedChanged);
                        rbCaptain03.CheckedChanged -= new EventHandler(rbCaptain03_CheckedChanged);
                        rbCaptain04.CheckedChanged -= new EventHandler(rbCaptain04_CheckedChanged);
                        trackBarDPI.ValueChanged -= new EventHandler(trackBarDPI_ValueChanged);

                        // DpiLevel 1 to 4 picks a gear. Any other value checks nothing, but the
                        // slider label and the gear index below are still updated.
                        switch (e.DpiLevel)
                        {
                            case 1:
                                rbCaptain01.Checked = true;
                                // The slider follows the gear's label value, clamped up to
                                // Minimum. For example, a label of 800 gives 800, and a zero label
                                // gives Minimum.
                                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain01Value.Text), trackBarDPI.Minimum);
                                tbCaptain01Desc.SetSelectedColor = true;
                                lblCaptain01Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                                rbCaptain01.TextColor = AppData.LABEL_ENTER_COLOR;
                                pnCaption01.BorderColor = AppData.LABEL_ENTER_COLOR;

                                tbCaptain02Desc.SetSelectedColor = false;
                                lblCaptain02Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain03Desc.SetSelectedColor = false;
                                lblCaptain03Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain04Desc.SetSelectedColor = false;
                                lblCaptain04Value.ForeColor = System.Drawing.Color.White;

                                rbCaptain02.TextColor = System.Drawing.Color.White;
                                pnCaption02.BorderColor = System.Drawing.Color.White;

                                rbCaptain03.TextColor = System.Drawing.Color.White;
                                pnCaption03.BorderColor = System.Drawing.Color.White;

                                rbCaptain04.TextColor = System.Drawing.Color.White;
                                pnCaption04.BorderColor = System.Drawing.Color.White;
                                break;
                            case 2:
                                rbCaptain02.Checked = true;
                                // For TSG309, gears 2 to 4 lock the slider, and gear 1 does not
                                // change its enabled state here. CurMouseIndex is checked for a
                                // negative value before it is used to index the table.
                                if (AppData.CurMouseIndex >= 0 && AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG309)
                                {
                                    this.trackBarDPI.Enabled = false;
                                }

                                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain02Value.Text), trackBarDPI.Minimum);
                                tbCaptain02Desc.SetSelectedColor = true;
                                lblCaptain02Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                                rbCaptain02.TextColor = AppData.LABEL_ENTER_COLOR;
                                pnCaption02.BorderColor = AppData.LABEL_ENTER_COLOR;

                                tbCaptain01Desc.SetSelectedColor = false;
                                lblCaptain01Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain03Desc.SetSelectedColor = false;
                                lblCaptain03Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain04Desc.SetSelectedColor = false;
                                lblCaptain04Value.ForeColor = System.Drawing.Color.White;

                                rbCaptain01.TextColor = System.Drawing.Color.White;
                                pnCaption01.BorderColor = System.Drawing.Color.White;

                                rbCaptain03.TextColor = System.Drawing.Color.White;
                                pnCaption03.BorderColor = System.Drawing.Color.White;

                                rbCaptain04.TextColor = System.Drawing.Color.White;
                                pnCaption04.BorderColor = System.Drawing.Color.White;

                                break;
                            case 3:
                                rbCaptain03.Checked = true;
                                if (AppData.CurMouseIndex >= 0 && AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG309)
                                {
                                    this.trackBarDPI.Enabled = false;
                                }
                                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain03Value.Text), trackBarDPI.Minimum);
                                tbCaptain03Desc.SetSelectedColor = true;
                                lblCaptain03Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                                rbCaptain03.TextColor = AppData.LABEL_ENTER_COLOR;
                                pnCaption03.BorderColor = AppData.LABEL_ENTER_COLOR;

                                tbCaptain01Desc.SetSelectedColor = false;
                                lblCaptain01Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain02Desc.SetSelectedColor = false;
                                lblCaptain02Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain04Desc.SetSelectedColor = false;
                                lblCaptain04Value.ForeColor = System.Drawing.Color.White;

                                rbCaptain01.TextColor = System.Drawing.Color.White;
                                pnCaption01.BorderColor = System.Drawing.Color.White;

                                rbCaptain02.TextColor = System.Drawing.Color.White;
                                pnCaption02.BorderColor = System.Drawing.Color.White;

                                rbCaptain04.TextColor = System.Drawing.Color.White;
                                pnCaption04.BorderColor = System.Drawing.Color.White;

                                break;
                            case 4:
                                rbCaptain04.Checked = true;
                                if (AppData.CurMouseIndex >= 0 && AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG309)
                                {
                                    this.trackBarDPI.Enabled = false;
                                }
                                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain04Value.Text), trackBarDPI.Minimum);
                                tbCaptain04Desc.SetSelectedColor = true;
                                lblCaptain04Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                                rbCaptain04.TextColor = AppData.LABEL_ENTER_COLOR;
                                pnCaption04.BorderColor = AppData.LABEL_ENTER_COLOR;

                                tbCaptain01Desc.SetSelectedColor = false;
                                lblCaptain01Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain03Desc.SetSelectedColor = false;
                                lblCaptain03Value.ForeColor = System.Drawing.Color.White;

                                tbCaptain02Desc.SetSelectedColor = false;
                                lblCaptain02Value.ForeColor = System.Drawing.Color.White;

                                rbCaptain01.TextColor = System.Drawing.Color.White;
                                pnCaption01.BorderColor = System.Drawing.Color.White;

                                rbCaptain02.TextColor = System.Drawing.Color.White;
                                pnCaption02.BorderColor = System.Drawing.Color.White;

                                rbCaptain03.TextColor = System.Drawing.Color.White;
                                pnCaption03.BorderColor = System.Drawing.Color.White;

                                break;
                        }

                        rbCaptain01.Invalidate();
                        rbCaptain02.Invalidate();
                        rbCaptain03.Invalidate();
                        rbCaptain04.Invalidate();

                        // Shows the slider's final value, which is the clamped one rather than the
                        // raw label.
                        lblGearDpiValue.Text = trackBarDPI.Value.ToString();

                        // Stored zero-based; for example, a DpiValue of 3 becomes index 2.
                        m_iCurDpiGearIndex = e.DpiValue - 1;

                        rbCaptain01.CheckedChanged += new EventHandler(rbCaptain01_CheckedChanged);
                        rbCaptain02.CheckedChanged += new EventHandler(rbCaptain02_CheckedChanged);
                        rbCaptain03.CheckedChanged += new EventHandler(rbCaptain03_CheckedChanged);
                        rbCaptain04.CheckedChanged += new EventHandler(rbCaptain04_CheckedChanged);
                        trackBarDPI.ValueChanged += new EventHandler(trackBarDPI_ValueChanged);
                    }
                    break;
                case ProtocolUtil.PCMD_SET_CAPTAIN_DPI: //读取4档DPI值
                    {
                        // These models report a 1-based position in m_SG301DpiGear, which is
                        // translated to the DPI shown. For example, DpiValue 1 shows
                        // m_SG301DpiGear[0].
                        if (AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301
                            || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG100
                            || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG101
                            || AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG301PLUS
                            )//301
                        {
                            // A position outside the table throws inside the try and is swallowed,
                            // so that label keeps its old text.
                            try
                            {
                                switch (e.DpiLevel)
                                {
                                    case 1:
                                        lblCaptain01Value.Text = m_SG301DpiGear[e.DpiValue - 1].ToString();
                                        break;
                                    case 2:
                                        lblCaptain02Value.Text = m_SG301DpiGear[e.DpiValue - 1].ToString();
                                        break;
                                    case 3:
                                        lblCaptain03Value.Text = m_SG301DpiGear[e.DpiValue - 1].ToString();
                                        break;
                                    case 4:
                                        lblCaptain04Value.Text = m_SG301DpiGear[e.DpiValue - 1].ToString();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            // Other models report the DPI itself, which is shown as it arrives.
                            // Levels outside 1 to 4 change no label.
                            switch (e.DpiLevel)
                            {
                                case 1:
                                    lblCaptain01Value.Text = e.DpiValue.ToString();
                                    break;
                                case 2:
                                    lblCaptain02Value.Text = e.DpiValue.ToString();
                                    break;
                                case 3:
                                    lblCaptain03Value.Text = e.DpiValue.ToString();
                                    break;
                                case 4:
                                    lblCaptain04Value.Text = e.DpiValue.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }

                        // This runs after every gear value reply. It does nothing until all four
                        // labels are positive, and after that each reply can start its own cloud
                        // request and prompt.
                        SyncCloudDpi();
                    }
                    break;
                case ProtocolUtil.PCMD_GET_RETURN_RATE: //回报率
                    {
                        // The shared rate handler is detached from all three boxes so that
                        // mirroring the device's rate does not send it back.
                        rbReRate125.CheckedChanged -= new EventHandler(rbReRate_CheckedChanged);
                        rbReRate500.CheckedChanged -= new EventHandler(rbReRate_CheckedChanged);
                        rbReRate1000.CheckedChanged -= new EventHandler(rbReRate_CheckedChanged);

                        rbReRate125.Checked = false;
                        rbReRate500.Checked = false;
                        rbReRate1000.Checked = false;
                        rbReRate125.TextColor = System.Drawing.Color.White;
                        rbReRate500.TextColor = System.Drawing.Color.White;
                        rbReRate1000.TextColor = System.Drawing.Color.White;

                        // Only 125, 500 and 1000 select a box. Any other rate leaves all three
                        // unchecked and white.
                        switch (e.ReturnRate)
                        {
                            case 125:
                                rbReRate125.Checked = true;
                                rbReRate125.TextColor = AppData.LABEL_ENTER_COLOR;
                                break;
                            case 500:
                                rbReRate500.Checked = true;
                                rbReRate500.TextColor = AppData.LABEL_ENTER_COLOR;
                                break;
                            case 1000:
                                rbReRate1000.Checked = true;
                                rbReRate1000.TextColor = AppData.LABEL_ENTER_COLOR;
                                break;
                            default:
                                break;
                        }

                        rbReRate125.Invalidate();
                        rbReRate500.Invalidate();
                        rbReRate1000.Invalidate();

                        rbReRate125.CheckedChanged += new EventHandler(rbReRate_CheckedChanged);
                        rbReRate500.CheckedChanged += new EventHandler(rbReRate_CheckedChanged);
                        rbReRate1000.CheckedChanged += new EventHandler(rbReRate_CheckedChanged);
                    }
                    break;
            }
        }
        /// <summary>
        /// Shared by the three rate boxes, this handler runs for the box being checked and for any
        /// box being unchecked. It ignores senders that are not CheckBoxX.
        /// </summary>
        private void rbReRate_CheckedChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.CheckBoxX chk = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            if (chk != null)
            {
                if (chk.Checked)
                {
                    // Each box's Tag holds its rate. The rate is converted to ushort, sent to the
                    // mouse and written to the action log.
                    ushort p_Value = CommonUtil.ConvertToInt16(chk.Tag);
                    AppData.Td_mouse.SetReturnRate(p_Value);
                    chk.TextColor = AppData.LABEL_ENTER_COLOR;

                    ActionLog.WriteActionLog(ActionLog.鼠标_回报率.FormatString(p_Value.ToString()));
                }
                else
                {
                    // Unchecking only restyles the box; no command is sent.
                    chk.TextColor = System.Drawing.Color.White;
                }
                chk.Invalidate();
            }
        }
        /// <summary>
        /// Checking gear 1 sends 默认模式 to the device before selecting gear 1. It also clears XY mode
        /// and the star radio, and moves the slider to the gear's label value clamped to Minimum.
        /// </summary>
        private void rbCaptain01_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCaptain01.Checked)
            {
                m_iCurrentMode = (int)DpiMode.默认模式;
                AppData.Td_mouse.SetDpiMode((byte)m_iCurrentMode);
                AppData.Td_mouse.SetDpiCurrentGear(1);
                rbXY.Checked = false;
                this.trackBarDPI.Enabled = true;
                this.trackBarDPI.Enabled = true;
                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain01Value.Text), trackBarDPI.Minimum);
                UncheckStarRadio();

                tbCaptain01Desc.SetSelectedColor = true;
                lblCaptain01Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                rbCaptain01.TextColor = AppData.LABEL_ENTER_COLOR;
                pnCaption01.BorderColor = AppData.LABEL_ENTER_COLOR;

                // Gear 1 leaves the slider enabled for every model, unlike gears 2 to 4 on TSG309.
                this.trackBarDPI.Enabled = true;
            }
            else
            {
                // Unchecking only restyles gear 1, as happens when another gear or a non-default
                // mode takes over; the device is not told anything.
                tbCaptain01Desc.SetSelectedColor = false;
                lblCaptain01Value.ForeColor = System.Drawing.Color.White;
                rbCaptain01.TextColor = System.Drawing.Color.White;
                pnCaption01.BorderColor = System.Drawing.Color.White;
            }
            rbCaptain01.Invalidate();
        }
        /// <summary>
        /// The same sequence as gear 1, but it sends gear 2 and highlights the second row.
        /// </summary>
        private void rbCaptain02_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCaptain02.Checked)
            {
                m_iCurrentMode = (int)DpiMode.默认模式;
                AppData.Td_mouse.SetDpiMode((byte)m_iCurrentMode);
                AppData.Td_mouse.SetDpiCurrentGear(2);
                rbXY.Checked = false;
                this.trackBarDPI.Enabled = true;
                this.trackBarDPI.Enabled = true;
                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain02Value.Text), trackBarDPI.Minimum);
                UncheckStarRadio();

                tbCaptain02Desc.SetSelectedColor = true;
                lblCaptain02Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                rbCaptain02.TextColor = AppData.LABEL_ENTER_COLOR;
                pnCaption02.BorderColor = AppData.LABEL_ENTER_COLOR;

                // The slider is enabled earlier and then disabled again for TSG309 once the gear
                // is selected, matching the gear reply handling above.
                if (AppData.CurMouseIndex >= 0 && AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG309)
                {
                    this.trackBarDPI.Enabled = false;
                }
                else
                {
                    this.trackBarDPI.Enabled = true;
                }
            }
            else
            {
                tbCaptain02Desc.SetSelectedColor = false;
                lblCaptain02Value.ForeColor = System.Drawing.Color.White;
                rbCaptain02.TextColor = System.Drawing.Color.White;
                pnCaption02.BorderColor = System.Drawing.Color.White;
            }
            rbCaptain02.Invalidate();
        }
        /// <summary>
        /// The same sequence as gear 2, but it sends gear 3 and highlights the third row.
        /// </summary>
        private void rbCaptain03_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCaptain03.Checked)
            {
                m_iCurrentMode = (int)DpiMode.默认模式;
                AppData.Td_mouse.SetDpiMode((byte)m_iCurrentMode);
                AppData.Td_mouse.SetDpiCurrentGear(3);
                rbXY.Checked = false;
                this.trackBarDPI.Enabled = true;
                this.trackBarDPI.Enabled = true;
                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain03Value.Text), trackBarDPI.Minimum);
                UncheckStarRadio();

                tbCaptain03Desc.SetSelectedColor = true;
                lblCaptain03Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                rbCaptain03.TextColor = AppData.LABEL_ENTER_COLOR;
                pnCaption03.BorderColor = AppData.LABEL_ENTER_COLOR;

                // TSG309 locks the slider on gear 3 as it does on gears 2 and 4.
                if (AppData.CurMouseIndex >= 0 && AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG309)
                {
                    this.trackBarDPI.Enabled = false;
                }
                else
                {
                    this.trackBarDPI.Enabled = true;
                }

            }
            else
            {
                tbCaptain03Desc.SetSelectedColor = false;
                lblCaptain03Value.ForeColor = System.Drawing.Color.White;
                rbCaptain03.TextColor = System.Drawing.Color.White;
                pnCaption03.BorderColor = System.Drawing.Color.White;
            }
            rbCaptain03.Invalidate();
        }
        /// <summary>
        /// The same sequence as gear 2, but it sends gear 4 and highlights the fourth row.
        /// </summary>
        private void rbCaptain04_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCaptain04.Checked)
            {
                m_iCurrentMode = (int)DpiMode.默认模式;
                AppData.Td_mouse.SetDpiMode((byte)m_iCurrentMode);
                AppData.Td_mouse.SetDpiCurrentGear(4);
                rbXY.Checked = false;
                this.trackBarDPI.Enabled = true;
                this.trackBarDPI.Enabled = true;
                trackBarDPI.Value = Math.Max(CommonUtil.ConvertToInt(lblCaptain04Value.Text), trackBarDPI.Minimum);
                UncheckStarRadio();

                tbCaptain04Desc.SetSelectedColor = true;
                lblCaptain04Value.ForeColor = AppData.LABEL_ENTER_COLOR;
                rbCaptain04.TextColor = AppData.LABEL_ENTER_COLOR;
                pnCaption04.BorderColor = AppData.LABEL_ENTER_COLOR;

                if (AppData.CurMouseIndex >= 0 && AppData.MouseConfigTab[AppData.CurMouseIndex].model == MouseModel.TSG309)
                {
                    this.trackBarDPI.Enabled = false;
                }
                else
                {
                    this.trackBarDPI.Enabled = true;
                }
            }
            else
            {
                // Unchecking only restyles gear 4; no command is sent.
                tbCaptain04Desc.SetSelectedColor = false;
                lblCaptain04Value.ForeColor = System.Drawing.Color.White;
                rbCaptain04.TextColor = System.Drawing.Color.White;
                pnCaption04.BorderColor = System.Drawing.Color.White;
            }
            rbCaptain04.Invalidate();
        }
    }
}
