/*
 * Handles FormMain's menu commands, switches menus on and off for the PIN login state, and saves
 * and restores the layout of MDI child windows as numbered workspaces, alongside helpers for order
 * entry and smart trading. To save, a slot tag sets currentWorkspace, getWorkspaceFile loads or
 * creates that slot's XML under Program.TempsPath, doSaveWorkspace rebuilds it from the visible
 * child windows with bounds stored as percentages of evaluateRatio, and saveWorkspaceFile writes
 * it back. Loading runs the other way: doLoadWorkspace closes every child, rebuilds
 * Program.ListFormStock from the XML, reopens each saved form scaled back to pixels, then reuses,
 * hides or creates Form600 windows to match the saved order books. currentWorkspace is shared
 * state that the parameterless load and save read, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.Net.Communication;
using TALRANIA.Net.FormChild;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using System.Reflection;
using System.Management;
using TALRANIA.ProtocolFraming;
using System.Dynamic;
using System.Xml;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using Microsoft.VisualBasic.Devices;
using System.Runtime.Remoting.Contexts;
using Janus.Windows.GridEX.EditControls;

namespace TALRANIA.Net
{
    public partial class FormMain : System.Windows.Forms.Form
    { // Methods
        #region "Methods - Keyboard"

        /// <summary>
        /// Does nothing when the last active form is exactly a Form009 or Form010. Otherwise the
        /// click is passed on to MenuItemClick with this menu item as the sender.
        /// </summary>
        private void mnuitemAmmendS_Click(object sender, EventArgs e)
        {
            Form ActiveMDI = Program.LastActiveForm;

            // GetType() is compared for equality, so only these exact types block the command; a
            // subclass of either form would not.
            if (ActiveMDI != null && ActiveMDI.GetType() == typeof(Form009))
            {
                return;
            }

            if (ActiveMDI != null && ActiveMDI.GetType() == typeof(Form010))
            {
                return;
            }

            MenuItemClick(mnuitemAmmendS, new EventArgs());
        }

        /// <summary>
        /// Permission comes from the RTUser row of the logged-in user. A WithdrawOrder value of "0"
        /// denies, and a missing row also denies. Only after both checks does the click get routed.
        /// </summary>
        private void mnuitemWithdraw_Click(object sender, EventArgs e)
        {
            var userRight = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
            if (userRight != null)
            {
                if (userRight.WithdrawOrder == "0")
                {
                    ShowValidasiMessage("Access Denied!");
                    return;
                }
            }
            else
            {
                ShowValidasiMessage("User Permission Empty, Access Denied!");
                return;
            }

            // Withdraw is only forwarded while Form200 is the last active form; from any other
            // window, or with none tracked, the click is routed as a click on mnuitemAllorder
            // instead.
            if (Program.LastActiveForm == null || Program.LastActiveForm.Name != "Form200")
            {
                MenuItemClick(mnuitemAllorder, new EventArgs());
            }
            else
            {
                MenuItemClick(mnuitemWithdraw, new EventArgs());
            }
        }

        private void mnuitemExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes whichever form Program.LastActiveForm points at, but never the main form
        /// itself; nothing happens when no form is tracked.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Form activeMDI = Program.LastActiveForm;
                if (activeMDI != null) 
                {
                    if(activeMDI != (Form)this)
                    {
                        activeMDI.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same Form200 routing as withdraw, but without any permission check.
        /// </summary>
        private void mnuResend_Click(object sender, EventArgs e)
        {
            if (Program.LastActiveForm == null || Program.LastActiveForm.Name != "Form200")
            {
                MenuItemClick(mnuitemAllorder, new EventArgs());
            }
            else
            {
                MenuItemClick(mnuResend, new EventArgs());
            }
        }

        private void mnuItem_About_Click(object sender, EventArgs e)
        {
            // MdiParent is set from this form's own MdiParent rather than from this, unlike
            // ShowDisclaimerSmart, which parents its window to this form.
            frmAbout frm = new frmAbout() { MdiParent = this.MdiParent };
            frm.Show();
        }

        private void printOrderListToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Print.printAllOrder();
        }

        private void printTradeListToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Print.printRTTrade();
        }

        private void mnuItem_EIPO_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://e-ipo.co.id");
        }

        private void tsMenuItemCloseAll_Click(object sender, EventArgs e)
        {
            FormsCollectionManager.CloseAllForm();
        }

        /// <summary>
        /// All menu items that depend on a PIN session are switched together from one flag. The
        /// same flag starts or stops tmrIdle and is passed to Program.InvokeOnLoginPIN.
        /// LogPinSucess calls this with true and logout calls it with false.
        /// </summary>
        private void Enabled_Menu(bool Status)
        {
            // Cash withdrawal
            mnuitem_CashWithdraw.Enabled = Status;

            // Order
            mnuResend.Enabled = Status;

            // Print
            mnuItemPrintOrderList.Enabled = Status;
            mnuItemPrintTradeList.Enabled = Status;

            // Main
            mnuitemLogout.Enabled = Status;
            // Login is the inverse of the other items, so at any time exactly one of login and
            // logout can be clicked.
            mnuitemLogin.Enabled = Status == false;
            mnuitemChangePassword.Enabled = Status;
            mnuitemChangePin.Enabled = Status;
            mnuItem_AccountInformation.Enabled = Status;

            mnuItem_SmartBuy.Enabled = Status;
            mnuItem_SmartSell.Enabled = Status;
            mnuItem_SmartPortfolio.Enabled = Status;
            mnuItem_SmartOrderList.Enabled = Status;
            mnuItem_SmartOCO.Enabled = Status;
            mnuItem_Disclaimer.Enabled = Status;

            tmrIdle.Enabled = Status;
            mnuItem_OrderMatrix.Enabled = Status;
            mnuItem_OrderSpeed.Enabled = Status;

            mnuItem_AdvBuy.Enabled = Status;
            mnuItem_AdvSell.Enabled = Status;

            Program.InvokeOnLoginPIN(Status);
        }

        private void mnuitemLogin_Click(object sender, EventArgs e)
        {
            // The connection state is read from the colour of the status label, so any change in
            // how tsRTStatus is coloured changes this check.
            if (tsRTStatus.ForeColor == Color.Red)
            {
                ShowValidasiMessage("Server Disconnected, Login Failed !");
                return;
            }

            // Login is refused until the portfolio reports that all of its data has arrived.
            if (!portfolio.IsHasAllData)
            {
                ShowValidasiMessage("Please wait, data is loading");
                return;
            }

            mFormCollection.DisplayForm(3);
        }

        // login pin success
        public void LogPinSucess()
        {
            // If the state is already eStLogoff, a success that arrives late does not re-enable
            // the menus or change the state.
            if (Program.PINState == Program.ePINState.eStLogoff)
            {
                return;
            }

            Program.PINState = Program.ePINState.eStLogin;
            Enabled_Menu(true);
        }

        private void mnuitemLogout_Click(object sender, EventArgs e)
        {
            Program.PINState = Program.ePINState.eStLogoff;
            this.Enabled_Menu(false);
        }

        private bool CloseForm(string FormName)
        {
            // The name is upper-cased before the checks, so case does not matter. For example
            // "form012" becomes "FORM012" and returns true. "Form000" returns false because of the
            // exclusion, and "Form600" returns false because it does not start with FORM0.
            FormName = FormName.ToUpper();
            if((FormName.StartsWith("FORM0")) && (FormName != "FORM000"))
            {
                return true;
            }

            return false;
        }

        private XmlDocument getWorkspaceFile()
        {
            string workspaceFile;
            // Maps the current slot to workspaceN.xml. None, or any other value, returns null, and
            // callers must check for that.
            switch (currentWorkspace)
            {
                case WorkspaceState.Workspace1:
                    // Program.TempsPath is joined to the file name with no separator added, so it
                    // must already end with one.
                    workspaceFile = Program.TempsPath + "workspace1.xml";
                    break;
                case WorkspaceState.Workspace2:
                    workspaceFile = Program.TempsPath + "workspace2.xml";
                    break;
                case WorkspaceState.Workspace3:
                    workspaceFile = Program.TempsPath + "workspace3.xml";
                    break;
                case WorkspaceState.Workspace4:
                    workspaceFile = Program.TempsPath + "workspace4.xml";
                    break;
                case WorkspaceState.Workspace5:
                    workspaceFile = Program.TempsPath + "workspace5.xml";
                    break;
                case WorkspaceState.Workspace6:
                    workspaceFile = Program.TempsPath + "workspace6.xml";
                    break;
                default:
                    return null;
            }

            XmlDocument xdoc = new XmlDocument();

            // A slot with no file yet yields an in-memory document holding only the WORKSPACE
            // root; nothing is written to disk until a save.
            if (System.IO.File.Exists(workspaceFile))
            {
                // There is no try here, so a malformed file makes Load throw straight to the
                // caller.
                xdoc.Load(workspaceFile);
            }
            else
            {
                XmlElement root;
                root = xdoc.CreateElement("WORKSPACE");
                xdoc.AppendChild(root);
            }

            return xdoc;
        }

        /// <summary>
        /// Same load-or-create logic as the slot version, but for any path. It never returns null,
        /// and its body matches getWorkspaceFileByFileName.
        /// </summary>
        private XmlDocument getWorkspaceFile(string workspaceFile)
        {
            XmlDocument xdoc = new XmlDocument();

            if (System.IO.File.Exists(workspaceFile))
            {
                xdoc.Load(workspaceFile);
            }
            else
            {
                XmlElement root;
                root = xdoc.CreateElement("WORKSPACE");
                xdoc.AppendChild(root);
            }

            return xdoc;
        }

        public void SetAutoSaveWs()
        {
            // Copies Program.isAutoSaveWs into the menu check mark. mnuItem_AutoSave_Click copies
            // in the other direction.
            if(Program.isAutoSaveWs == true)
            {
                mnuItem_AutoSave.Checked = true;
            }
            else
            {
                mnuItem_AutoSave.Checked = false;
            }
        }

        private void mnuItem_AutoSave_Click(object sender, EventArgs e)
        {
            // The check mark is toggled in code and then written to Program.isAutoSaveWs, so the
            // setting and the menu stay in step. LoadWorkspaceFormTag reads the check mark, not
            // the Program flag.
            if (mnuItem_AutoSave.Checked == true)
            {
                mnuItem_AutoSave.Checked = false;
            }
            else
            {
                mnuItem_AutoSave.Checked = true;
            }

            Program.isAutoSaveWs = mnuItem_AutoSave.Checked;
        }

        private void Load_Wp_Click(object sender, EventArgs e)
        {
            // Program.GetTag reads the slot number from the control that was clicked.
            int TAG = Program.GetTag(sender);
            LoadWorkspaceFormTag(TAG);
        }

        private void LoadWorkspaceFormTag(int Tag)
        {
            // Tags 1 to 6 select a slot and highlight its label through ResetWpColor. Any other
            // tag leaves workspace at None and highlights nothing.
            WorkspaceState workspace = WorkspaceState.None;

            switch (Tag)
            {
                case 1:
                    workspace = WorkspaceState.Workspace1;
                    ResetWpColor(lbl_W1);
                    break;
                case 2:
                    workspace = WorkspaceState.Workspace2;
                    ResetWpColor(lbl_W2);
                    break;
                case 3:
                    workspace = WorkspaceState.Workspace3;
                    ResetWpColor(lbl_W3);
                    break;
                case 4:
                    workspace = WorkspaceState.Workspace4;
                    ResetWpColor(lbl_W4);
                    break;
                case 5:
                    workspace = WorkspaceState.Workspace5;
                    ResetWpColor(lbl_W5);
                    break;
                case 6:
                    workspace = WorkspaceState.Workspace6;
                    ResetWpColor(lbl_W6);
                    break;
            }

            // The raw tag is stored even when it is outside 1 to 6.
            Program.LastWorkspace = Tag;

            // Clicking the slot that is already current does nothing else. With a tag of 7 while
            // slot 2 is current, currentWorkspace becomes None. LoadWorkspace then gets a null
            // document and opens nothing.
            if ((currentWorkspace != workspace))
            {
                // autosave
                if (mnuItem_AutoSave.Checked == true)
                {
                    // This must run before currentWorkspace changes, because SaveWorkspace writes
                    // to the file chosen by currentWorkspace. For example, on slot 2 with autosave
                    // on, clicking slot 5 writes workspace2.xml first and then loads
                    // workspace5.xml.
                    SaveWorkspace();
                    System.Threading.Thread.Sleep(1);
                }

                currentWorkspace = workspace;

                // The load is marshalled back to the UI thread through BeginInvoke from a new
                // thread, so it runs after this click handler has returned (Mono runs an Invoke
                // made during FormMain_Load on the calling thread). LoadWorkspace reads
                // currentWorkspace, which must already be set.
                new Thread(() =>
                {
                    this.BeginInvoke(new AsyncHandler(LoadWorkspace));
                }).Start();
            }
        }

        private void Save_Wp_Click(object sender, EventArgs e)
        {
            // Tag is read through reflection, so any sender with a Tag property works.
            // Convert.ToInt32 turns a null Tag into 0 and throws on text that is not a number.
            var TAG = Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), System.Globalization.CultureInfo.InvariantCulture);
            SaveWorkspaceFormTag(TAG);
        }

        private void SaveWorkspaceFormTag(int TAG)
        {
            // A tag outside 1 to 6 leaves currentWorkspace unchanged. A tag of 0 therefore saves
            // into whichever slot is current, or saves nothing when that slot is None.
            switch (TAG)
            {
                case 1:
                    currentWorkspace = WorkspaceState.Workspace1;
                    break;
                case 2:
                    currentWorkspace = WorkspaceState.Workspace2;
                    break;
                case 3:
                    currentWorkspace = WorkspaceState.Workspace3;
                    break;
                case 4:
                    currentWorkspace = WorkspaceState.Workspace4;
                    break;
                case 5:
                    currentWorkspace = WorkspaceState.Workspace5;
                    break;
                case 6:
                    currentWorkspace = WorkspaceState.Workspace6;
                    break;
            }

            SaveWorkspace();
        }

        private void mnuItem_LoadWSFromFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string sFile = "";

            ofd.Filter = "Workspace(.wsp)|*.wsp";
            ofd.Title = "Select Workspace to Open";
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;
            ofd.InitialDirectory = Program.TempsPath;
            // The dialog result is not checked. A cancel leaves FileName empty, which the test
            // below treats as nothing chosen.
            ofd.ShowDialog();
            sFile = ofd.FileName;
            if (!(sFile == ""))
            {
                // LoadWorkspace(string) sets currentWorkspace to None. Until a slot is chosen
                // again, autosave finds no slot file and saves nothing.
                LoadWorkspace(sFile);
            }
        }

        private void mnuItem_SaveWSFromFile_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            string sFile = "";

            sfd.Filter = "Workspace(.wsp)|*.wsp";
            sfd.Title = "Save Workspace";
            sfd.OverwritePrompt = true;
            sfd.InitialDirectory = Program.TempsPath;
            sfd.ShowDialog();
            sFile = sfd.FileName;
            // An empty name means the dialog was cancelled, so nothing is written.
            if (sFile == "")
            {
                return;
            }
            // SaveWorkspace(string) also sets currentWorkspace to None.
            SaveWorkspace(sFile);
        }

        private void mnuItem_ResetWorkspace_Click(object sender, EventArgs e)
        {
            // With autosave off, a later slot switch does not overwrite the restored default files
            // with the windows on screen.
            Program.isAutoSaveWs = false;
            mnuItem_AutoSave.Checked = false;

            // Slot 1 is reset first and selected before the load is queued.
            ResetWorkspace("workspace1.xml");
            currentWorkspace = WorkspaceState.Workspace1;

            new Thread(() =>
            {
                System.Threading.Thread.Sleep(1);
                // Invoke blocks the worker thread until the UI thread, which is still inside this
                // handler, handles it. LoadWorkspace therefore runs after all six files below have
                // been reset.
                this.Invoke(new AsyncHandler(LoadWorkspace));
            }).Start();

            ResetWpColor(lbl_W1);

            // reset semua workspace 
            ResetWorkspace("workspace2.xml");
            ResetWorkspace("workspace3.xml");
            ResetWorkspace("workspace4.xml");
            ResetWorkspace("workspace5.xml");
            ResetWorkspace("workspace6.xml");
        }

        private static void ResetWorkspace(string fileName)
        {
            // Replaces a slot file in TempsPath with the default copy kept beside the executable.
            // Every exception is swallowed, so a failed reset leaves the files as far as the steps
            // got.
            try
            {
                // Create Folder Workspace if not exists
                if (!System.IO.Directory.Exists(Program.TempsPath))
                {
                    System.IO.Directory.CreateDirectory(Program.TempsPath);
                }

                // When no default ships for this name, the method returns before deleting
                // anything, so the user's saved layout stays.
                if (!System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + fileName))
                    return;

                if (System.IO.File.Exists(Program.TempsPath + fileName))
                    System.IO.File.Delete(Program.TempsPath + fileName);

                // The copy does not pass an overwrite flag, so it only runs once no file remains
                // at the target.
                if (!System.IO.File.Exists(Program.TempsPath + fileName))
                    System.IO.File.Copy(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + fileName, Program.TempsPath + fileName);
            }
            catch
            {

            }
        }

        private XmlDocument getWorkspaceFileByFileName(string workspaceFile)
        {
            XmlDocument xdoc = new XmlDocument();

            if (System.IO.File.Exists(workspaceFile))
            {
                xdoc.Load(workspaceFile);
            }
            else
            {
                XmlElement root;
                root = xdoc.CreateElement("WORKSPACE");
                xdoc.AppendChild(root);
            }

            return xdoc;
        }

        private void saveWorkspaceFile(XmlDocument xdoc)
        {
            string filename;
            // Uses the same slot-to-file mapping as getWorkspaceFile. For None, nothing is
            // written.
            switch (currentWorkspace)
            {
                case WorkspaceState.Workspace1:
                    filename = Program.TempsPath + "workspace1.xml";
                    break;
                case WorkspaceState.Workspace2:
                    filename = Program.TempsPath + "workspace2.xml";
                    break;
                case WorkspaceState.Workspace3:
                    filename = Program.TempsPath + "workspace3.xml";
                    break;
                case WorkspaceState.Workspace4:
                    filename = Program.TempsPath + "workspace4.xml";
                    break;
                case WorkspaceState.Workspace5:
                    filename = Program.TempsPath + "workspace5.xml";
                    break;
                case WorkspaceState.Workspace6:
                    filename = Program.TempsPath + "workspace6.xml";
                    break;
                default:
                    return;
            }

            xdoc.Save(filename);
        }

        /// <summary>
        ///  Save current workspace to pre-defined workspace index
        /// </summary>
        private void SaveWorkspace()
        {
            // The existing file is loaded only to get a document object. doSaveWorkspace clears it
            // with RemoveAll, so none of the old contents survive.
            XmlDocument xdoc = getWorkspaceFile();
            if (xdoc != null)
            {
                doSaveWorkspace(xdoc);
                saveWorkspaceFile(xdoc);
            }
        }

        /// <summary>
        /// save current workspace to the file
        /// </summary>
        /// <param name="sName"></param>
        private void SaveWorkspace(string sName)
        {
            // Setting None detaches the on-screen layout from every slot, so later slot saves and
            // loads do not act on this file.
            currentWorkspace = WorkspaceState.None;

            XmlDocument xdoc = getWorkspaceFile(sName);
            doSaveWorkspace(xdoc);
            xdoc.Save(sName);
        }

        /// <summary>
        /// saving workspace to the xml document
        /// </summary>
        /// <param name="xdoc"></param>
        private void doSaveWorkspace(XmlDocument xdoc)
        {
            // Rebuilds the document from scratch. One element is written per visible child window
            // not excluded by isCloseForm, named after the form's Name.
            xdoc.RemoveAll();

            // Bounds are stored as integer percentages of evaluateRatio, and integer division
            // truncates. For example, Left 512 with a ratio width of 1024 gives 50, and Height 333
            // with a ratio height of 1000 gives 33.
            Size ratio = evaluateRatio();
            string stockCode = "";
            string tempLink = "";

            XmlElement root;
            root = xdoc.CreateElement("WORKSPACE");
            xdoc.AppendChild(root);

            int index = 1;
            string frmName = "";
            for (int n = 0; n < MdiChildren.Length; n++)
            {
                frmName = MdiChildren[n].Name;
                stockCode = "";
                tempLink = "";

                if (!isCloseForm(frmName))
                {
                    // Order books get a numbered name only for the ListFormStock lookup: the first
                    // becomes "Form6001". This matches the Name + count form used by
                    // doLoadWorkspace. The XML element itself is still named "Form600".
                    if (MdiChildren[n].Name == "Form600")
                    {
                        string name = MdiChildren[n].Name;
                        // The counter advances for every Form600 child that reaches this point,
                        // including hidden ones.
                        int idx = index++;
                        frmName = name + idx.ToString();
                        stockCode = ((Form600)MdiChildren[n]).StockId;
                    }

                    if (MdiChildren[n].Visible == true)
                    {
                        // The lookup ignores case and takes the first entry whose name matches.
                        var temp = Program.ListFormStock.Find(x => x.Name.Equals(frmName, StringComparison.CurrentCultureIgnoreCase));
                        if (temp != null)
                        {
                            tempLink = temp.Link.ToString();
                            // For order books the stock comes from the window itself. For other
                            // forms it comes from the link list. If no list entry matches, no
                            // link is saved and other forms get an empty stock code.
                            if (MdiChildren[n].Name != "Form600")
                            {
                                stockCode = temp.Code;
                            }
                        }

                        // Simpan ukuran sebelum minimized
                        if (MdiChildren[n].WindowState == FormWindowState.Minimized)
                        {
                            // A minimized window is restored before its bounds are read, so saving
                            // also restores it on screen.
                            MdiChildren[n].WindowState = FormWindowState.Normal;
                        }

                        XmlElement el;
                        // The form's Name becomes an XML element name, so it must be a valid XML
                        // name.
                        el = xdoc.CreateElement(MdiChildren[n].Name, "");
                        el.SetAttribute("Top", (MdiChildren[n].Top * 100 / ratio.Height) + "");
                        el.SetAttribute("Left", (MdiChildren[n].Left * 100 / ratio.Width) + "");
                        el.SetAttribute("Height", (MdiChildren[n].Height * 100 / ratio.Height) + "");
                        el.SetAttribute("Width", (MdiChildren[n].Width * 100 / ratio.Width) + "");
                        el.SetAttribute("Code", stockCode);
                        el.SetAttribute("Link", tempLink);
                        root.AppendChild(el);
                    }
                }
            }
        }

        /// <summary>
        /// checking jika form close return true
        /// </summary>
        /// <param name="FormName"></param>
        /// <returns></returns>
        public bool isCloseForm(string FormName)
        {
            // These are the names that doSaveWorkspace never writes. Matching is exact and
            // case-sensitive: "Form600" is not listed, so order books are saved, while "form001"
            // in lower case would not be excluded.
            switch (FormName )
            {
                case "Form001":
                    return true;
                case "Form002":
                    return true;
                case "Form003":
                    return true;
                case "Form008":
                    return true;
                case "Form009":
                    return true;
                case "Form010":
                    return true;
                case "Form011":
                    return true;
                case "Form012":
                    return true;
                case "Form021":
                    return true;
                case "Form023":
                    return true;
                case "Form024":
                    return true;
                case "Form025":
                    return true;
                case "Form026":
                    return true;
                case "Form027":
                    return true;
                case "Form354":
                    return true;
                case "Form601":
                    return true;
                case "Form887":
                    return true;
                case "Form888":
                    return true;
                case "Form889":
                    return true;
                case "FormLogOnPIN":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// load workspace to index
        /// </summary>    
        private void LoadWorkspace()
        {
            // lblBlock is shown while windows are closed and reopened and hidden afterwards. In
            // the shown code this method runs on the UI thread through BeginInvoke or Invoke.
            lblBlock.Visible = true;

            XmlDocument xdoc = getWorkspaceFile();

            if (xdoc != null)
            {
                doLoadWorkspace(xdoc);
            }

            lblBlock.Visible = false;
        }

        private void LoadWorkspace(string sName)
        {
            // Loading from a file also detaches the layout from any slot.
            currentWorkspace = WorkspaceState.None;

            XmlDocument xdoc = getWorkspaceFile(sName);

            // getWorkspaceFile(string) never returns null, so this branch is always taken.
            if (xdoc != null)
            {
                doLoadWorkspace(xdoc);
                xdoc.Load(sName);
            }
        }

        private void doLoadWorkspace(XmlDocument xdoc)
        {
            try
            {
                // The root element must be the document's first child node, and each of its
                // children must be an element.
                SuspendLayout();

                var orderBookList = new List<frmOrderbookArgs>();
                Size ratio = evaluateRatio();

                // close all form lainnya sebelum load workspace
                var tempFormList = new List<Form>(MdiChildren);
                // The children are copied first because closing a form removes it from MdiChildren
                // while the loop runs.
                foreach (var form in tempFormList)
                {
                    form.Close();
                }

                // ListFormStock is rebuilt from the saved links, so any entries from before the
                // load are dropped.
                Program.ListFormStock.Clear();
                XmlElement root = xdoc.ChildNodes[0] as XmlElement;

                int top = 0;
                int left = 0;
                int height = 0;
                int width = 0;
                int linkStock = 0;

                string stockID = "";

                for (int n = 0; n < root.ChildNodes.Count; n++)
                {
                    XmlElement target = root.ChildNodes[n] as XmlElement;

                    // A missing attribute reads as "". TryParse then fails and leaves 0, so a
                    // missing Top places the window at the top edge.
                    stockID = string.IsNullOrEmpty(target.GetAttribute("Code"))? "" : target.GetAttribute("Code");
                    Int32.TryParse(target.GetAttribute("Top"), out top);
                    Int32.TryParse(target.GetAttribute("Left"), out left);
                    Int32.TryParse(target.GetAttribute("Height"), out height);
                    Int32.TryParse(target.GetAttribute("Width"), out width);
                    Int32.TryParse(target.GetAttribute("Link"), out linkStock);

                    // Scales the stored percentages back to pixels and floors them. For example,
                    // 50 with a ratio width of 1024 gives 512. A height of 333 saved as 33 comes
                    // back as 330 when the ratio height is 1000.
                    top = (int)Math.Floor((System.Double)top * ratio.Height / 100);
                    left = (int)Math.Floor((System.Double)left * ratio.Width / 100);
                    height = (int)Math.Floor((System.Double)height * ratio.Height / 100);
                    width = (int)Math.Floor((System.Double)width * ratio.Width / 100);

                    // Order books are only collected here and applied after the loop to
                    // Form600.Form600List. Every other form is opened at once.
                    if (target.Name == "Form600")
                    {
                        orderBookList.Add(new frmOrderbookArgs(new Rectangle(left, top, width, height), stockID));
                        Program.ListFormStock.Add(new LinkStocks { Name = target.Name + orderBookList.Count, Code = stockID, Link = linkStock });
                    }
                    else
                    {
                        Program.ListFormStock.Add(new LinkStocks { Name = target.Name, Code = stockID, Link = linkStock });

                        // The form number is parsed from the text after "Form", so "Form328" opens
                        // number 328. A name that is not a number after "Form" throws, and the
                        // outer catch ends the whole load.
                        Form form = mFormCollection.DisplayForm(Convert.ToInt32(target.Name.Substring(4)), left, top, width, height);
                        if (form != null) 
                        {
                            form.WindowState = FormWindowState.Normal;
                        }

                        // to check if the form has stock info ==== this part only for specific form
                        OnStockIDChangeInvoke(stockID, linkStock, target.Name, true);
                    }
                }

                int idx;
                // The i-th saved order book is applied to the i-th existing Form600. Its stock is
                // only set when the saved code is not empty, so a blank entry keeps that window's
                // current stock.
                for (idx = 0; idx < orderBookList.Count; idx++)
                {
                    if (idx < Form600.Form600List.Count)
                    {
                        Form600.Form600List[idx].Top = orderBookList[idx].FormSize.Top;
                        Form600.Form600List[idx].Left = orderBookList[idx].FormSize.Left;
                        Form600.Form600List[idx].Width = orderBookList[idx].FormSize.Width;
                        Form600.Form600List[idx].Height = orderBookList[idx].FormSize.Height;

                        if (!string.IsNullOrEmpty(orderBookList[idx].StockID))
                            Form600.Form600List[idx].CboStock = orderBookList[idx].StockID;

                        Form600.Form600List[idx].Visible = true;
                        Form600.Form600List[idx].WindowState = FormWindowState.Normal;
                    }
                }
                // For example, with 3 existing windows and 1 saved entry, indexes 1 and 2 are
                // hidden rather than closed. With 1 existing window and 3 saved entries, bgn
                // starts at 1 and windows are created for entries 1 and 2.
                if (Form600.Form600List.Count > orderBookList.Count)
                {
                    for (int i = 0; i < (Form600.Form600List.Count - orderBookList.Count); i++)
                    {

                        Form600.Form600List[orderBookList.Count + i].Visible = false;
                    }
                }
                else if (Form600.Form600List.Count < orderBookList.Count)
                {
                    int loop = orderBookList.Count - Form600.Form600List.Count;
                    int bgn = Form600.Form600List.Count;

                    for (int i = 0; i < loop; i++)
                    {
                        // New order books are opened through DisplayForm(600) with the saved
                        // bounds, and the result is cast to Form600 to set its stock.
                        Form arg = mFormCollection.DisplayForm(600, orderBookList[bgn].FormSize.Left, orderBookList[bgn].FormSize.Top, orderBookList[bgn].FormSize.Width, orderBookList[bgn].FormSize.Height);
                        if (!string.IsNullOrEmpty(orderBookList[bgn].StockID))
                            ((Form600)arg).CboStock = orderBookList[bgn].StockID;

                        bgn++;
                    }
                }

                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                // Any exception ends the load and appends a timestamp and the message to
                // ErrorDump.txt, a path relative to the working directory. The Seek to the end
                // makes the write append, because OpenOrCreate opens at position 0.
                using (var fileStream = new System.IO.FileStream("ErrorDump.txt", System.IO.FileMode.OpenOrCreate))
                {
                    fileStream.Seek(0, System.IO.SeekOrigin.End);
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fileStream);
                    sw.WriteLine("Error Log Pada " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    sw.WriteLine(ex.Message);
                    sw.Close();
                }
            }
        }
        #endregion "Methods - Keyboard"

        #region "Methods - App"  
        /// <summary>
        /// Raised by NetBuySellTop20 after form 328 has been displayed.
        /// </summary>
        public event System.EventHandler<NetBuySellTop20EventArgs> OnNetBuySellTop20;

        public void NetBuySellTop20(string BrokerID, string StockID)
        {
            // Form 328 is displayed before the event is raised. The arguments go into the existing
            // tmpCode instance, so each call overwrites the fields the previous call set.
            PubDisplayForm(328);
            tmpCode.BrokerID = BrokerID;
            tmpCode.StockID = StockID;
            if (OnNetBuySellTop20 != null)
            {
                OnNetBuySellTop20(this, tmpCode);
            }
        }

        public string GetNationality(string ClientID)
        {
            var myCustomer = Program.DSetTALRANIA.Client.FindByClientID(ClientID);
            // Returns an empty string when the client is not found.
            return myCustomer != null ? myCustomer.Nationality : "";
        }

        public string GetOrderExpire(RadioButton optDayOrder, RadioButton optSession, RadioButton optGTC, bool chkGTC, string cboBoardID, string cboStockID)
        {
            // Returns "" when no option is checked. For example, day order with chkGTC true on
            // board "RG" for "ABCD" gives "6", while the same input on board "TN" or for "ABCD-R"
            // gives "S". The single | means both sides are always evaluated.
            string strDateExp = "";

            if (optDayOrder.Checked == true)
            {
                strDateExp = "0";
            }

            if (optSession.Checked == true)
            {
                strDateExp = "S";
            }

            // The checks run in order and later ones win. GTC overrides day or session, and the TN
            // board or a stock code ending in "-R" always forces session "S".
            if (optGTC.Checked | chkGTC == true)
            {
                strDateExp = "6";
            }

            if (cboBoardID == "TN")
            {
                strDateExp = "S";
            }

            if (cboStockID.Trim().EndsWith("-R", StringComparison.Ordinal))
            {
                strDateExp = "S";
            }

            return strDateExp;
        }


        public string GeOrderExpired(string code, string cboBoardID, string cboStockID)
        {
            // An unknown or empty code keeps "0". Session gives "S", GTD and GTC give "6", FAK
            // gives "3" and FOK gives "4". After that, the TN board or a code ending in "-R"
            // forces "S": for example, "FOK" on "TN" returns "S".
            string strDateExp = "0";

            switch (code)
            {
                case "Session": // Session (S)
                    strDateExp = "S";
                    break;
                case "GTD": // GTD (6)
                    strDateExp = "6";
                    break;
                case "GTC": // GTC
                    strDateExp = "6";
                    break;
                case "FAK":
                    strDateExp = "3";
                    break;
                case "FOK":
                    strDateExp = "4";
                    break;
                
            }

            if (cboBoardID == "TN")
            {
                strDateExp = "S";
            }

            if (cboStockID.Trim().EndsWith("-R", StringComparison.Ordinal))
            {
                strDateExp = "S";
            }

            return strDateExp;
        }

        public string GeOrderType(string code)
        {
            // Returns "7" unless the code is exactly "MTL", "FAK" or "FOK", which all give "1".
            // Matching is case-sensitive.
            string strOrderType = "7";
            switch (code)
            {
                case "MTL":
                    strOrderType = "1";
                    break;
                case "FAK":
                    strOrderType = "1";
                    break;
                case "FOK":
                    strOrderType = "1";
                    break;
            }

            return strOrderType;
        }

        /// <summary>
        /// tentukan tanggal exp berdasarkan param strDateExp yg diget dari fungsi GetOrderExpire
        /// </summary>
        /// <param name="strDateExp"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public string GetExpireTime(string strDateExp, string days)
        {
            string strExpTime = "";
            string exp = "";

            // "0" and "S" give today's date, and "6" gives the date from calculatedate(days). Any
            // other value, such as the "3" and "4" from GeOrderExpired, returns an empty string.
            // Dates use invariant yyyy-MM-dd.
            switch (strDateExp)
            {
                case "0":
                    exp = System.DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    strExpTime = exp;
                    break;
                case "S":
                    exp = System.DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    strExpTime = exp;
                    break;
                case "6":
                    exp = calculatedate(days).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    strExpTime = exp;
                    break;
            }

            return strExpTime;
        }

        public void GetNotasi(System.Windows.Forms.Label txt, string Code)
        {
            // When the stock is not found, the label and its tooltip are left unchanged, unlike
            // GetPapan, which clears the text first. Pipe characters in the detail become spaces
            // in the tooltip.
            var stock = Program.DSetTALRANIA.Stock.FindByStockID(Code);
            if (stock != null)
            {
                txt.Text = stock.Notasi;
                this.ToolTip1.ShowAlways = true;
                this.ToolTip1.SetToolTip(txt, stock.NotasiDetail.Replace('|', ' ').Trim());
            }
        }

        public void GetPapan(System.Windows.Forms.Label txt, string Code)
        {
            // SectorID is tested for MBX, then DBX, then ACX, and the first match wins. With no
            // match the text stays empty and ForeColor keeps its previous value, yet the tooltip
            // is still set from GetInfoPapan("").
            txt.Text = "";
            var stock = Program.DSetTALRANIA.Stock.FindByStockID(Code);

            if (stock != null)
            {
                if (stock.SectorID.Contains("MBX"))
                {
                    txt.Text = "MBX";
                    txt.ForeColor = Color.Blue;
                }
                else if (stock.SectorID.Contains("DBX"))
                {
                    txt.Text = "DBX";
                    txt.ForeColor = Color.Orange;
                }
                else if (stock.SectorID.Contains("ACX"))
                {
                    txt.Text = "ACX";
                    txt.ForeColor = Color.Red;
                }
                this.ToolTip1.ShowAlways = true;
                this.ToolTip1.SetToolTip(txt, Program.GetInfoPapan(txt.Text));
            }
        }

        public void GenerateClientOrderID()
        {
            var csharpFriendly = DateTime.Now;
            // Counts seconds with every month taken as 31 days and every year as 12 of those
            // months, offset from 2020. Later times give larger values, but the resolution is one
            // second, so two calls in the same second give the same ID. For example, hour 1,
            // minute 2, second 3 contribute 3600 + 120 + 3 = 3723.
            Program.DSetTALRANIA.ClientOrderId = (csharpFriendly.Second + csharpFriendly.Minute * 60 + csharpFriendly.Hour * 3600 + csharpFriendly.Day * 24 * 3600 + csharpFriendly.Month * 24 * 31 * 3600 + (csharpFriendly.Year - 2020) * 12 * 24 * 31 * 3600);
        }

        public bool CekSuspendStock(string Suspend)
        {
            // Only "0" and "False" return false. Any other value, including "", null or "true" in
            // lower case, returns true.
            if (Suspend == "1")
            {
                return true;
            }
            else if (Suspend == "0")
            {
                return false;
            }
            else if (Suspend == "True")
            {
                return true;
            }
            else if (Suspend == "False")
            {
                return false;
            }

            return true;
        }

        public bool CekMargin(string Margin)
        {
            // The default is the opposite of CekSuspendStock: only "1" and "True" return true, and
            // anything else, including "true", returns false.
            if (Margin == "1")
            {
                return true;
            }
            else if (Margin == "0")
            {
                return false;
            }
            else if (Margin == "True")
            {
                return true;
            }
            else if (Margin == "False")
            {
                return false;
            }

            return false;
        }

        public string GetLiquidity(string StockID)
        {
            var stock = Program.DSetTALRANIA.Stock.FindByStockID(StockID);
            // Returns "0" when the stock is not found.
            return stock == null ? "0" : stock.Liquidity;
        }

        public DateTime calculatedate(string value)
        {
            double txt = 1;
            // TryParse overwrites the initial 1 with 0 on failure, so text that is not a number
            // gives yesterday. "1" gives today and "5" gives four days ahead. The time of day
            // comes from Now.
            double.TryParse(value, out txt);
            return DateTime.Now.AddDays(txt - 1);
        }

        public double doubletryparse(string text)
        {
            double result = 0;
            // Parses with the current culture and allows thousands separators. Text that does not
            // parse yields 0.
            double.TryParse(text, out result);
            return result;
        }

        public bool absolute(string data)
        {
            // Returns true only for a negative number. Text that does not parse reads as 0 and
            // returns false. The call goes through Program.AppFrmMain rather than this.
            if (Program.AppFrmMain.doubletryparse(data) < 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region "Smart Trading"
        private void mnuItem_Disclaimer_Click(object sender, EventArgs e)
        {
            ShowDisclaimerSmart();
        }

        public void ShowDisclaimerSmart()
        {
            // Each call opens a new disclaimer window as an MDI child of this form.
            FormDisclaimerSmart frm = new FormDisclaimerSmart() { MdiParent = this };
            frm.Show();
        }


        private void mnuItem_SmartBuy_Click(object sender, EventArgs e)
        {
            // While StatusUserArms is 0, every smart menu shows the disclaimer instead of its
            // form.
            if (Program.StatusUserArms == 0)
            {
                ShowDisclaimerSmart();
                return;
            }

            // Smart buy looks up the user with FindByUserID and requires OrderEntryBuy to be
            // something other than "0". The original sender is forwarded so MenuItemClick can tell
            // which menu was clicked.
            var userRight = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
            if (userRight == null)
            {
                ShowValidasiMessage("Invalid User, Access Denied!");
                return;
            }

            if (userRight.OrderEntryBuy == "0")
            {
                ShowValidasiMessage("Access Denied!");
                return;
            }

            MenuItemClick(sender, e);
        }

        private void mnuItem_SmartSell_Click(object sender, EventArgs e)
        {
            if (Program.StatusUserArms == 0)
            {
                ShowDisclaimerSmart();
                return;
            }

            // Builds a DataTable filter expression and doubles single quotes so an ID containing
            // an apostrophe stays a valid literal. A null UserId becomes "UserID = ''" and matches
            // no rows.
            var userRight = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId?.Replace("'", "''") + "'");
            if (userRight == null || userRight.Length == 0)
            {
                ShowValidasiMessage("Invalid User, Access Denied!");
                return;
            }

            if (userRight[0].OrderEntrySell == "0")
            {
                ShowValidasiMessage("Access Denied!");
                return;
            }

            MenuItemClick(sender, e);
        }

        private void mnuItem_SmartPortfolio_Click(object sender, EventArgs e)
        {
            if (Program.StatusUserArms == 0)
            {
                ShowDisclaimerSmart();
                return;
            }

            // Uses the same gate as smart sell, including the OrderEntrySell permission.
            var userRight = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId?.Replace("'", "''") + "'");
            if (userRight == null || userRight.Length == 0)
            {
                ShowValidasiMessage("Invalid User, Access Denied!");
                return;
            }

            if (userRight[0].OrderEntrySell == "0")
            {
                ShowValidasiMessage("Access Denied!");
                return;
            }

            MenuItemClick(sender, e);
        }

        private void mnuItem_SmartOCO_Click(object sender, EventArgs e)
        {
            if (Program.StatusUserArms == 0)
            {
                ShowDisclaimerSmart();
                return;
            }

            // Uses the same gate as smart sell, including the OrderEntrySell permission.
            var userRight = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId?.Replace("'", "''") + "'");
            if (userRight == null || userRight.Length == 0)
            {
                ShowValidasiMessage("Invalid User, Access Denied!");
                return;
            }

            if (userRight[0].OrderEntrySell == "0")
            {
                ShowValidasiMessage("Access Denied!");
                return;
            }

            MenuItemClick(sender, e);
        }

        #endregion

        #region "Smart Trading - Value & %"
        /// <summary>
        /// Digunakan untuk PL dan ARMs value, melakukan stright through jika % kosong atau sebaliknya.
        /// </summary>
        /// <param name="Price">Control Price</param>
        /// <param name="Value">Control Value</param>
        /// <param name="Percent">Control Persen</param>
        /// <param name="Flag">Apakah sudah di klik menggunakan round</param>
        public void ProcesArmValue(NumericEditBox Price, NumericEditBox Value, NumericEditBox Percent, bool Flag)
        {
            // Commas are stripped only for the length comparison below. Both numbers themselves
            // come from doubletryparse.
            string separatedText = "";
            string priceText = "";

            separatedText = Value.Text.Replace(",", "");
            priceText = Price.Text.Replace(",", "");
            double pricatetext = this.doubletryparse(Price.Text);


            // With a price of 0, or text that does not parse, neither box is touched.
            if (pricatetext != 0)
            {
                double boxTxt = doubletryparse(Value.Text);
                // The value is floored to a valid price step by PriceFraksi.FloorPriceFraksi
                // before any use.
                boxTxt = PriceFraksi.FloorPriceFraksi(boxTxt); // pembulatan ke bawah fraksi price

                if (Flag == true)
                {
                    // The floored value is written back when Flag is true, or when the stripped
                    // value text is at least as long as the stripped price text. A shorter entry
                    // keeps its text, but the percentage is still computed from the floored value.
                    Value.Text = boxTxt.ToString();
                }
                else if (separatedText.Length >= priceText.Length)
                {
                    Value.Text = boxTxt.ToString();
                }

                // The percentage is the distance from the price. For example, a price of 1000 and
                // a floored value of 950 give abs(1000 - 950) / 1000 * 100, shown as "5.00".
                boxTxt = System.Math.Abs(pricatetext - boxTxt);
                Percent.Text = ((boxTxt / pricatetext) * 100).ToString("#,##0.00");


            }
        }

        #endregion
    }
}
