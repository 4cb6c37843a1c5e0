/*
 * Starting the main window and routing its Windows Forms events to other MainForm methods.
 * MainForm_Load runs startup as a chain of init calls, and each call must return 0 before the next
 * one runs. Only when every step succeeds does it turn on resize handling, do the first layout,
 * signal m_hEventLoad and close the splash form. Most other handlers only forward to a named
 * MainForm method. Button events come in sets: Click and MouseEnter go to per-button handlers,
 * while press, release, hover-exit and focus events go to shared SetButtonImage_* helpers, which
 * receive the button field itself. Menu items map to BackHistory or ForwardHistory with fixed
 * indices 0 to 8.
 */
using System;
using System.Windows.Forms;

namespace IcdAp
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs once when the form loads. The nested ifs make the order strict: placement, splash,
        /// device manager, recognition software, control style, drive combo, prayer, view, menu
        /// buttons, undo. A nonzero result from any step skips every later step, including the
        /// layout and the m_hEventLoad signal at the end.
        /// </summary>
        private void MainForm_Load(System.Object sender, System.EventArgs e)
        {
            // This form is passed to ShowSplash and closed as the last step of the fully
            // successful path below.
            Form dlgForm = new Form();
            // Cleared before any setup runs, so this flag is false for the whole time the load
            // chain is working.
            this.m_bOneTimeActivateTaskCompleted = false;

            // All of the setup runs inside an unsafe context.
            unsafe
            {
                // A Mutex built with no arguments is not owned by any thread when it is created.
                // It is stored on the form for later use.
                this.m_pMutexSelectFolderItem = new System.Threading.Mutex();
                // Gets the device manager through IcdApDeviceManager.getInstance. It must be in
                // the field before InitializeManager and CreateIcdApDevice are called on it below.
                this.m_pIadManager = IadMan.IcdApDeviceManager.getInstance();

                // Gets the registry data object the same way, through getInstance, and stores it
                // before placement and the later init steps run.
                this.icdRegData = IcdApRegistryData.getInstance();

                //Set MainForm Placement.
                if (this.SetMainFormPlacement() == 0)
                {
                    // ShowSplash runs only after SetMainFormPlacement returns 0, and it gets
                    // dlgForm. A nonzero return here stops the whole load sequence.
                    if (this.ShowSplash(dlgForm) == 0)
                    {
                        // Reading Form.Handle creates the native window handle if it does not
                        // exist yet, so the manager always gets a valid window handle.
                        IntPtr hWnd = this.Handle;
                        // The manager is bound to this window's handle before any device is
                        // created.
                        this.m_pIadManager.InitializeManager(hWnd);
                        // CreateIcdApDevice is called only after InitializeManager has received
                        // the handle.
                        this.m_pIadManager.CreateIcdApDevice();

                        // Called with 1 after the device is created and before initRecogSoftware.
                        Module1.convSetApplication(1);

                        // From here each init method reports success by returning 0. Any other
                        // value ends the load early, with no further steps and no layout.
                        if (this.initRecogSoftware() == 0)
                        {
                            // SetControlStyle runs after the recognition software init and before
                            // the drive combo is filled.
                            if (this.SetControlStyle() == 0)
                            {
                                // The drive selection combo is set up before initPrayer, initView,
                                // initMenuButton and initUndo.
                                if (this.initDriveSelectCombo() == 0)
                                {
                                    if (this.initPrayer() == 0)
                                    {
                                        if (this.initView() == 0)
                                        {
                                            if (this.initMenuButton() == 0)
                                            {
                                                // initUndo is the last init step. Everything after
                                                // it runs only when every call in the chain returned
                                                // 0.
                                                if (this.initUndo() == 0)
                                                {
                                                    // Until this line, MainForm_Resize ignores every
                                                    // Resize event, so layout events raised while
                                                    // controls were being built never reach Main_Resize.
                                                    this.m_bResizeFlag = true;
                                                    // The form is not resized here, so the handler is
                                                    // called directly with the load arguments to run the
                                                    // first full layout now that the flag is on.
                                                    this.MainForm_Resize(sender, e);
                                                    // Scrolls treeView2 so its selected node is in view.
                                                    // SelectedNode must be set by this point, or the
                                                    // call throws a NullReferenceException.
                                                    this.treeView2.SelectedNode.EnsureVisible();

                                                    // m_hEventLoad is signalled through Module1.SetEvent
                                                    // only after the init chain and the first layout are
                                                    // done.
                                                    Module1.SetEvent(this.m_hEventLoad);

                                                    // SetResource runs after the load signal and before
                                                    // the help ID is set.
                                                    this.SetResource();
                                                    // Sets m_dwHelpID to 1 once loading has succeeded.
                                                    this.m_dwHelpID = 1;

                                                    // The splash form is closed as the final step, after
                                                    // layout, the load signal and resource setup.
                                                    dlgForm.Close();
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gates the real layout code behind m_bResizeFlag. Resize events raised before the load
        /// sequence finishes are dropped and do no layout.
        /// </summary>
        private void MainForm_Resize(System.Object sender, System.EventArgs e)
        {
            // The flag is false from the start of MainForm_Load until the whole init chain has
            // returned 0.
            if (this.m_bResizeFlag == true)
            {
                Main_Resize(sender, e);
            }
        }

        /// <summary>
        /// When the picture form closes, ClosePictureWindow runs.
        /// </summary>
        private void m_PictureFormClose(System.Object sender, System.EventArgs e)
        {
            this.ClosePictureWindow();
        }

        /// <summary>
        /// A click on the thumbnail label goes to ThumNailLabel_Click with the original sender and
        /// arguments.
        /// </summary>
        private void lblThumbnail_Click(System.Object sender, System.EventArgs e)
        {
            this.ThumNailLabel_Click(sender, e);
        }

        /// <summary>
        /// Painting panelDev3D is done by Device_Paint with the same PaintEventArgs, so it draws on
        /// this panel's Graphics.
        /// </summary>
        private void panelDev3D_Paint(System.Object sender, PaintEventArgs e)
        {
            this.Device_Paint(sender, e);
        }

        /// <summary>
        /// Painting panelPC3D is done by PC_Paint with the panel's PaintEventArgs.
        /// </summary>
        private void panelPC3D_Paint(System.Object sender, PaintEventArgs e)
        {
            this.PC_Paint(sender, e);
        }

        /// <summary>
        /// Painting panelThumb3D is done by Thumbnail_Paint with the panel's PaintEventArgs.
        /// </summary>
        private void panelThumb3D_Paint(object sender, PaintEventArgs e)
        {
            this.Thumbnail_Paint(sender, e);
        }

        /// <summary>
        /// Control.Refresh invalidates panel1 and its children and redraws them at once, so its
        /// contents are repainted at the new size.
        /// </summary>
        private void panel1_Resize(System.Object sender, System.EventArgs e)
        {
            this.panel1.Refresh();
        }

        /// <summary>
        /// Same as panel1: after a resize, panel4 and its children are invalidated and redrawn at
        /// once.
        /// </summary>
        private void panel4_Resize(System.Object sender, System.EventArgs e)
        {
            this.panel4.Refresh();
        }

        /// <summary>
        /// Each toolbar has one ButtonClick handler. toolBar1 goes to PCToolBar_ButtonClick, which
        /// gets ToolBarButtonClickEventArgs to tell which button was pressed.
        /// </summary>
        private void toolBar1_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            this.PCToolBar_ButtonClick(sender, e);
        }
        
        /// <summary>
        /// toolBar2 goes to PCToolBar2_ButtonClick with the same event arguments.
        /// </summary>
        private void toolBar2_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            this.PCToolBar2_ButtonClick(sender, e);
        }

        /// <summary>
        /// toolBar3 goes to DeviceToolBar_ButtonClick.
        /// </summary>
        private void toolBar3_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            this.DeviceToolBar_ButtonClick(sender, e);
        }

        /// <summary>
        /// toolBar4 goes to MainBar_ButtonClick.
        /// </summary>
        private void toolBar4_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            this.MainBar_ButtonClick(sender, e);
        }
        
        /// <summary>
        /// button1's click runs SaveButton_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.SaveButton_Click(sender, e);
        }

        /// <summary>
        /// The image helpers get the button field itself, not sender, so each helper call is tied
        /// to one fixed button whatever raised the event.
        /// </summary>
        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button1, e);
        }

        /// <summary>
        /// The Normal helpers are used for button1's press and release. It has no on/off state like
        /// button14, button5 or button16.
        /// </summary>
        private void button1_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button1, e);
        }

        /// <summary>
        /// Mouse entry goes to a button-specific handler, SaveButton_MouseEnter, not to a shared
        /// image helper.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            this.SaveButton_MouseEnter(sender, e);
        }

        /// <summary>
        /// The mouse leaving button1 is handled by the shared Normal helper.
        /// </summary>
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button1, e);
        }

        /// <summary>
        /// Leave is the focus-lost event, separate from MouseLeave. button1 has a Leave handler but
        /// no Enter handler in this file.
        /// </summary>
        private void button1_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button1, e);
        }

        /// <summary>
        /// button2's click runs AddButton_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.AddButton_Click(sender, e);
        }

        /// <summary>
        /// Same pattern as button1: press and release use the Normal image helpers with the button2
        /// field.
        /// </summary>
        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button2, e);
        }

        private void button2_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button2, e);
        }

        /// <summary>
        /// Mouse entry goes to AddButton_MouseEnter.
        /// </summary>
        private void button2_MouseEnter(object sender, EventArgs e)
        {
            this.AddButton_MouseEnter(sender, e);
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button2, e);
        }

        /// <summary>
        /// Like button1, button2 handles focus loss but has no Enter handler here.
        /// </summary>
        private void button2_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button2, e);
        }
        
        /// <summary>
        /// A click on lblZanryou goes to RemainInfoChange_Click.
        /// </summary>
        private void lblZanryou_Click(object sender, System.EventArgs e)
        {
            this.RemainInfoChange_Click(sender, e);
        }

        /// <summary>
        /// Resizing lblPlayTitle runs PlayTitle_Resize with the same arguments.
        /// </summary>
        private void lblPlayTitle_Resize(object sender, System.EventArgs e)
        {
            this.PlayTitle_Resize(sender, e);
        }

        /// <summary>
        /// The back-history menu items map, in this order, to BackHistory indices 0 to 8:
        /// menuItem128, 142, 252, 253, 254, 255, 256, 257 and 261.
        /// </summary>
        private void menuItem128_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(0);
        }

        private void menuItem142_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(1);
        }

        private void menuItem252_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(2);
        }

        private void menuItem253_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(3);
        }

        private void menuItem254_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(4);
        }

        private void menuItem255_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(5);
        }

        private void menuItem256_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(6);
        }

        private void menuItem257_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(7);
        }
        
        private void menuItem261_Click(object sender, System.EventArgs e)
        {
            this.BackHistory(8);
        }

        /// <summary>
        /// The forward-history menu items map, in this order, to ForwardHistory indices 0 to 8:
        /// menuItem269, 271, 280, 281, 282, 283, 284, 285 and 286.
        /// </summary>
        private void menuItem269_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(0);
        }

        private void menuItem271_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(1);
        }

        private void menuItem280_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(2);
        }
        
        private void menuItem281_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(3);
        }

        private void menuItem282_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(4);
        }

        private void menuItem283_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(5);
        }

        private void menuItem284_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(6);
        }

        private void menuItem285_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(7);
        }

        private void menuItem286_Click(object sender, System.EventArgs e)
        {
            this.ForwardHistory(8);
        }

        /// <summary>
        /// DivideButton_Click returns an int, which this handler discards.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            this.DivideButton_Click(sender, e);
        }

        private void button3_MouseEnter(object sender, System.EventArgs e)
        {
            this.DivideButton_MouseEnter(sender, e);
        }

        /// <summary>
        /// The MouseHover handlers for button3 and the other image buttons have empty bodies, so
        /// hovering changes nothing beyond MouseEnter.
        /// </summary>
        private void button3_MouseHover(object sender, System.EventArgs e)
        {

        }

        private void button3_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button3, e);
        }

        private void button3_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button3, e);
        }

        private void button3_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button3, e);
        }

        /// <summary>
        /// Unlike button1 and button2, button3 also updates its image when it gets focus, through
        /// SetButtonImage_Enter_Normal.
        /// </summary>
        private void button3_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button3, e);
        }

        private void button3_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button3, e);
        }

        /// <summary>
        /// Both key handlers of button3 are empty, and the same holds for every other button with
        /// KeyDown and KeyUp handlers here.
        /// </summary>
        private void button3_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button3_KeyUp(object sender, KeyEventArgs e)
        {
        }
        
        /// <summary>
        /// button3 and button21 are the only buttons in this file whose image is refreshed when
        /// their Enabled value changes.
        /// </summary>
        private void button3_EnabledChanged(object sender, System.EventArgs e)
        {
            this.SetButtonImage_EnabledChanged(this.button3, e);
        }

        /// <summary>
        /// button21's click runs CombineButton_Click, whose int result is discarded.
        /// </summary>
        private void button21_Click(object sender, System.EventArgs e)
        {
            this.CombineButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to CombineButton_MouseEnter.
        /// </summary>
        private void button21_MouseEnter(object sender, System.EventArgs e)
        {
            this.CombineButton_MouseEnter(sender, e);
        }

        private void button21_MouseHover(object sender, System.EventArgs e)
        {

        }
        
        private void button21_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button21, e);
        }

        private void button21_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button21, e);
        }

        private void button21_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button21, e);
        }

        private void button21_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button21, e);
        }

        private void button21_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button21, e);
        }

        private void button21_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button21_KeyUp(object sender, KeyEventArgs e)
        {
        }
        
        /// <summary>
        /// Like button3, button21 passes its own field to SetButtonImage_EnabledChanged.
        /// </summary>
        private void button21_EnabledChanged(object sender, System.EventArgs e)
        {
            this.SetButtonImage_EnabledChanged(this.button21, e);
        }

        /// <summary>
        /// button22's click runs EditBookmarkButton_Click, which calls EditBookmark. The int result
        /// is discarded.
        /// </summary>
        private void button22_Click(object sender, System.EventArgs e)
        {
            this.EditBookmarkButton_Click(sender, e);
        }

        private void button22_MouseEnter(object sender, System.EventArgs e)
        {
            this.EditBookmarkButton_MouseEnter(sender, e);
        }

        private void button22_MouseHover(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// button22 uses the Normal helpers for press, release, mouse leave, focus enter and focus
        /// leave, but has no EnabledChanged handler here.
        /// </summary>
        private void button22_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button22, e);
        }

        private void button22_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button22, e);
        }

        private void button22_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button22, e);
        }

        private void button22_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button22, e);
        }

        private void button22_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button22, e);
        }

        private void button22_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button22_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the picture button runs SeparatePictureWindow.
        /// </summary>
        private void m_PictureButton_Click(object sender, EventArgs e)
        {
            this.SeparatePictureWindow();
        }

        /// <summary>
        /// Every mouse event of m_PictureButton goes to a SeparationButton_* handler with the
        /// original sender, not to the shared SetButtonImage helpers.
        /// </summary>
        private void m_PictureButton_MouseEnter(object sender, EventArgs e)
        {
            this.SeparationButton_MouseEnter(sender, e);
        }

        /// <summary>
        /// This is the one MouseHover handler in the file that does something. It forwards to
        /// SeparationButton_MouseHover.
        /// </summary>
        private void m_PictureButton_MouseHover(object sender, EventArgs e)
        {
            this.SeparationButton_MouseHover(sender, e);
        }

        private void m_PictureButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.SeparationButton_MouseDown(sender, e);
        }

        private void m_PictureButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.SeparationButton_MouseUp(sender, e);
        }

        private void m_PictureButton_MouseLeave(object sender, EventArgs e)
        {
            this.SeparationButton_MouseLeave(sender, e);
        }

        /// <summary>
        /// button10's click runs PlayButton_Click.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            this.PlayButton_Click(sender, e);
        }
        
        /// <summary>
        /// Mouse entry goes to PlayButton_MouseEnter. Its other mouse and focus events use the
        /// Normal image helpers.
        /// </summary>
        private void button10_MouseEnter(object sender, EventArgs e)
        {
            this.PlayButton_MouseEnter(sender, e);
        }

        private void button10_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button10_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button10, e);
        }

        private void button10_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button10, e);
        }

        private void button10_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button10, e);
        }

        private void button10_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button10, e);
        }

        private void button10_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button10, e);
        }

        private void button10_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button10_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button11's click runs StopButton_Click.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            this.StopButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to StopButton_MouseEnter.
        /// </summary>
        private void button11_MouseEnter(object sender, EventArgs e)
        {
            this.StopButton_MouseEnter(sender, e);
        }

        private void button11_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button11_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button11, e);
        }

        private void button11_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button11, e);
        }

        private void button11_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button11, e);
        }

        private void button11_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button11, e);
        }

        private void button11_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button11, e);
        }

        private void button11_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button11_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button7's click runs ReviewButton_Click.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            this.ReviewButton_Click(sender, e);
        }
        
        /// <summary>
        /// Mouse entry goes to ReviewButton_MouseEnter.
        /// </summary>
        private void button7_MouseEnter(object sender, EventArgs e)
        {
            this.ReviewButton_MouseEnter(sender, e);
        }

        private void button7_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button7_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button7, e);
        }

        private void button7_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button7, e);
        }

        private void button7_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button7, e);
        }

        private void button7_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button7, e);
        }

        private void button7_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button7, e);
        }

        private void button7_KeyDown(object sender, KeyEventArgs e)
        {
        }
        
        private void button7_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button9's click runs CueButton_Click.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            this.CueButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to CueButton_MouseEnter.
        /// </summary>
        private void button9_MouseEnter(object sender, EventArgs e)
        {
            this.CueButton_MouseEnter(sender, e);
        }

        private void button9_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button9_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button9, e);
        }

        private void button9_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button9, e);
        }

        private void button9_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button9, e);
        }

        private void button9_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button9, e);
        }

        private void button9_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button9, e);
        }

        private void button9_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button9_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button12's click runs EasySearchBackButton_Click.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            this.EasySearchBackButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to EasySearchBackButton_MouseEnter.
        /// </summary>
        private void button12_MouseEnter(object sender, EventArgs e)
        {
            this.EasySearchBackButton_MouseEnter(sender, e);
        }

        private void button12_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button12_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button12, e);
        }

        private void button12_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button12, e);
        }

        private void button12_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button12, e);
        }

        private void button12_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button12, e);
        }

        private void button12_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button12, e);
        }

        private void button12_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button12_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button13's click runs EasySearchForwardButton_Click.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            this.EasySearchForwardButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to EasySearchForwardButton_MouseEnter.
        /// </summary>
        private void button13_MouseEnter(object sender, EventArgs e)
        {
            this.EasySearchForwardButton_MouseEnter(sender, e);
        }

        private void button13_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button13_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button13, e);
        }

        private void button13_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button13, e);
        }

        private void button13_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button13, e);
        }

        private void button13_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button13, e);
        }

        private void button13_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button13, e);
        }

        private void button13_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button13_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button19's click runs LastBookMarkButton_Click.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            this.LastBookMarkButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to LastBookMarkButton_MouseEnter.
        /// </summary>
        private void button19_MouseEnter(object sender, EventArgs e)
        {
            this.LastBookMarkButton_MouseEnter(sender, e);
        }

        private void button19_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button19_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button19, e);
        }

        private void button19_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button19, e);
        }

        private void button19_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button19, e);
        }

        private void button19_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button19, e);
        }

        private void button19_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button19, e);
        }

        private void button19_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button19_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button20's click runs NextBookMarkButton_Click.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            this.NextBookMarkButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to NextBookMarkButton_MouseEnter.
        /// </summary>
        private void button20_MouseEnter(object sender, EventArgs e)
        {
            this.NextBookMarkButton_MouseEnter(sender, e);
        }

        private void button20_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button20_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button20, e);
        }

        private void button20_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button20, e);
        }

        private void button20_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button20, e);
        }

        private void button20_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button20, e);
        }

        private void button20_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button20, e);
        }

        private void button20_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button20_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Public, unlike most handlers here, so code outside the form can also call it. It runs
        /// LastMessageButton_Click.
        /// </summary>
        public void button6_Click(object sender, EventArgs e)
        {
            this.LastMessageButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to LastMessageButton_MouseEnter.
        /// </summary>
        private void button6_MouseEnter(object sender, EventArgs e)
        {
            this.LastMessageButton_MouseEnter(sender, e);
        }

        private void button6_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button6_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button6, e);
        }

        private void button6_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button6, e);
        }

        private void button6_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button6, e);
        }

        private void button6_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button6, e);
        }

        private void button6_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button6, e);
        }

        private void button6_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button6_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Also public, so it can be called from outside the form. It runs NextMessageButton_Click.
        /// </summary>
        public void button8_Click(object sender, EventArgs e)
        {
            this.NextMessageButton_Click(sender, e);
        }
        
        /// <summary>
        /// Mouse entry goes to NextMessageButton_MouseEnter.
        /// </summary>
        private void button8_MouseEnter(object sender, EventArgs e)
        {
            this.NextMessageButton_MouseEnter(sender, e);
        }

        private void button8_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button8_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button8, e);
        }

        private void button8_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button8, e);
        }

        private void button8_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button8, e);
        }

        private void button8_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button8, e);
        }

        private void button8_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button8, e);
        }

        private void button8_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button8_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button14's click runs VoiceUpButton_Click.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            this.VoiceUpButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to VoiceUpButton_MouseEnter. button14 uses the OnOff image helpers for
        /// every mouse and focus event.
        /// </summary>
        private void button14_MouseEnter(object sender, EventArgs e)
        {
            this.VoiceUpButton_MouseEnter(sender, e);
        }

        private void button14_MouseHover(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// m_nKeyDownFlag is true from the press to the release of this button. In this file only
        /// button14, button5 and button16 set it.
        /// </summary>
        private void button14_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_nKeyDownFlag = true;
            this.SetButtonImage_Mouse_Down_OnOff(this.button14, e);
        }

        /// <summary>
        /// The flag is cleared before the image is chosen. The up image comes from m_bSetVoiceUp,
        /// so for example a true value picks the "on" picture.
        /// </summary>
        private void button14_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_nKeyDownFlag = false;
            this.SetButtonImage_Mouse_Up_OnOff(this.button14, e, this.m_bSetVoiceUp);
        }

        /// <summary>
        /// Mouse leave and focus changes use the OnOff helpers, which do not take the state value
        /// that MouseUp passes.
        /// </summary>
        private void button14_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_OnOff(this.button14, e);
        }

        private void button14_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_OnOff(this.button14, e);
        }

        private void button14_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_OnOff(this.button14, e);
        }

        private void button14_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button14_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button5's click runs MuteButton_Click.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.MuteButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to MuteButton_MouseEnter.
        /// </summary>
        private void button5_MouseEnter(object sender, EventArgs e)
        {
            this.MuteButton_MouseEnter(sender, e);
        }

        private void button5_MouseHover(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sets the shared press flag before the pressed image is drawn, as button14 and button16
        /// do.
        /// </summary>
        private void button5_MouseDown(object sender, MouseEventArgs e)
        {
            m_nKeyDownFlag = true;
            this.SetButtonImage_Mouse_Down_OnOff(this.button5, e);
        }

        /// <summary>
        /// The on/off image is chosen from the value Module1.GetPlayerMute returns for m_pVoicePlayer, not
        /// from a form field.
        /// </summary>
        private unsafe void button5_MouseUp(object sender, MouseEventArgs e)
        {
            // The flag is cleared first, and then the mute state read from the player picks the
            // released image.
            m_nKeyDownFlag = false;
            this.SetButtonImage_Mouse_Up_OnOff(this.button5, e, Module1.GetPlayerMute(this.m_pVoicePlayer));
        }

        /// <summary>
        /// Mouse leave and focus changes for button5 use the OnOff helpers without a state
        /// argument.
        /// </summary>
        private void button5_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_OnOff(this.button5, e);
        }

        private void button5_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_OnOff(this.button5, e);
        }

        private void button5_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_OnOff(this.button5, e);
        }

        private void button5_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button5_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button15's click runs PlaySpeedButton_Click. Its images use the Normal helpers, not the
        /// OnOff ones.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            this.PlaySpeedButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to PlaySpeedButton_MouseEnter.
        /// </summary>
        private void button15_MouseEnter(object sender, EventArgs e)
        {
            this.PlaySpeedButton_MouseEnter(sender, e);
        }

        private void button15_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button15_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button15, e);
        }

        private void button15_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button15, e);
        }

        private void button15_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button15, e);
        }

        private void button15_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button15, e);
        }

        private void button15_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button15, e);
        }

        private void button15_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button15_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button16's click runs ABRepeatButton_Click.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            this.ABRepeatButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to ABRepeatButton_MouseEnter.
        /// </summary>
        private void button16_MouseEnter(object sender, EventArgs e)
        {
            this.ABRepeatButton_MouseEnter(sender, e);
        }

        private void button16_MouseHover(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sets m_nKeyDownFlag on press, as button14 and button5 do.
        /// </summary>
        private void button16_MouseDown(object sender, MouseEventArgs e)
        {
            m_nKeyDownFlag = true;
            this.SetButtonImage_Mouse_Down_OnOff(this.button16, e);
        }

        /// <summary>
        /// After clearing the flag, m_bSetABRepeat decides whether the released button shows its on
        /// or off image.
        /// </summary>
        private void button16_MouseUp(object sender, MouseEventArgs e)
        {
            m_nKeyDownFlag = false;
            this.SetButtonImage_Mouse_Up_OnOff(this.button16, e, this.m_bSetABRepeat);
        }

        private void button16_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_OnOff(this.button16, e);
        }

        private void button16_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_OnOff(this.button16, e);
        }

        private void button16_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_OnOff(this.button16, e);
        }

        private void button16_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button16_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button17's click runs RepeatAButton_Click, with Normal helpers for its images.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            this.RepeatAButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to RepeatAButton_MouseEnter.
        /// </summary>
        private void button17_MouseEnter(object sender, EventArgs e)
        {
            this.RepeatAButton_MouseEnter(sender, e);
        }

        private void button17_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button17_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button17, e);
        }

        private void button17_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button17, e);
        }

        private void button17_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button17, e);
        }

        private void button17_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button17, e);
        }

        private void button17_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button17, e);
        }

        private void button17_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button17_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// button18's click runs RepeatBButton_Click, with Normal helpers for its images.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            this.RepeatBButton_Click(sender, e);
        }

        /// <summary>
        /// Mouse entry goes to RepeatBButton_MouseEnter.
        /// </summary>
        private void button18_MouseEnter(object sender, EventArgs e)
        {
            this.RepeatBButton_MouseEnter(sender, e);
        }

        private void button18_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void button18_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Down_Normal(this.button18, e);
        }

        private void button18_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage_Mouse_Up_Normal(this.button18, e);
        }

        private void button18_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage_Mouse_Leave_Normal(this.button18, e);
        }

        private void button18_Enter(object sender, EventArgs e)
        {
            this.SetButtonImage_Enter_Normal(this.button18, e);
        }

        private void button18_Leave(object sender, EventArgs e)
        {
            this.SetButtonImage_Leave_Normal(this.button18, e);
        }

        private void button18_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button18_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Only MouseEnter is routed for the speed track bar here. It goes to
        /// PlaySpeedTrackBar_MouseEnter.
        /// </summary>
        private void trkBarDpc_MouseEnter(object sender, EventArgs e)
        {
            this.PlaySpeedTrackBar_MouseEnter(sender, e);
        }

        /// <summary>
        /// Likewise, the volume track bar's MouseEnter goes to VolumeTrackBar_MouseEnter.
        /// </summary>
        private void trkBarVolme_MouseEnter(object sender, EventArgs e)
        {
            this.VolumeTrackBar_MouseEnter(sender, e);
        }

        /// <summary>
        /// Runs DivideVoiceFiles and always returns 0, whatever that call does. The button3_Click
        /// handler ignores the value.
        /// </summary>
        private int DivideButton_Click(System.Object sender, System.EventArgs e)
        {
            this.DivideVoiceFiles();

            return 0;
        }

        /// <summary>
        /// Runs CombineVoiceFiles and always returns 0. button21_Click discards the result.
        /// </summary>
        private int CombineButton_Click(System.Object sender, System.EventArgs e)
        {
            this.CombineVoiceFiles();

            return 0;
        }

        /// <summary>
        /// Runs EditBookmark and always returns 0. button22_Click discards the result.
        /// </summary>
        private int EditBookmarkButton_Click(System.Object sender, System.EventArgs e)
        {
            this.EditBookmark();

            return 0;
        }
    }
}
