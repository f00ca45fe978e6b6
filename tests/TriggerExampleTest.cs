/*
 * Runs App.Main while a WinForms timer, ticking every 100 ms during each modal loop, records the
 * first open form's caption and private msgbox_text field, then closes that form so Main can
 * continue.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class TriggerExampleTest
{
    [Fact]
    public void MainShowsIdentityThenVoltagesBeforeAndAfterTrigger()
    {
        var boxes = new List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            if (Application.OpenForms.Count > 0)
            {
                Form box = Application.OpenForms[0];
                boxes.Add(box.Text + "|" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        };
        timer.Start();
        App.Main(new string[0]);
        timer.Stop();
        // Identity text joins the stub's manufacturer, model string and firmware "0" with spaces.
        Assert.Equal(new[] { "Connected to:|Agilent stand-in N57xx at GPIB0::5::INSTR 0", "Measurements:|Voltage value before the trigger = 3\nVoltage value after the trigger = 5" }, boxes);
    }
}
