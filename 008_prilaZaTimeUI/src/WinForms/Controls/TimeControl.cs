/*
 * A WinForms user control for entering a time of day or a duration in one centred text box. When
 * the box loses focus, or after a double-click inserts the current time, Check hands the text to
 * the nested TimeAnalyzer. TimeAnalyzer turns shorthand such as "930", "9,5" or "9.30" into "H:mm"
 * form. Check then converts that text to a DateTime, rounds it to RoundMinutes and stores it
 * through Value, whose setter rewrites the box as HH:mm. Input that can't be parsed turns the box
 * red and clears the stored value but leaves the text in place.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace prilaZa.Time.UI.WinForms.Controls
{
  public class TimeControl : UserControl
  {
    /// <summary>
    /// This is read after InitializeComponent, so Value and Check can restore the box's normal
    /// colour after a red error mark.
    /// </summary>
    private Color _defaultBackColor;
    /// <summary>
    /// Null means the box is empty or its last text failed to parse.
    /// </summary>
    private DateTime? _value;
    private IContainer components;
    private TextBox textBox;
    private TimeAnalyzer _analyzer = new TimeAnalyzer();

    public TimeControl()
    {
      InitializeComponent();
      _defaultBackColor = textBox.BackColor;
      InsertCurrentTimeByDblClick = true; 
    }

    public bool DurationInput { get; set; }

    public int RoundMinutes { get; set; }

    public bool InsertCurrentTimeByDblClick { get; set; }

    public DateTime? Value
    {
      get
      {
        return _value;
      }
      set
      {
        _value = value;
        textBox.BackColor = _defaultBackColor;
        if(_value.HasValue)
        {
          // Shows only the 24-hour hour and minute, for example 09:05; the date part is dropped.
          textBox.Text = string.Format("{0:HH}:{0:mm}",_value.Value);
        }
        else
        {
          textBox.Text = string.Empty;
        }          
      }
    }

    /// <summary>
    /// Rounds to the nearest multiple of RoundMinutes by counting ticks from DateTime.MinValue, and
    /// an exact half rounds down. With 15: 9:08 leaves 8 minutes, which is more than 7.5, so it
    /// rounds up to 9:15, while 9:07 rounds down to 9:00. A zero value is replaced by 1 on the
    /// property itself.
    /// </summary>
    public DateTime RoundTime(DateTime time)
    {
      if(RoundMinutes == 0)
      {
        RoundMinutes = 1;
      }
      TimeSpan roundTo = TimeSpan.FromMinutes(RoundMinutes);

      var modTicks = time.Ticks % roundTo.Ticks;
      var roundUpTicks = modTicks > (roundTo.Ticks / 2) ? roundTo.Ticks : 0;
      return new DateTime(time.Ticks + roundUpTicks - modTicks, time.Kind);
    }

    private void Check()
    {
      textBox.BackColor = _defaultBackColor;
      if(string.IsNullOrEmpty(textBox.Text))
      {
        Value = null;
        return;
      }

      try
      {
        var text = _analyzer.StringToTime(textBox.Text,DurationInput);
        Value = RoundTime(Convert.ToDateTime(text));
      }
      catch(Exception ex) when (ex is FormatException || ex is OverflowException)
      {
        textBox.BackColor = Color.Red;
        // Sets the field and not Value, because the setter would overwrite the bad text and reset
        // the red colour.
        _value = null;
      }

    }

    private void textBox_Leave(object sender, EventArgs e)
    {
      Check();
    }

    private void textBox_Enter(object sender, EventArgs e)
    {
      textBox.SelectAll();
    }

    private void textBox_DoubleClick(object sender, EventArgs e)
    {
      if(!InsertCurrentTimeByDblClick)
      {
        return;
      }
      // The inserted text goes through Check like typed input, so it is also rounded.
      textBox.Text = string.Format("{0:HH}:{1:mm}",DateTime.Now,DateTime.Now);
      Check();  
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      textBox = new TextBox();
      SuspendLayout();
      textBox.Dock = DockStyle.Fill;
      textBox.Location = new Point(0,0);
      textBox.Name = "textBox";
      textBox.Size = new Size(100,20);
      textBox.TabIndex = 0;
      textBox.TextAlign = HorizontalAlignment.Center;
      textBox.DoubleClick += new EventHandler(textBox_DoubleClick);
      textBox.Enter += new EventHandler(textBox_Enter);
      textBox.Leave += new EventHandler(textBox_Leave);
      AutoScaleDimensions = new SizeF(6F,13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(textBox);
      Name = "TimeControl";
      Size = new Size(100,20);
      ResumeLayout(false);
      PerformLayout();
    }

    public class TimeAnalyzer
    {
      /// <summary>
      /// Conversion failures surface as FormatException or OverflowException, the two kinds Check
      /// catches.
      /// </summary>
      public string StringToTime(string text, bool isDuration = false)
      {
        if(string.IsNullOrEmpty(text))
        {
          return string.Empty;
        }

        text = text.Trim();

        int hour = 0;
        int minute = 0;

        int colonIndex = text.IndexOf(":");
        int commaIndex = text.IndexOf(",");
        int pointIndex = text.IndexOf(".");

        // Text mixing a colon, comma or point is rejected.
        if((colonIndex > -1 && (commaIndex > -1 || pointIndex > -1)) || (commaIndex > -1 && pointIndex > -1))
        {
          throw new FormatException();
        }

        if(colonIndex > -1)
        {          
          hour = Convert.ToInt32(text.Substring(0,colonIndex));
          minute = Convert.ToInt32(text.Substring(colonIndex + 1));
        }
        else if(commaIndex > -1)
        {         
          // No more than three characters may follow the separator.
          if(text.Length - (commaIndex + 1) > 3)
          {
            throw new FormatException();
          }
          hour = Convert.ToInt32(text.Substring(0,commaIndex));
          // The fraction becomes minutes (times 60): "9,5" gives 0.5 × 60 = 30, so "9:30", but
          // "9,30" gives 18. The de-DE format reads the comma as the decimal mark whatever the
          // current culture is.
          minute = (int)((Convert.ToDouble(text,System.Globalization.CultureInfo.GetCultureInfo("de-DE").NumberFormat) - hour) * 100 * 0.6);
        }
        else if(pointIndex > -1)
        {       
          if(text.Length - (pointIndex + 1) > 3)
          {
            throw new FormatException();
          }
          hour = Convert.ToInt32(text.Substring(0,pointIndex));
          minute = (int)((Convert.ToDouble(text,System.Globalization.CultureInfo.InvariantCulture.NumberFormat) - hour) * 100 * 0.6);
        }
        else
        {
          // One or two digits are hours; for a duration, values above 10 count as minutes, so "45"
          // becomes "0:45".
          if(text.Length < 3)
          {
            hour = Convert.ToInt32(text);
            if(isDuration && hour > 10)
            {             
              minute = hour;
              hour = 0;
            }
          }
          else if(text.Length == 3)
          {
            // Three digits read as H plus MM: "930" becomes 9:30.
            hour = Convert.ToInt32(text.Substring(0,1));
            minute = Convert.ToInt32(text.Substring(1,2));
          }
          else
          {
            // Four or more digits read as HH plus the rest: "1245" becomes 12:45.
            hour = Convert.ToInt32(text.Substring(0,2));
            minute = Convert.ToInt32(text.Substring(2));
          }
        }

        // A minute below 10 gets a leading zero, so 9 and 5 give "9:05". The conversion only
        // checks the result: an out-of-range value such as "9:75" is rethrown with the built text
        // added.
        var result = string.Format("{0}:{1:00}",hour,minute);
        try
        {
          Convert.ToDateTime(result);
        }
        catch(FormatException ex)
        {
          throw new FormatException(ex.Message + ": '" + result + "'");
        }
        return result;

      }
    }
  }
}
