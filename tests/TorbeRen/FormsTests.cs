/*
 * Shows TorbeRen dialogs and custom controls inside the test process and checks their texts,
 * layout, returned DialogResult, painting and key handling. ShowAndPress hooks the form's Shown
 * event, so the checks run once the modal loop has displayed the form. It then clicks a named
 * button, and that button's DialogResult ends ShowDialog. Paint and CountPixels render a control
 * into a 120 by 120 bitmap so its drawing can be checked pixel by pixel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorbeRen.Common;
using TorbeRen.Forms.UserMessageBox;
using TorbeRen.UIControls;
using Orientation = TorbeRen.UIControls.Orientation;
using Xunit;

namespace Robotics.Tests.TorbeRen
{
    // Dialogs shown modally in-process (xvfb); the test presses a button once the form is up.
    public class FormsTests
    {
        static Control Find(Form form, string name)
        {
            // The search goes through nested controls. First throws when no control has the name,
            // so a renamed control fails the test at once.
            return form.Controls.Find(name, true).First();
        }

        static DialogResult ShowAndPress(Form form, Action<Form> check, string button)
        {
            // Shown fires after the form first appears inside ShowDialog's loop, so the checks see
            // a laid-out form.
            form.Shown += (s, e) =>
            {
                check(form);
                // A null button means the check closes the form itself, or the form is expected to
                // close on its own.
                if (button != null)
                    ((Button)Find(form, button)).PerformClick();
            };
            return form.ShowDialog();
        }

        [Fact]
        public void ConfirmationShowsItsTextsAndReturnsThePressedButton()
        {
            FormConfirmationDlg dlg = new FormConfirmationDlg("Delete job?", "job1.xml", MessageBoxButtons.YesNoCancel);
            DialogResult result = ShowAndPress(dlg, f =>
            {
                Assert.Equal("Delete job?", Find(f, "lblConfirmationText").Text);
                Assert.Equal("job1.xml", Find(f, "lblDetailInfo").Text);
                Assert.True(Find(f, "gbYesNoCancel").Visible);
                Assert.False(Find(f, "gbOKCancel").Visible);
                // The ampersand marks N as the button's keyboard mnemonic.
                Assert.Equal("&No", Find(f, "btnYNC_No").Text);
            }, "btnYNC_No");
            Assert.Equal(DialogResult.No, result);

            // Without detail text the detail panel is hidden and the form shrinks by its height.
            FormConfirmationDlg noDetail = new FormConfirmationDlg("Save?", "");
            int fullHeight = 0;
            result = ShowAndPress(noDetail, f =>
            {
                // A second dialog with detail text is built only to read its height. The no-detail
                // form is expected to be exactly that height minus the hidden panel's height.
                fullHeight = new FormConfirmationDlg("x", "y").Height;
                Assert.False(Find(f, "pnlDetailInfo").Visible);
                Assert.Equal(fullHeight - Find(f, "pnlDetailInfo").Height, f.Height);
            }, "btnOKCancel_OK");
            Assert.Equal(DialogResult.OK, result);
        }

        [Fact]
        public void ErrorBoxShowsDetailInTheChosenControl()
        {
            // N1_DisplayWithTextBox sends the detail text to the text box instead of the label,
            // which the assertions below check.
            FormErrorMessageBoxDlg dlg = new FormErrorMessageBoxDlg("Alarm", "Vacuum error", "Head 1 nozzle 3",
                MessageBoxButtons.OKCancel, ContentsTextDisplayControlStyle.N1_DisplayWithTextBox);
            DialogResult result = ShowAndPress(dlg, f =>
            {
                Assert.Equal("Alarm", f.Text);
                Assert.Equal("Vacuum error", Find(f, "ErrorTextLabel").Text);
                Assert.True(Find(f, "DetailMessageTextBox").Visible);
                Assert.Equal("Head 1 nozzle 3", Find(f, "DetailMessageTextBox").Text);
                Assert.False(Find(f, "DetailMessageLabel").Visible);
                // With OKCancel buttons the single-OK group stays hidden.
                Assert.False(Find(f, "gbOK").Visible);
            }, "btnOKCancel_Cancel");
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void InitializeDialogShowsItsSubjectAndClosesItself()
        {
            FormIntializeDlg dlg = new FormIntializeDlg("Init", "Homing", "wait", MessageBoxButtons.OK, 1, true);
            DateTime start = DateTime.Now;
            // No button is pressed, so ShowDialog returns only when the dialog closes itself. The
            // elapsed time, between 0.9 and 10 seconds, is checked after it returns.
            ShowAndPress(dlg, f =>
            {
                Assert.Equal("Init", f.Text);
                Assert.True(Find(f, "SubjectPanel").Visible);
                Assert.Equal("Homing", Find(f, "SubjectLabel").Text);
            }, null);
            Assert.InRange((DateTime.Now - start).TotalSeconds, 0.9, 10);
        }

        [Fact]
        public void CustomAndButtonListBoxesReturnThePressedButton()
        {
            CustomMessageBox box = new CustomMessageBox("Stop", "Stop the machine?", MessageBoxButtons.OKCancel);
            DialogResult result = ShowAndPress(box, f =>
            {
                // Buttons are laid out in the order OK then Cancel, so Controls[1] is the Cancel
                // button clicked next.
                Assert.Equal(new[] { "OK", "Cancel" }, Find(f, "panelButton").Controls.Cast<Control>().Select(c => c.Text));
                ((Button)Find(f, "panelButton").Controls[1]).PerformClick();
            }, null);
            Assert.Equal(DialogResult.Cancel, result);

            FormMessageDlg list = new FormMessageDlg();
            list.SetDetailInformation("Select", "Which head?", new[] { "Head1", "Head2", "Head3" });
            // Clicking the last button of the group gives Yes. It also selects zero-based index 2
            // of the three values, which is Head3.
            result = ShowAndPress(list, f => ((Button)Find(f, "gbYesNoCancel").Controls.Cast<Control>().Last()).PerformClick(), null);
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal(2, list.SELECTED);
            Assert.Equal("Head3", list.SELECTED_VALUE);
        }

        static Bitmap Paint(Control control)
        {
            // The size is set before drawing so every control paints the same 120 by 120 area, and
            // pixel 60 is the middle.
            control.Size = new Size(120, 120);
            Bitmap bitmap = new Bitmap(120, 120);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, 120, 120));
            return bitmap;
        }

        static int CountPixels(Bitmap bitmap, Color color)
        {
            int n = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                        n++;
            return n;
        }

        [Fact]
        public void CustomControlsPaint()
        {
            GradienLabel gradient = new GradienLabel { GradientColorOne = Color.White, GradientColorTwo = Color.Blue, BorderColor = Color.Red };
            Bitmap g = Paint(gradient);
            // The left edge at mid-height lies on the border, so it must be the red BorderColor.
            Assert.Equal(Color.Red.ToArgb(), g.GetPixel(0, 60).ToArgb());
            // Blue outweighs half the red at the top-left, and the bottom-right has less red than
            // the top-left. Together these show the fill moving from white toward blue.
            Assert.True(g.GetPixel(5, 5).B > g.GetPixel(5, 5).R / 2 && g.GetPixel(110, 110).R < g.GetPixel(5, 5).R);
            gradient.BorderStyle = LabelBorderStyle.Sunken;
            // With a sunken border style the same edge pixel is no longer drawn in BorderColor.
            Assert.NotEqual(Color.Red.ToArgb(), Paint(gradient).GetPixel(0, 60).ToArgb());

            foreach (Orientation orientation in Enum.GetValues(typeof(Orientation)))
            {
                OrientedTextLabel oriented = new OrientedTextLabel
                {
                    Text = "ABCDEF", TextOrientation = orientation, RotationAngle = 30,
                    ForeColor = Color.Black, BackColor = Color.White, Font = new Font(FontFamily.GenericSansSerif, 12),
                };
                // More than 20 black pixels shows the text was drawn for this orientation. The
                // orientation name is the failure message.
                Assert.True(CountPixels(Paint(oriented), Color.Black) > 20, orientation.ToString());
            }

            RoundLabel round = new RoundLabel { COLOR = Color.Red, COLORREF = Color.Yellow, BackColor = Color.White };
            Bitmap r = Paint(round);
            // Near the top centre the pixel must be red, and near the bottom centre yellow, with
            // both red and green high.
            Assert.True(r.GetPixel(60, 2).R > 200 && r.GetPixel(60, 2).G < 60, "top is COLOR");
            Assert.True(r.GetPixel(60, 117).R > 200 && r.GetPixel(60, 117).G > 180, "bottom is COLORREF");
        }

        [Fact]
        public void TextBoxesTakeTheKeysSentToThem()
        {
            Form form = new Form();
            CustomTextBox custom = new CustomTextBox();
            PasswordTextBox password = new PasswordTextBox();
            form.Controls.Add(custom);
            form.Controls.Add(password);
            // The form is shown first so the boxes can take focus before keys are sent.
            form.Show();
            custom.Focus();
            custom.SendKey('a');
            custom.SendKey(Keys.B);
            password.Focus();
            password.SendKey('x');
            // The three SendKey overloads take a char, a Keys value and an int. Keys.B gives
            // upper-case B, and 121 is the character code of y.
            password.SendKey(121);
            Assert.Equal("aB", custom.Text);
            Assert.Equal("xy", password.Text);
            form.Close();
        }
    }
}
