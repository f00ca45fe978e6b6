using System;
using AgilentN57xxLib;
using System.Threading;

public class App
{
    public static void Main(String[] args)
    {
        try
        {
            TimeSpan SleepTime = new TimeSpan(0, 0, 1);
            AgilentN57xxLib.AgilentN57xx driver = new AgilentN57xxLib.AgilentN57xxClass();
            // The resource string addresses GPIB board 0, instrument address 5.
            driver.Initialize("GPIB0::5::INSTR", true, true, String.Empty);

            driver.IviDCPwr.Outputs.get_Item(driver.IviDCPwr.Outputs.get_Name(1));
            driver.Utility.Reset();


            // Identify the present instrument.
            String Manufacturer = driver.Identity.InstrumentManufacturer;
            String Model = driver.Identity.InstrumentModel;
            String Firmware = driver.Identity.InstrumentFirmwareRevision;
            System.Windows.Forms.MessageBox.Show(Manufacturer + " " + Model + " " + Firmware, "Connected to:");


            //Configuring the Voltage and Current Levels.
            driver.Output.VoltageLevel = 3;
            driver.Output.CurrentLimit = 1.5;


            //Configuring the Trigger Level.
            driver.Trigger.VoltageLevel = 5;

            //Turning the Instrument Output ON.
            driver.Output.Enabled = true;

            //Performing a Voltage Measurement before the Trigger.
            Thread.Sleep(SleepTime);
            double voltage = driver.Output.Measure(AgilentN57xxMeasureTypeEnum.AgilentN57xxVoltage);
            Thread.Sleep(SleepTime);
            // The message keeps the pre-trigger reading, because voltage is reused for the
            // post-trigger measurement.
            String msg = "Voltage value before the trigger = " + voltage;


            // Configurating and Initializing triggering system.
            driver.Trigger.Initiate();
            // Initiate arms the trigger system first; the software trigger then applies the 5 V
            // trigger level in place of the 3 V setting.
            driver.Trigger.SendSoftwareTrigger();
            // Wait one second so the output settles at the new level before measuring.
            Thread.Sleep(SleepTime);


            //Performing a Voltage Measurement after the Trigger.
            voltage = driver.Output.Measure(AgilentN57xxMeasureTypeEnum.AgilentN57xxVoltage);
            System.Windows.Forms.MessageBox.Show(msg + "\nVoltage value after the trigger = " + voltage, "Measurements:");
            
            //Close the Communication with the Instrument.
            driver.Close();
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }
}
