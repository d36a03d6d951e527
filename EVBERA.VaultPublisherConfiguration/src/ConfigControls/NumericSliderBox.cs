/*
 * Pairs a text box with a track bar so that a double value can be typed or dragged, and keeps the
 * two in step within Minimum and Maximum. Dragging writes the bar value into the text box; typing
 * parses the text, clamps it to the limits and moves the bar, and text that does not parse is
 * replaced by the current bar value. DoubleTrackBar stores each double as a whole number of 0.001
 * steps, because TrackBar holds only Int32 positions.
 */
using System;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class NumericSliderBox : UserControl
    {
        private readonly EventHandler onValueChanged;
        private string text = "Empy text";

        public NumericSliderBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribers are attached to the text box, so they fire on every text change, including
        /// the writes made by scrolling and clamping, and the sender they receive is the TextBox.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                tbValue.TextChanged += value;
            }
            remove
            {
                tbValue.TextChanged -= value;
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (onValueChanged != null)
            {
                onValueChanged(this, e);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public string Description
        {
            get { return text; }
            set { text = value; lblLabel.Text = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public double Minimum
        {
            get { return doubleTrackBar1.MinimumDouble; }
            // The label shows the limit with the units appended, e.g. 5 with units "mm" reads
            // "5mm".
            set { doubleTrackBar1.MinimumDouble = value; lblMinValue.Text = string.Format("{0}{1}", value, this.Units); }
        }

        [System.ComponentModel.Browsable(true)]
        public double Maximum
        {
            get { return doubleTrackBar1.MaximumDouble; }
            set { doubleTrackBar1.MaximumDouble = value; lblMaxValue.Text = string.Format("{0}{1}", value, this.Units); }
        }

        [System.ComponentModel.Browsable(true)]
        public double Value
        {
            get { return doubleTrackBar1.ValueDouble; }
            // Writing the text runs tbValue_TextChanged, which parses it again and clamps it to
            // the limits.
            set { doubleTrackBar1.ValueDouble = value; tbValue.Text = value.ToString(); }
        }

        [System.ComponentModel.Browsable(true)]
        public string Units
        {
            get { return lblUnits.Text; }
            // Reassigning both limits reruns their setters, so the min and max labels pick up the
            // new units.
            set { lblUnits.Text = value; Minimum = Minimum; Maximum = Maximum; }
        }

        public double SmallChange
        {
            get { return doubleTrackBar1.SmallChangeDouble; }
            set { doubleTrackBar1.SmallChangeDouble = value; }
        }

        public double LargeChange
        {
            get { return doubleTrackBar1.LargeChangeDouble; }
            set { doubleTrackBar1.LargeChangeDouble = value; }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            tbValue.Text = doubleTrackBar1.ValueDouble.ToString();
        }

        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            // The current culture is tried first, and only if that fails is the text read with the
            // invariant culture and any number style.
            if (double.TryParse(tbValue.Text, out double d) ||
                double.TryParse(tbValue.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture,
                out d))
            {
                if (d > Maximum)
                {
                    d = Maximum;
                    // Writing the clamped text runs this handler again; that pass parses a value
                    // within range and just moves the bar.
                    tbValue.Text = d.ToString();
                }

                if (d < Minimum)
                {
                    d = Minimum;
                    tbValue.Text = d.ToString();
                }

                doubleTrackBar1.ValueDouble = d;
            }
            else
            {
                // The restored text parses, so the nested call this triggers ends without changing
                // it again.
                tbValue.Text = Value.ToString();
            }
        }
    }

    /// <summary>
    /// DoubleTrackBar properties wrapper - the track bar supports only the type Int32 
    /// this class uses a simple trick to overcome this limitation
    /// </summary>
    class DoubleTrackBar : TrackBar
    {
        /// <summary>
        /// Step size for converting between doubles and TrackBar integers; 1.2345 is stored as 1234
        /// and reads back as about 1.234.
        /// </summary>
        private double precision = 0.001;

        public double ValueDouble
        {
            get { return FromIntValue(Value); }
            // TrackBar rejects positions outside Minimum and Maximum, so the limits must be set
            // before a value that lies beyond the old ones.
            set { Value = ToIntValue(value); }
        }

        public double MinimumDouble
        {
            get { return FromIntValue(Minimum); }
            set { Minimum = ToIntValue(value); }
        }

        public double MaximumDouble
        {
            get { return FromIntValue(Maximum); }
            set { Maximum = ToIntValue(value); }
        }

        public double SmallChangeDouble
        {
            get { return FromIntValue(SmallChange); }
            set { SmallChange = ToIntValue(value); }
        }

        public double LargeChangeDouble
        {
            get { return FromIntValue(LargeChange); }
            set { LargeChange = ToIntValue(value); }
        }

        private int ToIntValue(double value)
        {
            // The cast truncates toward zero, so any digits beyond the step size are dropped.
            return (int)(value / precision);
        }

        private double FromIntValue(double value)
        {
            return (value * precision);
        }
    }
}
