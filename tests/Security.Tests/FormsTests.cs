/*
 * Drives the program's Windows Forms through reflection: private fields are read or set and
 * private event handlers are invoked directly, so no real mouse or keyboard input is needed. Forms
 * are shown on the test thread, and Application.DoEvents pumps their messages. Where a handler
 * opens a modal dialog, a Windows Forms timer that ticks inside that dialog's loop closes or
 * answers it so the call can return. The main-window tests rely on the licence stub refusing every
 * key. The last test feeds a hand-built notification to a tab control's WndProc.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lorbenia.Zep.GalnoVex;
using Xunit;

// The forms share one display: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormsTests
{
    /// <summary>
    /// Looks up a non-public instance field by its exact name on the runtime type. A misspelt name
    /// makes GetField return null, so the test fails with a NullReferenceException rather than an
    /// assertion message.
    /// </summary>
    private static T Get<T>(object form, string field)
    {
        return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Set(object form, string field, object value)
    {
        form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
    }

    /// <summary>
    /// Invokes a private handler as the form's event would. An exception inside the handler reaches
    /// the test wrapped in a TargetInvocationException.
    /// </summary>
    private static void Call(object form, string handler, object sender, EventArgs e)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, e });
    }

    private static frmMain ShowMainWindow()
    {
        frmMain form = new frmMain();
        form.Show();
        // DoEvents lets the messages queued by Show, such as painting and layout, run before any
        // control is read.
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// The licence stub refuses every key, so the main window is expected to start with signing off
    /// and with the licence error and link shown.
    /// </summary>
    [Fact]
    public void StartRefusesSigningAndShowsTheLicenceErrorWhenTheLicenceDoesNotValidate()
    {
        using (frmMain form = ShowMainWindow())
        {
            Assert.False(Get<Button>(form, "btnSign").Enabled);
            Assert.True(Get<Label>(form, "lbLicenseError").Visible);
            Assert.True(Get<LinkLabel>(form, "linkLicense").Visible);
        }
    }

    [Fact]
    public void DroppedFilesAreListedAndTheWizardMovesBetweenItsPages()
    {
        using (frmMain form = ShowMainWindow())
        {
            TextBox list = Get<TextBox>(form, "txtInFile");
            TabControl pages = Get<TabControl>(form, "tabControl");
            DataObject drop = new DataObject(DataFormats.FileDrop, new[] { "a.pdf", "b.pdf" });
            // The drop is delivered straight to the handler, with no modifier keys and Copy as
            // both the allowed and the chosen effect; each dropped path is expected to end with a
            // newline.
            Call(form, "txtInFile_DragDrop", list, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("a.pdf" + Environment.NewLine + "b.pdf" + Environment.NewLine, list.Text);

            Call(form, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal(1, pages.SelectedIndex);
            // A second Next is expected not to move past page 1.
            Call(form, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal(1, pages.SelectedIndex);
            Call(form, "btnPrev_Click", null, EventArgs.Empty);
            Assert.Equal(0, pages.SelectedIndex);
            Call(form, "btnNext_Click", null, EventArgs.Empty);
            // Back on the first page and forward again, signing stays refused.
            Assert.False(Get<Button>(form, "btnSign").Enabled);

            // Reset is given null event args, so the handler must not read them; it is expected to
            // clear the list and return to the first page.
            Call(form, "btnReset_Click", null, null);
            Assert.Equal(string.Empty, list.Text);
            Assert.Equal(0, pages.SelectedIndex);
        }
    }

    [Fact]
    public void HelpIconOpensTheAboutBoxWithTheVersion()
    {
        string version = null;
        using (frmMain form = ShowMainWindow())
        using (Timer timer = new Timer { Interval = 100 })
        {
            // This timer ticks on the UI thread even while the about box's own message loop keeps
            // Call from returning. It reads the version label and closes the box, which lets the
            // click handler finish.
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is AboutForm)
                    {
                        timer.Stop();
                        version = Get<Label>(open, "versionLabel").Text;
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Call(form, "pictureBoxHelp_Click", null, EventArgs.Empty);
        }
        // The label is expected to hold the full four-part version of the assembly that defines
        // AboutForm.
        Assert.Equal(typeof(AboutForm).Assembly.GetName().Version.ToString(), version);
    }

    [Fact]
    public void AboutBoxActionCallsTheExitCallbackItWasGiven()
    {
        bool exited = false;
        using (AboutForm about = new AboutForm(() => exited = true))
        {
            Call(about, "ActionButton_Click", null, EventArgs.Empty);
        }
        Assert.True(exited);
    }

    [Fact]
    public void MessageFormShowsTheStoredPasswordDecrypted()
    {
        // The non-ASCII character checks that the text comes through the encrypt and decrypt round
        // trip unchanged.
        string stored = new PasswordDecoder().Encrypt("proxy pässword");
        using (MessageForm message = new MessageForm(stored))
        {
            Assert.NotEqual("proxy pässword", stored);
            Assert.Equal("proxy pässword", Get<TextBox>(message, "messageTextBox").Text);
        }
    }

    [Fact]
    public void PasswordDecoderGivesAnEmptyStringForBlankInputBothWays()
    {
        PasswordDecoder decoder = new PasswordDecoder();
        // Whitespace-only plaintext counts as blank, and so does empty ciphertext.
        Assert.Equal(string.Empty, decoder.Encrypt(" \t"));
        Assert.Equal(string.Empty, decoder.Decrypt(string.Empty));
    }

    [Fact]
    public void InputPromptAcceptsOnlyTextThatIsNotBlank()
    {
        using (InputForm input = new InputForm())
        {
            TextBox text = Get<TextBox>(input, "inputTextBox");
            Button ok = Get<Button>(input, "okButton");
            Assert.False(ok.Enabled);
            // The OK button follows every change to the text, so setting Text alone toggles it.
            text.Text = "1.3.6.1";
            Assert.True(ok.Enabled);
            text.Text = "   ";
            Assert.False(ok.Enabled);

            text.Text = "1.3.6.1";
            Call(input, "OkButton_Click", ok, EventArgs.Empty);
            Assert.Equal("1.3.6.1", input.GetEnteredText());
        }
    }

    [Fact]
    public void DeletingOneOfTwoServersAddedWithDefaultsKeepsThePolicyEntryTheOtherUses()
    {
        using (frmOptions options = new frmOptions())
        using (Timer confirm = new Timer { Interval = 100 })
        {
            // The lists that frmOptions_Load takes from Config, which cannot load here.
            Set(options, "currentSettings", new List<Config.TsaServer>());
            Set(options, "currentPolicySettings", new Hashtable());
            // Answers Yes on any other open form, which here is the confirmation asked for by the
            // delete handler. Setting DialogResult on a modal form also closes it.
            confirm.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != options)
                    {
                        open.DialogResult = DialogResult.Yes;
                        return;
                    }
                }
            };
            confirm.Start();
            Call(options, "tspServerAdd_Click", null, EventArgs.Empty);
            Call(options, "tspServerAdd_Click", null, EventArgs.Empty);
            // Two servers added with defaults share one policy key, so deleting one must not
            // remove the Hashtable entry that the remaining server still names.
            Call(options, "tspServerDelete_Click", null, EventArgs.Empty);

            Config.TsaServer remaining = Assert.Single(Get<List<Config.TsaServer>>(options, "currentSettings"));
            Assert.NotNull(Get<Hashtable>(options, "currentPolicySettings")[remaining.TimestampPolicy]);
        }
    }

    [Fact]
    public void TabClickNotificationReachesTheSelectingHandlerWhichCanCancelIt()
    {
        using (Form form = new Form())
        using (StepTabControl tabs = new StepTabControl { Dock = DockStyle.Fill })
        {
            tabs.TabPages.Add("one");
            tabs.TabPages.Add("two");
            form.Controls.Add(tabs);
            form.Show();
            Application.DoEvents();
            TabSelectingEventArgs selecting = null;
            // The handler records the event and cancels it, so the message result below shows
            // whether the cancel is passed back.
            tabs.AddTabSelectingHandler((sender, e) => { selecting = e; e.Cancel = true; });
            Rectangle tab = tabs.GetTabRect(1);
            // The notification carries no page, and the final assertion expects the tab under the
            // cursor as the target, so the cursor is placed in the middle of the second tab.
            Cursor.Position = tabs.PointToScreen(new Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2));

            // The notification header: hwndFrom, a pointer-sized idFrom, then the code TCN_SELCHANGING.
            IntPtr header = Marshal.AllocHGlobal(3 * IntPtr.Size);
            try
            {
                Marshal.WriteIntPtr(header, 0, tabs.Handle);
                Marshal.WriteIntPtr(header, IntPtr.Size, IntPtr.Zero);
                Marshal.WriteInt32(header, 2 * IntPtr.Size, -552);
                object[] message = { Message.Create(tabs.Handle, 0x204E, IntPtr.Zero, header) };
                typeof(StepTabControl).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, message);
                // A result of 1 for this notification tells the native tab control to keep the
                // current tab, which is how the handler's cancel takes effect.
                Assert.Equal(new IntPtr(1), ((Message)message[0]).Result);
            }
            finally
            {
                // The header lives in unmanaged memory, so it is freed even when WndProc or the
                // assertion throws.
                Marshal.FreeHGlobal(header);
            }
            Assert.Same(tabs.TabPages[1], selecting.GetTargetPage());
        }
    }
}
