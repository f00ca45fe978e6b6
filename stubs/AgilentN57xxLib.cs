// Stand-in for Agilent's IVI-COM driver and the N57xx supply behind it, kept in memory.
namespace AgilentN57xxLib
{
    public enum AgilentN57xxMeasureTypeEnum
    {
        AgilentN57xxVoltage
    }

    public class AgilentN57xxOutput
    {
        public double VoltageLevel, CurrentLimit;
        public bool Enabled;

        public double Measure(AgilentN57xxMeasureTypeEnum MeasurementType) => Enabled ? VoltageLevel : 0;
    }

    public class AgilentN57xxTrigger
    {
        public readonly AgilentN57xxOutput Output = new AgilentN57xxOutput();
        public double VoltageLevel;
        private bool Armed;

        public void Initiate() => Armed = true;

        public void SendSoftwareTrigger()
        {
            if (Armed)
            {
                Output.VoltageLevel = VoltageLevel;
                Armed = false;
            }
        }
    }

    public class AgilentN57xx
    {
        public AgilentN57xxTrigger Trigger = new AgilentN57xxTrigger();
        public AgilentN57xxOutput Output => Trigger.Output;
        public AgilentN57xx IviDCPwr => this;
        public AgilentN57xx Outputs => this;
        public AgilentN57xx Utility => this;
        public AgilentN57xx Identity => this;
        public string InstrumentManufacturer = "Agilent stand-in", InstrumentModel, InstrumentFirmwareRevision = "0";

        /// <summary>
        /// Ignores IdQuery and OptionString and opens no I/O session, unlike the IVI driver, which
        /// connects to the instrument at ResourceName.
        /// </summary>
        public void Initialize(string ResourceName, bool IdQuery, bool DoReset, string OptionString)
        {
            InstrumentModel = "N57xx at " + ResourceName;
            if (DoReset)
            {
                Reset();
            }
        }

        public string get_Name(int Index) => "Output1";

        public AgilentN57xxOutput get_Item(string Name) => Output;

        public void Reset() => Trigger = new AgilentN57xxTrigger();

        /// <summary>
        /// Does nothing here, while the real driver closes its session.
        /// </summary>
        public void Close()
        {
        }
    }

    public class AgilentN57xxClass : AgilentN57xx
    {
    }
}
