/*
 * Opens the real dialog through ShowRegistrationForm on an STA thread and drives it from an
 * Application.Idle handler. The handler checks the shown code, the key grid and the button images,
 * and that wrong keys are refused. It then cancels, and the test thread checks the result and that
 * the key file is unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utilities.Forms;
using Xunit;

[Collection("registry")]
public class KeyDialogTests
{
    [Fact]
    public void DialogShowsCodeAndKeysAndRefusesWrongKeys()
    {
        RegistryFixture.SetKeyFile(RegistryFixture.KeyFile, "first\nsecond");
        Registration registration = Registration.Instance;
        DialogResult result = DialogResult.None;
        Exception failure = null;

        EventHandler onIdle = null;
        onIdle = (sender, e) =>
        {
            // Idle fires repeatedly, so unsubscribing first makes the checks run once.
            Application.Idle -= onIdle;
            Form form = Application.OpenForms.OfType<Key>().Single();
            // Controls are looked up by the Name that the designer assigns.
            Func<string, Control> find = name => form.Controls[name];
            try
            {
                Assert.Equal(registration.GetMAC(), find("txtComputerCode").Text);
                DataGridView grid = (DataGridView)find("gridKeys");
                Assert.Equal(new[] { "first", "second" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.NotNull(((Button)find("btnCopy")).Image);
                Assert.NotNull(((Button)find("btnPaste")).Image);

                foreach (string key in new[] { "", "1-2-3" })
                {
                    // Clearing the status makes each key prove its own refusal message.
                    find("lblStatus").Text = "";
                    find("txtKey").Text = key;
                    ((Button)find("btnOK")).PerformClick();
                    Assert.Contains("not valid", find("lblStatus").Text);
                    // A still-visible form shows btnOK did not close it.
                    Assert.True(form.Visible);
                }
            }
            catch (Exception ex)
            {
                // An assertion thrown on the UI thread would not fail the test, so it is stored,
                // and Cancel still runs so ShowDialog returns.
                failure = ex;
            }
            ((Button)find("btnCancel")).PerformClick();
        };

        Thread ui = new Thread(() =>
        {
            Application.Idle += onIdle;
            try
            {
                result = registration.ShowRegistrationForm();
            }
            catch (Exception ex)
            {
                failure = ex;
            }
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // The bound makes a hung dialog fail the test instead of blocking it.
        Assert.True(ui.Join(TimeSpan.FromSeconds(60)));

        Assert.Null(failure);
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal("first\nsecond", File.ReadAllText(RegistryFixture.KeyFile));
    }
}
